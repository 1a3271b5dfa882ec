/*
 * These classes give typed read and write access to a project file's properties section, wrapping
 * LINQ to XML elements with the LinqToXsd runtime. PropertiesType is the entry point: its three
 * required child elements are exposed as CommunicationType, RedundancyType and
 * GroupAddressGenerationType, and GroupAddressGenerationType in turn holds a MainGroupLocalType
 * child. Each class reads values straight from the underlying XElement when a property is read and
 * writes them back when it is set, so no state is kept beyond the XML tree. Every class uses the
 * same static type manager instance, which the runtime consults to map element names to these
 * wrapper types.
 */
namespace Butler.ProjectFile.V2.Xml
{
    using Microsoft.Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System;
    
    
    /// <summary>
    /// Wraps an element carrying three required attributes (commType, ip and routerNumber) and no
    /// declared child elements.
    /// </summary>
    public class CommunicationType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Turns a plain XElement into this wrapper through the shared type manager; the
        /// Communication getter in PropertiesType relies on this operator for its cast.
        /// </summary>
        public static explicit operator CommunicationType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<CommunicationType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public CommunicationType()
        {
        }
        
        /// <summary>
        /// Reading throws LinqToXsdException when the attribute is absent rather than returning
        /// null, so callers must ensure it exists or catch the exception; setting creates or
        /// overwrites the attribute.
        /// </summary>
        public string commType
        {
            get
            {
                System.Xml.Linq.XAttribute attr = this.Attribute(XName.Get("commType", ""));
                if ((attr == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // Parsing uses the built-in XSD string datatype, so any attribute text is accepted
                // as-is with no format check at this layer.
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("commType", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
             
        
        /// <summary>
        /// Held as a plain XSD string, so this layer checks no address format; whatever text the
        /// attribute holds is returned unchanged.
        /// </summary>
        public string ip
        {
            get
            {
                System.Xml.Linq.XAttribute attr = this.Attribute(XName.Get("ip", ""));
                if ((attr == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("ip", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
       
        
        /// <summary>
        /// Bound to the XSD unsignedByte datatype, matching the C# byte range of 0 to 255 for both
        /// reading and writing.
        /// </summary>
        public byte routerNumber
        {
            get
            {
                System.Xml.Linq.XAttribute attr = this.Attribute(XName.Get("routerNumber", ""));
                if ((attr == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // A missing attribute throws before parsing is attempted, so the parse step only
                // ever sees an attribute that is present.
                return XTypedServices.ParseValue<byte>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("routerNumber", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
        }
                
        /// <summary>
        /// Identifies this class to the LinqToXsd runtime by its schema type name in the
        /// project-file schema namespace; this is the type name, not the element name it appears
        /// under.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("CommunicationType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        /// <summary>
        /// Marks the type as coming from a schema fragment rather than a whole standalone schema
        /// document.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        /// <summary>
        /// Returns the same singleton used by the explicit conversion operator, so lookups and
        /// conversions agree on one name-to-type mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Delegates to XTypedServices to produce a new CommunicationType from this instance,
        /// keeping the concrete wrapper type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<CommunicationType>(this);
        }
        
        /// <summary>
        /// Returns the default content model because this type declares only attributes and has no
        /// child elements to order.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }    
    
    /// <summary>
    /// Wraps an element with two required string group-address attributes and a required unsigned
    /// 16-bit CheckTime attribute; like CommunicationType it declares no child elements.
    /// </summary>
    public class RedundancyType : XTypedElement, IXMetaData
    {
        
        public static explicit operator RedundancyType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<RedundancyType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public RedundancyType()
        {
        }
        
        /// <summary>
        /// Throws LinqToXsdException when the attribute is missing; the value is stored and
        /// returned as a plain string with no group-address parsing here.
        /// </summary>
        public string MasterGroupAddress
        {
            get
            {
                System.Xml.Linq.XAttribute attr = this.Attribute(XName.Get("MasterGroupAddress", ""));
                if ((attr == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("MasterGroupAddress", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
                
        
        public string SlaveGroupAddress
        {
            get
            {
                System.Xml.Linq.XAttribute attr = this.Attribute(XName.Get("SlaveGroupAddress", ""));
                if ((attr == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("SlaveGroupAddress", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
                        
        
        /// <summary>
        /// Bound to the XSD unsignedShort datatype, so valid values run from 0 to 65535, the same
        /// range as ushort.
        /// </summary>
        public ushort CheckTime
        {
            get
            {
                System.Xml.Linq.XAttribute attr = this.Attribute(XName.Get("CheckTime", ""));
                if ((attr == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<ushort>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("CheckTime", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
        }
                
        /// <summary>
        /// Gives the schema type name under which the runtime knows this wrapper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("RedundancyType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Produces a new RedundancyType from this instance through XTypedServices, so the copy
        /// keeps its typed accessors.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<RedundancyType>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }    

    /// <summary>
    /// Wraps an element whose single required child, MainGroup, is typed by the nested
    /// MainGroupLocalType declared below.
    /// </summary>
    public class GroupAddressGenerationType : XTypedElement, IXMetaData
    {
        
        public static explicit operator GroupAddressGenerationType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<GroupAddressGenerationType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Nested wrapper for the MainGroup child; it carries only the required address attribute
        /// and declares no children of its own.
        /// </summary>
        public class MainGroupLocalType : XTypedElement, IXMetaData
        {
            
            public static explicit operator MainGroupLocalType(XElement xe)
            {
                return XTypedServices.ToXTypedElement<MainGroupLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            public MainGroupLocalType()
            {
            }
            
            /// <summary>
            /// Bound to XSD unsignedByte, so the address lies in 0 to 255; reading throws
            /// LinqToXsdException if the attribute is absent.
            /// </summary>
            public byte address
            {
                get
                {
                    XAttribute attr = this.Attribute(XName.Get("address", ""));
                    if ((attr == null))
                    {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<byte>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
                }
                set
                {
                    this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
                }
            }
            
            /// <summary>
            /// Unlike the top-level classes, this returns the element name MainGroup, because the
            /// type is declared locally under that element rather than as a named schema type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName IXMetaData.SchemaName
            {
                get
                {
                    return XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd");
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    return SchemaOrigin.Fragment;
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement<MainGroupLocalType>(this);
            }
            
            ContentModelEntity IXMetaData.GetContentModel()
            {
                return ContentModelEntity.Default;
            }
        }
        
        /// <summary>
        /// Maps each child element name this type knows to the wrapper class the runtime should
        /// produce for it; filled once by the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the child order this type expects; built once and shared by every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// adds to it and would hit a null reference otherwise.
        /// </summary>
        static GroupAddressGenerationType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence lists only MainGroup, so this content model holds exactly one ordered
            // child.
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public GroupAddressGenerationType()
        {
        }
        
        /// <summary>
        /// Reading throws LinqToXsdException when no MainGroup child is found instead of returning
        /// null.
        /// </summary>
        public MainGroupLocalType MainGroup
        {
            get
            {
                XElement xobj = this.GetElement(XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"));
                if ((xobj == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                // The cast runs MainGroupLocalType's explicit operator, which wraps the found
                // element through the shared type manager.
                return ((MainGroupLocalType)(xobj));
            }
            set
            {
                // Writes the child under the same qualified name the getter looks up, so a value
                // set here is what the getter later finds.
                this.SetElement(XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("GroupAddressGenerationType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<GroupAddressGenerationType>(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor; a second call would throw, since Dictionary.Add
        /// rejects a key that is already present.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"), typeof(MainGroupLocalType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}


namespace Butler.ProjectFile.V2.Xml
{
    using Microsoft.Xml.Schema.Linq;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System;
    
    /// <summary>
    /// Top of this section: wraps an element with three required children, Communication,
    /// Redundancy and GroupAddressGeneration, each exposed as its own typed wrapper.
    /// </summary>
    public class PropertiesType : XTypedElement, IXMetaData
    {
        
        public static explicit operator PropertiesType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<PropertiesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Creates the dictionary first, then fills it, then builds the content model, so the
        /// name-to-type map is complete before any instance can be used.
        /// </summary>
        static PropertiesType()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence fixes the child order as Communication, then Redundancy, then
            // GroupAddressGeneration, matching the order of the entries in BuildElementDictionary.
            contentModel = 
                new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Communication", "http://butler.com/ProjectFileV2.xsd")),
                            new NamedContentModelEntity(XName.Get("Redundancy", "http://butler.com/ProjectFileV2.xsd")),
                            new NamedContentModelEntity(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public PropertiesType()
        {
        }
        
        /// <summary>
        /// Each getter looks the child up by qualified name and throws LinqToXsdException if it is
        /// absent, so a section missing any one of the three fails on access rather than yielding
        /// null.
        /// </summary>
        public CommunicationType Communication
        {
            get
            {
                XElement xobj = this.GetElement(XName.Get("Communication", "http://butler.com/ProjectFileV2.xsd"));
                if ((xobj == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                // The cast runs CommunicationType's explicit operator, which wraps the found
                // element through the shared type manager.
                return ((CommunicationType)(xobj));
            }
            set
            {
                // Writes the child under the qualified name the getter reads, so setting then
                // getting finds the element just written.
                this.SetElement(XName.Get("Communication", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public RedundancyType Redundancy
        {
            get
            {
                XElement xobj = this.GetElement(XName.Get("Redundancy", "http://butler.com/ProjectFileV2.xsd"));
                if ((xobj == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((RedundancyType)(xobj));
            }
            set
            {
                this.SetElement(XName.Get("Redundancy", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public GroupAddressGenerationType GroupAddressGeneration
        {
            get
            {
                XElement xobj = this.GetElement(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV2.xsd"));
                if ((xobj == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((GroupAddressGenerationType)(xobj));
            }
            set
            {
                this.SetElement(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("PropertiesType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<PropertiesType>(this);
        }
        
        /// <summary>
        /// Registers one entry per child in the content model; the names here must match those used
        /// by the property getters and setters, or the runtime cannot map a child element to its
        /// wrapper type.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Communication", "http://butler.com/ProjectFileV2.xsd"), typeof(CommunicationType));
            localElementDictionary.Add(XName.Get("Redundancy", "http://butler.com/ProjectFileV2.xsd"), typeof(RedundancyType));
            localElementDictionary.Add(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV2.xsd"), typeof(GroupAddressGenerationType));
        }
        
        /// <summary>
        /// Hands the runtime the shared three-element sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
