/*
 * Typed wrappers over XElement for four element types of the project-file schema namespace, built
 * on LINQ to XSD. Each class keeps no data copy of its own and reads and writes its underlying
 * element directly: single children through GetElement/SetElement, repeated DataBuffer children
 * through an XTypedList bound to the element, and attributes through Attribute/SetAttribute,
 * parsed with built-in XSD datatypes. Static constructors fill a per-class map from child name to
 * wrapper class and a sequence content model, and the IXMetaData members hand these and the shared
 * LinqToXsdTypeManager to the library. Required members throw LinqToXsdException on read when
 * absent.
 */
namespace Butler.ProjectFile.V1.Xml
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Microsoft.Xml.Schema.Linq;
    using System.Xml.Linq;
    using System;
    using System.Collections.Generic;
    using Butler.Channels.Xml;
    
    
    /// <summary>
    /// Wrapper for a container element whose only content is a sequence of DataBuffer children; it
    /// has no attributes and no other child kinds.
    /// </summary>
    public class DataBuffersType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cached list view over this element's DataBuffer children. It stays null until the
        /// DataBuffer property is first read or assigned, and it is reset to null when null is
        /// assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<DataBufferType> DataBufferField;
        
        /// <summary>
        /// Shared by every instance: maps each child element name to the class used to wrap it. It
        /// is filled exactly once, in the static constructor, and read through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared description of the allowed child sequence, here a single DataBuffer entry,
        /// returned by IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator DataBuffersType(XElement xe)
        {
            // Conversion uses the same LinqToXsdTypeManager.Instance that TypeManager reports, so
            // child lookups on the result resolve through the same name-to-type mappings.
            return XTypedServices.ToXTypedElement<DataBuffersType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static DataBuffersType()
        {
            // The dictionary must be created before BuildElementDictionary runs, because that
            // method calls Add on it; reversing these two lines would throw NullReferenceException
            // during type initialization.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public DataBuffersType()
        {
        }
        
        /// <summary>
        /// Getter creates the list on first use and returns the same instance afterwards. Setter:
        /// null only clears the cached field; on the first non-null assignment the list is built
        /// from value with Initialize, and on later ones SetList replaces the contents of the
        /// existing list.
        /// </summary>
        public IList<DataBufferType> DataBuffer
        {
            get
            {
                if ((this.DataBufferField == null))
                {
                    // The list is tied to this element and to the namespaced DataBuffer name, so
                    // its items are the matching child elements, not a separate collection.
                    this.DataBufferField = new XTypedList<DataBufferType>(this, LinqToXsdTypeManager.Instance, XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.DataBufferField;
            }
            set
            {
                // Assigning null returns before either Initialize or SetList is called, so the
                // next read of DataBuffer creates a fresh list view.
                if ((value == null))
                {
                    this.DataBufferField = null;
                    return;
                }
                // Initialize is used only when no list exists yet; once one exists, SetList reuses
                // it, keeping earlier references to the list valid.
                if ((this.DataBufferField == null))
                {
                    this.DataBufferField = XTypedList<DataBufferType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"));
                }
                else
                {
                    XTypedServices.SetList(this.DataBufferField, value);
                }
            }
        }
        
        /// <summary>
        /// Implemented explicitly so the library's metadata hooks stay off the public surface of
        /// the class and out of the debugger view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema type name, in the same namespace URI used for every child
                // element in this namespace block.
                return XName.Get("DataBuffersType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Each class here reports Fragment as its schema origin.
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
        
        public override XTypedElement Clone()
        {
            // The result is typed as XTypedElement; callers cast it back to DataBuffersType.
            return XTypedServices.CloneXTypedElement<DataBuffersType>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each child name may be registered once;
            // this class has a single entry.
            localElementDictionary.Add(XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"), typeof(DataBufferType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Attribute-only element: three required attributes and no children, so it needs no element
    /// dictionary and reports ContentModelEntity.Default.
    /// </summary>
    public class WSTypeType : XTypedElement, IXMetaData
    {
        public static explicit operator WSTypeType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<WSTypeType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public WSTypeType()
        {
        }
        
        /// <summary>
        /// Required attribute read as xs:short, so legal values run from -32768 to 32767; the
        /// getter throws when the attribute is missing, and the setter writes value through the
        /// same datatype.
        /// </summary>
        public short maintype
        {
            get
            {
                // Attribute names use the empty namespace, unlike child elements, which are
                // qualified with the schema namespace URI.
                XAttribute value = base.Attribute(XName.Get("maintype", ""));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // Parsing follows the xs:short datatype: text "12" gives 12, while text outside
                // the short range or non-numeric text fails instead of being truncated.
                return XTypedServices.ParseValue<short>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Short).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("maintype", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Short).Datatype);
            }
        }
        
        /// <summary>
        /// Same rules as maintype: required, xs:short, throws when absent.
        /// </summary>
        public short subtype
        {
            get
            {
                XAttribute value = base.Attribute(XName.Get("subtype", ""));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<short>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Short).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("subtype", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Short).Datatype);
            }
        }
        
        /// <summary>
        /// Required attribute typed as xs:NMTOKEN, so the value is a single token of name
        /// characters with no internal spaces; the getter throws when it is missing.
        /// </summary>
        public string serverType
        {
            get
            {
                XAttribute value = base.Attribute(XName.Get("serverType", ""));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("serverType", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("WSTypeType", "http://butler.com/ProjectFileV1.xsd");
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
        
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<WSTypeType>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // No child elements are declared, so the default content model is returned instead of
            // a stored one.
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Element with seven child kinds and one required direction attribute. WSType, Type,
    /// ButlerObject and Vendor are required on read, Name and Help have no missing check, and
    /// DataBuffer may repeat.
    /// </summary>
    public class PortType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cached DataBuffer list view, created lazily as in DataBuffersType.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<DataBufferType> DataBufferField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator PortType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<PortType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static PortType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence order is WSType, Type, ButlerObject, Name, Help, Vendor, then
            // DataBuffer; the entries in BuildElementDictionary must stay in step with these
            // names.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public PortType()
        {
        }
        
        public WSTypeType WSType
        {
            get
            {
                // GetElement returns null when no WSType child exists, which the next check turns
                // into LinqToXsdException rather than letting the cast run.
                XElement value = base.GetElement(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                // The cast goes through WSTypeType's explicit operator, which wraps the element
                // with the shared type manager.
                return ((WSTypeType)(value));
            }
            set
            {
                base.SetElement(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required child; throws LinqToXsdException on read when absent.
        /// </summary>
        public TypeType Type
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((TypeType)(value));
            }
            set
            {
                base.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required child; throws LinqToXsdException on read when absent.
        /// </summary>
        public ButlerObjectType ButlerObject
        {
            get
            {
                XElement value = base.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(value));
            }
            set
            {
                base.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Unlike the required children, this getter has no missing-element check and passes
        /// GetElement's result straight to the NameType conversion.
        /// </summary>
        public NameType Name
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"));
                return ((NameType)(value));
            }
            set
            {
                base.SetElement(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Also without a missing-element check here, whereas ParamType treats Help as required.
        /// </summary>
        public HelpType Help
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"));
                return ((HelpType)(value));
            }
            set
            {
                base.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Typed only as XTypedElement, and the dictionary maps Vendor to XTypedElement too, so its
        /// content gets no schema-specific wrapper class.
        /// </summary>
        public XTypedElement Vendor
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((XTypedElement)(value));
            }
            set
            {
                base.SetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same lazy list behavior as DataBuffersType.DataBuffer: null clears only the cache, the
        /// first non-null value uses Initialize, and later ones use SetList.
        /// </summary>
        public IList<DataBufferType> DataBuffer
        {
            get
            {
                if ((this.DataBufferField == null))
                {
                    this.DataBufferField = new XTypedList<DataBufferType>(this, LinqToXsdTypeManager.Instance, XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.DataBufferField;
            }
            set
            {
                if ((value == null))
                {
                    this.DataBufferField = null;
                    return;
                }
                if ((this.DataBufferField == null))
                {
                    this.DataBufferField = XTypedList<DataBufferType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"));
                }
                else
                {
                    XTypedServices.SetList(this.DataBufferField, value);
                }
            }
        }
        
        /// <summary>
        /// Required unqualified attribute typed as xs:NMTOKEN; reading it throws when it is absent.
        /// </summary>
        public string direction
        {
            get
            {
                XAttribute value = base.Attribute(XName.Get("direction", ""));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("direction", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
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
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Schema type name used by the library to identify this wrapper.
                return XName.Get("PortType", "http://butler.com/ProjectFileV1.xsd");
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
        
        public override XTypedElement Clone()
        {
            // Result must be cast back to PortType by the caller.
            return XTypedServices.CloneXTypedElement<PortType>(this);
        }
        
        /// <summary>
        /// Seven entries, one for each name in the content model; a duplicate Add would throw and
        /// abort type initialization.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd"), typeof(WSTypeType));
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"), typeof(NameType));
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"), typeof(XTypedElement));
            localElementDictionary.Add(XName.Get("DataBuffer", "http://butler.com/ProjectFileV1.xsd"), typeof(DataBufferType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Element with five required children (Help, Vendor, WSType, Type, ButlerObject) and no
    /// attributes or repeating children; every getter throws LinqToXsdException when its child is
    /// absent.
    /// </summary>
    public class ParamType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Shared name-to-type map for the five children, filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ParamType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<ParamType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static ParamType()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence here starts with Help and Vendor, then WSType, Type and ButlerObject,
            // which differs from PortType's order.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd")), 
                        new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public ParamType()
        {
        }
        
        /// <summary>
        /// Required here, so reading it when absent throws, unlike PortType.Help.
        /// </summary>
        public HelpType Help
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((HelpType)(value));
            }
            set
            {
                base.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Wrapped generically as XTypedElement, matching the dictionary entry for Vendor.
        /// </summary>
        public XTypedElement Vendor
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((XTypedElement)(value));
            }
            set
            {
                base.SetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        public WSTypeType WSType
        {
            get
            {
                XElement value = base.GetElement(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((WSTypeType)(value));
            }
            set
            {
                base.SetElement(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        public TypeType Type
        {
            get
            {
                XElement value = base.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((TypeType)(value));
            }
            set
            {
                base.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        public ButlerObjectType ButlerObject
        {
            get
            {
                XElement value = base.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null))
                {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(value));
            }
            set
            {
                base.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), value);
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
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ParamType", "http://butler.com/ProjectFileV1.xsd");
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
        
        public override XTypedElement Clone()
        {
            // Result must be cast back to ParamType by the caller.
            return XTypedServices.CloneXTypedElement<ParamType>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Five entries, one for each name in the content model.
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"), typeof(XTypedElement));
            localElementDictionary.Add(XName.Get("WSType", "http://butler.com/ProjectFileV1.xsd"), typeof(WSTypeType));
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), typeof(ButlerObjectType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
