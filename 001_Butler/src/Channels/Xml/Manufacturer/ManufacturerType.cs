/*
 * Maps the manufacturer element of the same schema onto typed properties. It exposes four required
 * attributes and one required Devices child, which is wrapped as the nested DevicesLocalType. That
 * nested type's repeated Device children become DeviceType objects in a list created on first use,
 * so data flows from Devices to Device to DeviceType. Each class keeps its own static
 * child-name-to-type map, filled once by its static constructor and read by the library through
 * IXMetaData. The outer type reports the library's default content model, while the nested type
 * builds a one-child sequence as DeviceType does.
 */
namespace Butler.Channels.Xml.Manufacturer
{
    using System.Xml.Linq;
    using System.Collections.Generic;    
    using Xlinq = Microsoft.Xml.Schema.Linq;
    using System;
    using System.Collections;
    using System.Xml.Schema;
    
    
    public class ManufacturerType : Xlinq.XTypedElement, Xlinq.IXMetaData
    {
        
        /// <summary>
        /// Holds only the Devices entry, added by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        public static explicit operator ManufacturerType(XElement xe)
        {
            // Wraps an XElement as ManufacturerType through the library and this schema's type
            // manager.
            return Xlinq.XTypedServices.ToXTypedElement<ManufacturerType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// A new instance has no Devices child and no attributes, so Devices and every attribute
        /// getter throw until they are set.
        /// </summary>
        public ManufacturerType()
        {
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> Xlinq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        public ManufacturerType.DevicesLocalType Devices
        {
            get
            {
                // Looks up the Devices child by its namespaced name.
                XElement element = this.GetElement(XName.Get("Devices", "http://butler.com/Manufacturer.xsd"));
                if ((element == null))
                {
                    // Devices is required, so its absence throws instead of returning null.
                    throw new Xlinq.LinqToXsdException("Missing required Element");
                }
                // The cast uses DevicesLocalType's explicit operator, giving a typed view of the
                // child element that was found.
                return ((ManufacturerType.DevicesLocalType)(element));
            }
            set
            {
                // Hands the value to the library to store as the Devices child.
                this.SetElement(XName.Get("Devices", "http://butler.com/Manufacturer.xsd"), value);
            }
        }
        
        public string key
        {
            get
            {
                // Looked up in the empty namespace, as in DeviceType.
                XAttribute att = Attribute(XName.Get("key", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Missing attributes throw before this line runs; otherwise the text is parsed as
                // xs:string.
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string name
        {
            get
            {
                XAttribute att = Attribute(XName.Get("name", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public long id
        {
            get
            {
                XAttribute att = Attribute(XName.Get("id", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Parses as xs:long, so "42" reads as 42L. The attribute name is unqualified.
                return Xlinq.XTypedServices.ParseValue<long>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
            }
        }
        
        public string desc
        {
            get
            {
                XAttribute att = Attribute(XName.Get("desc", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Same required-string pattern as key and name.
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("desc", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName Xlinq.IXMetaData.SchemaName
        {
            get
            {
                // Names the outer schema type in the schema namespace.
                return XName.Get("ManufacturerType", "http://butler.com/Manufacturer.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xlinq.SchemaOrigin Xlinq.IXMetaData.TypeOrigin
        {
            get { return Xlinq.SchemaOrigin.Fragment; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xlinq.ILinqToXsdTypeManager Xlinq.IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        public override Xlinq.XTypedElement Clone()
        {
            // Lets the library make the copy, returning it typed as a ManufacturerType.
            return Xlinq.XTypedServices.CloneXTypedElement<ManufacturerType>(this); ;
        }
        
        private static void BuildElementDictionary()
        {
            // Mapping Devices to the nested type tells the library which class to wrap that child
            // in.
            localElementDictionary.Add(XName.Get("Devices", "http://butler.com/Manufacturer.xsd"), typeof(ManufacturerType.DevicesLocalType));
        }
        
        /// <summary>
        /// Types the Devices child. Its SchemaName is the element name "Devices" rather than a type
        /// name, because the type is local to that element.
        /// </summary>
        public class DevicesLocalType : Xlinq.XTypedElement, Xlinq.IXMetaData
        {
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xlinq.XTypedList<DeviceType> DeviceField;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xlinq.ContentModelEntity contentModel;

            public static explicit operator ManufacturerType.DevicesLocalType(XElement xe)
            {
                return Xlinq.XTypedServices.ToXTypedElement<ManufacturerType.DevicesLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            public DevicesLocalType()
            {
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> Xlinq.IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }
            
            public IList<DeviceType> Device
            {
                get
                {
                    // The first read binds a list to this element and the namespaced Device name.
                    // Later reads reuse it, so edits act on this element's Device children.
                    if ((this.DeviceField == null))
                    {
                        this.DeviceField = new Xlinq.XTypedList<DeviceType>(this, LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/Manufacturer.xsd"));
                    }
                    return this.DeviceField;
                }
                set
                {
                    // Null only drops the cached wrapper; the next get rebuilds it over the same
                    // element.
                    if ((value == null))
                    {
                        this.DeviceField = null;
                    }
                    else
                    {
                        if ((this.DeviceField == null))
                        {
                            // The first non-null assignment builds the wrapper from the given
                            // DeviceType items.
                            this.DeviceField = Xlinq.XTypedList<DeviceType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/Manufacturer.xsd"));
                        }
                        else
                        {
                            // An existing wrapper keeps its identity while its contents are
                            // replaced by value.
                            Xlinq.XTypedServices.SetList(this.DeviceField, value);
                        }
                    }
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName Xlinq.IXMetaData.SchemaName
            {
                get
                {
                    // Reports the element name, because this type has no named schema type of its
                    // own.
                    return XName.Get("Devices", "http://butler.com/Manufacturer.xsd");
                }
            }

            Xlinq.ContentModelEntity Xlinq.IXMetaData.GetContentModel()
            {
                // Returns the one-child sequence built in the static constructor.
                return contentModel;
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xlinq.SchemaOrigin Xlinq.IXMetaData.TypeOrigin
            {
                get { return Xlinq.SchemaOrigin.Fragment; }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xlinq.ILinqToXsdTypeManager Xlinq.IXMetaData.TypeManager
            {
                get { return LinqToXsdTypeManager.Instance; }
            }

            public override Xlinq.XTypedElement Clone()
            {
                return Xlinq.XTypedServices.CloneXTypedElement<ManufacturerType.DevicesLocalType>(this); ;
            }
            
            private static void BuildElementDictionary()
            {
                // Dictionary.Add rejects duplicate keys, so this runs only once, from the static
                // constructor.
                localElementDictionary.Add(XName.Get("Device", "http://butler.com/Manufacturer.xsd"), typeof(DeviceType));
            }

            static DevicesLocalType()
            {
                BuildElementDictionary();
                // The model has a single named particle, Device, which the library uses to place
                // Device children.
                contentModel = new Xlinq.SequenceContentModelEntity(new Xlinq.ContentModelEntity[] {
                                new Xlinq.NamedContentModelEntity(XName.Get("Device", "http://butler.com/Manufacturer.xsd"))});
            }
        }

        Xlinq.ContentModelEntity Xlinq.IXMetaData.GetContentModel()
        {
            // Unlike the nested type, which supplies its own sequence, the outer type returns the
            // library's default model.
            return Xlinq.ContentModelEntity.Default;
        }

        static ManufacturerType()
        {
            // Builds only the map; this class keeps no content model field of its own.
            BuildElementDictionary();
        }
    }
}
