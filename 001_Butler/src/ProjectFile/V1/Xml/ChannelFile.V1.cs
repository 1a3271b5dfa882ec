namespace Butler.ProjectFile.V1.Xml
{
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using Microsoft.Xml.Schema.Linq;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Butler.Channels.Xml;
    
    
    /// <summary>
    /// Typed view of a DeviceType element with six required children: Type, ButlerObject, Name,
    /// Help, Ports and Params.
    /// </summary>
    public class DeviceType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Maps child element names to the wrapper type the type manager should create. For
        /// example, a child named "Ports" in the schema namespace becomes a PortsLocalType. It is
        /// shared by all instances and filled only by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>
        /// The six children in the sequence the schema expects. It is returned through
        /// IXMetaData.GetContentModel, so changing the order here changes the sequence the
        /// framework is told about.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(
                        XName.Get("Type", "http://butler.com/ProjectFileV1.xsd")), 
                    new NamedContentModelEntity(
                        XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd")), 
                    new NamedContentModelEntity(
                        XName.Get("Name", "http://butler.com/ProjectFileV1.xsd")), 
                    new NamedContentModelEntity(
                        XName.Get("Help", "http://butler.com/ProjectFileV1.xsd")), 
                    new NamedContentModelEntity(
                        XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd")), 
                    new NamedContentModelEntity(
                        XName.Get("Params", "http://butler.com/ProjectFileV1.xsd"))});
        
        /// <summary>
        /// Wraps an existing XElement as a DeviceType through the shared type manager, which is how
        /// the nested getters turn raw children into typed objects.
        /// </summary>
        public static explicit operator DeviceType(XElement xe) 
        {
            return XTypedServices.ToXTypedElement<DeviceType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Static field initializers run before this body, so localElementDictionary already exists
        /// when BuildElementDictionary adds to it. The body runs once per type, which keeps
        /// Dictionary.Add from ever seeing a duplicate key.
        /// </summary>
        static DeviceType()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Creates an element with no children. Every property getter throws until the matching
        /// setter has been called.
        /// </summary>
        public DeviceType()
        {
        }

        /// <summary>
        /// Required child: the getter throws LinqToXsdException instead of returning null when no
        /// Type element is present. The setter passes the value to SetElement under the same
        /// qualified name.
        /// </summary>
        public TypeType Type
        {
            get
            {
                XElement __e = GetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((TypeType)(__e));
            }
            set
            {
                SetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required child with the same throw-on-missing rule as Type, converted by the
        /// ButlerObjectType explicit cast.
        /// </summary>
        public ButlerObjectType ButlerObject
        {
            get
            {
                XElement __e = GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(__e));
            }
            set
            {
                SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required Name child. A missing element throws rather than yielding null, so a null check
        /// on the result never sees the absent case.
        /// </summary>
        public NameType Name
        {
            get
            {
                XElement __e = GetElement(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((NameType)(__e));
            }
            set
            {
                SetElement(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required Help child, read and written under the same qualified name and with the same
        /// missing-element exception.
        /// </summary>
        public HelpType Help
        {
            get
            {
                XElement __e = GetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((HelpType)(__e));
            }
            set
            {
                SetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Returns the Ports child wrapped as the nested PortsLocalType. That wrapper exposes the
        /// repeated Port elements as a list.
        /// </summary>
        public PortsLocalType Ports
        {
            get
            {
                XElement __e = GetElement(XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((PortsLocalType)(__e));
            }
            set
            {
                SetElement(XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Returns the Params child wrapped as the nested ParamsLocalType. That wrapper exposes a
        /// single Param element.
        /// </summary>
        public ParamsLocalType Params
        {
            get
            {
                XElement __e = GetElement(XName.Get("Params", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ParamsLocalType)(__e));
            }
            set
            {
                SetElement(XName.Get("Params", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IXMetaData reference and
        /// hidden from the debugger. It hands the framework the shared name-to-type map.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified schema type name this class stands for, here the named complex type
        /// "DeviceType".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("DeviceType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        /// <summary>
        /// Marks this type as coming from a schema fragment rather than a top-level element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Every class in this file answers with the same singleton manager, so casts and
        /// conversions all resolve through one type registry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Produces a copy typed as DeviceType, so callers get the concrete type back instead of a
        /// bare XTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<DeviceType>(this);
        }
        
        /// <summary>
        /// One entry per child of the content model. The names must match the property getters and
        /// setters exactly, or the framework will not pick the right wrapper for a child.
        /// </summary>
        static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"), typeof(NameType));
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd"), typeof(PortsLocalType));
            localElementDictionary.Add(XName.Get("Params", "http://butler.com/ProjectFileV1.xsd"), typeof(ParamsLocalType));
        }
        
        /// <summary>
        /// Returns the cached sequence, so every call and every instance sees the same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        #region PortsLocalType
        /// <summary>
        /// Anonymous local type of the Ports child. Its only content is a repeated Port element.
        /// </summary>
        public class PortsLocalType : XTypedElement, IXMetaData
        {
            
            /// <summary>
            /// Cached list view over the Port children. It is created on first use and reused while
            /// the same wrapper stays alive.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<PortType> PortField;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
            
            /// <summary>
            /// A sequence holding just Port. The repetition is not expressed here; it comes through
            /// the list-valued Port property.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"))});
            
            /// <summary>
            /// Turns a raw Ports element into this nested wrapper through the shared type manager.
            /// </summary>
            public static explicit operator PortsLocalType(XElement xe) 
            {
                return XTypedServices.ToXTypedElement<PortsLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Fills this class's own map, which is a separate field from the outer DeviceType map.
            /// </summary>
            static PortsLocalType()
            {
                BuildElementDictionary();
            }

            public PortsLocalType()
            {
            }
            
            /// <summary>
            /// List of Port children bound to this element and the Port name, created on the first
            /// get. A Ports element with no Port children gives an empty list rather than an
            /// exception.
            /// </summary>
            public IList<PortType> Port
            {
                get
                {
                    if ((this.PortField == null))
                    {
                        this.PortField = new XTypedList<PortType>(this, LinqToXsdTypeManager.Instance, XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    return this.PortField;
                }
                set
                {
                    // A null assignment only drops the cached list field. The next get then
                    // creates a fresh list bound to the element.
                    if ((value == null))
                    {
                        this.PortField = null;
                    }
                    else
                    {
                        // With no cached list, Initialize builds one from the supplied items.
                        // Otherwise SetList replaces the contents of the existing list.
                        if ((this.PortField == null))
                        {
                            this.PortField = XTypedList<PortType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"));
                        }
                        else
                        {
                            XTypedServices.SetList<PortType>(this.PortField, value);
                        }
                    }
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Being a local anonymous type, it reports the element name "Ports" instead of a named
            /// schema type.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
                get
                {
                    return XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd");
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    return SchemaOrigin.Fragment;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copy typed as the nested PortsLocalType.
            /// </summary>
            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement<PortsLocalType>(this);
            }
            
            /// <summary>
            /// Registers PortType for Port, so each list entry comes back as a PortType wrapper.
            /// </summary>
            static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"), typeof(PortType));
            }
            
            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
        #endregion

        #region ParamsLocalType
        /// <summary>
        /// Anonymous local type of the Params child. Unlike Ports, it exposes only one required
        /// Param element.
        /// </summary>
        public class ParamsLocalType : XTypedElement, IXMetaData
        {
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
            
            /// <summary>
            /// A sequence holding a single Param entry.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(
                            XName.Get("Param", "http://butler.com/ProjectFileV1.xsd"))});
            
            /// <summary>
            /// Wraps a raw Params element as this nested type.
            /// </summary>
            public static explicit operator ParamsLocalType(XElement xe) 
            {
                return XTypedServices.ToXTypedElement<ParamsLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Fills the map that resolves Param to ParamType, once per type.
            /// </summary>
            static ParamsLocalType()
            {
                BuildElementDictionary();
            }

            public ParamsLocalType()
            {
            }
            
            /// <summary>
            /// Returns only the first Param child that GetElement finds, not a list. A Params
            /// element with no Param child throws LinqToXsdException.
            /// </summary>
            public ParamType Param
            {
                get
                {
                    XElement __e = GetElement(XName.Get("Param", "http://butler.com/ProjectFileV1.xsd"));
                    if ((__e == null))
                    {
                        throw new LinqToXsdException("Missing required Element");
                    }
                    return ((ParamType)(__e));
                }
                set
                {
                    SetElement(XName.Get("Param", "http://butler.com/ProjectFileV1.xsd"), value);
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Reports the element name "Params", following the same local-type rule as Ports.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
                get
                {
                    return XName.Get("Params", "http://butler.com/ProjectFileV1.xsd");
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    return SchemaOrigin.Fragment;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copy typed as ParamsLocalType.
            /// </summary>
            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement<ParamsLocalType>(this);
            }
            
            /// <summary>
            /// Single mapping, matching the one-entry content model above.
            /// </summary>
            static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("Param", "http://butler.com/ProjectFileV1.xsd"), typeof(ParamType));
            }
            
            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
        #endregion
    }

    /// <summary>
    /// Typed view of an element that has only the attributes id, x and y and no child content.
    /// </summary>
    public class GUIType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wraps an XElement as GUIType through the shared type manager.
        /// </summary>
        public static explicit operator GUIType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<GUIType>(xe, LinqToXsdTypeManager.Instance);
        }

        public GUIType()
        {
        }

        /// <summary>
        /// Unqualified attribute, read with the built-in string datatype. The getter throws if the
        /// attribute is absent rather than returning null.
        /// </summary>
        public string id
        {
            get
            {
                XAttribute __a = Attribute(XName.Get("id", ""));
                if ((__a == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(__a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Parsed with the xs:integer datatype into a decimal. For example, x="120" reads back as
        /// 120m. The getter throws when the attribute is missing.
        /// </summary>
        public decimal x
        {
            get
            {
                XAttribute __a = Attribute(XName.Get("x", ""));
                if ((__a == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(__a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("x", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }

        /// <summary>
        /// Same parsing and missing-attribute rule as x, for the y attribute.
        /// </summary>
        public decimal y
        {
            get
            {
                XAttribute __a = Attribute(XName.Get("y", ""));
                if ((__a == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(__a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("y", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }

        /// <summary>
        /// Named schema type "GUIType" in the project-file namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("GUIType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copy typed as GUIType.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<GUIType>(this);
        }

        /// <summary>
        /// Returns the default content model because this type declares no child elements.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Attribute-only element carrying id, device and DCO values.
    /// </summary>
    public class RefPortType : XTypedElement, IXMetaData
    {
        public static explicit operator RefPortType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<RefPortType>(xe, LinqToXsdTypeManager.Instance);
        }

        public RefPortType()
        {
        }

        /// <summary>
        /// Required string attribute. The getter throws LinqToXsdException when it is absent.
        /// </summary>
        public string id
        {
            get
            {
                XAttribute __a = Attribute(XName.Get("id", ""));
                if ((__a == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(__a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute read and written with the built-in string datatype.
        /// </summary>
        public string device
        {
            get
            {
                XAttribute __a = Attribute(XName.Get("device", ""));
                if ((__a == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(__a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("device", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required attribute parsed with the xs:unsignedInt datatype into uint. For example,
        /// DCO="42" reads as 42u.
        /// </summary>
        public uint DCO
        {
            get
            {
                XAttribute __a = Attribute(XName.Get("DCO", ""));
                if ((__a == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<uint>(__a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("DCO", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
            }
        }

        /// <summary>
        /// Named schema type "RefPortType".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("RefPortType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copy typed as RefPortType.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<RefPortType>(this);
        }

        /// <summary>
        /// Default content model, matching the absence of child elements.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Typed view of an element whose only content is one Port child, typed as RefPortType instead
    /// of the PortType used under DeviceType.Ports.
    /// </summary>
    public class AssociatedDCOsType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Name-to-type map for this class. It maps Port to RefPortType, so the same element name
        /// resolves differently here than in PortsLocalType.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        /// <summary>
        /// A sequence with a single Port entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(
                        XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"))});
        /// <summary>
        /// Wraps an XElement as AssociatedDCOsType through the shared type manager.
        /// </summary>
        public static explicit operator AssociatedDCOsType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<AssociatedDCOsType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Fills the map once, before any instance is used.
        /// </summary>
        static AssociatedDCOsType()
        {
            BuildElementDictionary();
        }

        public AssociatedDCOsType()
        {
        }

        /// <summary>
        /// Returns only the first Port child, as a RefPortType. It throws LinqToXsdException when
        /// none is present.
        /// </summary>
        public RefPortType Port
        {
            get
            {
                XElement __e = GetElement(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"));
                if ((__e == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((RefPortType)(__e));
            }
            set
            {
                SetElement(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        /// <summary>
        /// Named schema type "AssociatedDCOsType".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("AssociatedDCOsType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copy typed as AssociatedDCOsType.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<AssociatedDCOsType>(this);
        }
        /// <summary>
        /// A single mapping that keeps Port children here typed as RefPortType.
        /// </summary>
        static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"), typeof(RefPortType));
        }
        /// <summary>
        /// Returns the shared single-entry sequence.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

}
#pragma warning restore 1591
