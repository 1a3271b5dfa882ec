/*
 * Gives typed access to a project-file XML tree in which an areas element holds Area children,
 * each area holds Line children, and each line holds Device children; ApplicationProgramType
 * stands apart with attributes only. Every class derives from XTypedElement, so its properties
 * read and write attributes and child elements of the underlying XML element through the LINQ to
 * XSD runtime. List properties create an XTypedList bound to the element and one child name on
 * first use. Each static constructor fills a child-name-to-wrapper-type dictionary and a sequence
 * content model, which the runtime reads through the explicit IXMetaData members when it turns
 * child elements into typed objects.
 */
namespace Butler.ProjectFile.V1.Xml {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Butler.Channels.Xml;
    
    
    /// <summary>
    /// Wraps an element of the schema type LineType: a required numeric address, required name and
    /// key, optional description and comment attributes, and a repeated Device child read as
    /// DeviceLocalType.
    /// </summary>
    public class LineType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Stays null until Device is read or set to a non-null value. Once created, it is bound to
        /// this element and the Device child name.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<DeviceLocalType> DeviceField;
        
        /// <summary>
        /// Static, so one map serves every LineType instance. BuildElementDictionary uses
        /// Dictionary.Add, which throws on a repeated key, so it must run only once; the static
        /// constructor ensures that.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Built once in the static constructor and handed to the runtime through
        /// IXMetaData.GetContentModel; it is null until the static constructor has run.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a LineType through the shared type manager, so code can
        /// write (LineType)element after loading a document.
        /// </summary>
        public static explicit operator LineType (XElement xe) 
        {
            return XTypedServices.ToXTypedElement<LineType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs before any instance or static member is used, so the dictionary and the content
        /// model are ready when the runtime first asks for them. The model is a sequence with one
        /// named entry, Device, in the schema namespace.
        /// </summary>
        static LineType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Device", "http://butler.com/ProjectFileV1.xsd")) });
        }
        
        public LineType() {
        }
        
        /// <summary>
        /// Reading never returns null: a missing list is created on demand. Assigning null only
        /// clears the cached field, so the next read builds a new list for the same child name. A
        /// non-null value goes to Initialize when no list exists yet, and to XTypedServices.SetList
        /// on the existing list otherwise.
        /// </summary>
        public IList<DeviceLocalType> Device {
            get {
                if ((DeviceField == null)) {
                    DeviceField = new XTypedList<DeviceLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                }
                return DeviceField;
            }
            set {
                if ((value == null)) {
                    DeviceField = null;
                }
                else {
                    if ((DeviceField == null)) {
                        DeviceField = XTypedList<DeviceLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(DeviceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Required: reading throws LinqToXsdException when the attribute is absent. The text is
        /// parsed as xs:nonNegativeInteger into a decimal, so address="12" reads back as 12m. The
        /// setter writes the value under the same datatype.
        /// </summary>
        public decimal address {
            get {
                XAttribute attr = this.Attribute(XName.Get("address", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// Required string attribute: reading throws LinqToXsdException when the attribute is
        /// absent, and otherwise parses it as xs:string.
        /// </summary>
        public string name {
            get {
                XAttribute attr = this.Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional: unlike name and key, there is no null check, so an absent attribute is passed
        /// to ParseValue as null instead of raising LinqToXsdException.
        /// </summary>
        public string description {
            get {
                XAttribute attr = this.Attribute(XName.Get("description", ""));
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional, read the same way as description: a missing attribute goes straight to
        /// ParseValue without raising LinqToXsdException.
        /// </summary>
        public string comment {
            get {
                XAttribute attr = this.Attribute(XName.Get("comment", ""));
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("comment", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required: reading throws LinqToXsdException when key is missing; the value is parsed as
        /// xs:string.
        /// </summary>
        public string key {
            get {
                XAttribute attr = this.Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the runtime the static child-name map, so it knows that Device children should
        /// come back as DeviceLocalType.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the schema type name LineType in the project-file namespace, not the name of the
        /// element that uses this type.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("LineType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        /// <summary>
        /// Reports the type's origin to the runtime as a schema fragment.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Every class here returns the same LinqToXsdTypeManager.Instance that the casts and lists
        /// use.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones through CloneXTypedElement&lt;LineType&gt;, so the copy comes back typed as
        /// LineType and not as a bare XTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<LineType>(this);
        }
        
        /// <summary>
        /// Adds the single Device-to-DeviceLocalType entry; it is called only from the static
        /// constructor, which keeps the Add from seeing a repeated key.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"), typeof(DeviceLocalType));
        }
        
        /// <summary>
        /// Returns the sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// Wraps each Device child of a line. It carries only a required key attribute and has no
        /// child elements, so it needs no element dictionary and returns the default content model.
        /// </summary>
        public class DeviceLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Wraps an existing XElement as a DeviceLocalType through the shared type manager.
            /// </summary>
            public static explicit operator DeviceLocalType (XElement xe) 
            {
                return XTypedServices.ToXTypedElement<DeviceLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            public DeviceLocalType() {
            }
            
            /// <summary>
            /// Required: reading throws LinqToXsdException when key is absent, and otherwise parses
            /// it as xs:string.
            /// </summary>
            public string key {
                get {
                    XAttribute attr = this.Attribute(XName.Get("key", ""));
                    if ((attr == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Reports the element name Device as the schema name, where the top-level classes
            /// report a type name.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Device", "http://butler.com/ProjectFileV1.xsd");
                }
            }
            
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            global::Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Clones through CloneXTypedElement&lt;DeviceLocalType&gt;, so the copy keeps its
            /// typed wrapper.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<DeviceLocalType>(this);
            }
            
            /// <summary>
            /// Device has no child elements, so the default model is returned instead of a
            /// sequence.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return ContentModelEntity.Default;
            }
        }
    }
    
    /// <summary>
    /// Wraps an element of the schema type AreaType. It has the same five attributes as LineType
    /// and a repeated Line child read as LineType, which gives the middle level of the tree.
    /// </summary>
    public class AreaType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Stays null until Line is read or set to a non-null value, then stays bound to this
        /// element and the Line child name.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<LineType> LineField;
        
        /// <summary>
        /// Shared by all AreaType instances and filled once by the static constructor, which keeps
        /// Add from throwing on a second insert.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator AreaType (XElement xe) 
        {
            return XTypedServices.ToXTypedElement<AreaType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fills the Line-to-LineType map, then builds a one-entry sequence model naming Line,
        /// before any AreaType is used.
        /// </summary>
        static AreaType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Line", "http://butler.com/ProjectFileV1.xsd")) });
        }
        
        public AreaType() {
        }
        
        /// <summary>
        /// Never returns null on read. Assigning null drops only the cached list; a non-null value
        /// either initializes a new list or replaces the contents of the existing one through
        /// SetList.
        /// </summary>
        public IList<LineType> Line {
            get {
                if ((LineField == null)) {
                    LineField = new XTypedList<LineType>(this, LinqToXsdTypeManager.Instance, XName.Get("Line", "http://butler.com/ProjectFileV1.xsd"));
                }
                return LineField;
            }
            set {
                if ((value == null)) {
                    LineField = null;
                }
                else {
                    if ((LineField == null)) {
                        LineField = XTypedList<LineType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Line", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(LineField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Required: reading throws LinqToXsdException when address is absent. It is parsed as
        /// xs:nonNegativeInteger into a decimal, the same way as LineType.address.
        /// </summary>
        public decimal address {
            get {
                XAttribute attr = this.Attribute(XName.Get("address", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// Required string attribute: reading throws LinqToXsdException when name is absent.
        /// </summary>
        public string name {
            get {
                XAttribute attr = this.Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional: a missing attribute reaches ParseValue as null without raising
        /// LinqToXsdException.
        /// </summary>
        public string description {
            get {
                XAttribute attr = this.Attribute(XName.Get("description", ""));
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional in the same way as description.
        /// </summary>
        public string comment {
            get {
                XAttribute attr = this.Attribute(XName.Get("comment", ""));
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("comment", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required: reading throws LinqToXsdException when key is absent.
        /// </summary>
        public string key {
            get {
                XAttribute attr = this.Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the schema type name AreaType in the project-file namespace.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("AreaType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a copy typed as AreaType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<AreaType>(this);
        }
        
        /// <summary>
        /// Adds the single Line-to-LineType entry; it runs only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Line", "http://butler.com/ProjectFileV1.xsd"), typeof(LineType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps the schema type AreasType, the top of the area tree. It has no attributes of its own,
    /// only a repeated Area child read as AreaType.
    /// </summary>
    public class AreasType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Stays null until Area is first read or set to a non-null value.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedList<AreaType> AreaField;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator AreasType (XElement xe) 
        {
            return XTypedServices.ToXTypedElement<AreasType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fills the Area-to-AreaType map and builds a one-entry sequence model before any instance
        /// is used.
        /// </summary>
        static AreasType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Area", "http://butler.com/ProjectFileV1.xsd")) });
        }
        
        public AreasType() {
        }
        
        /// <summary>
        /// Works like Line and Device: a read creates the list when it is missing, null clears only
        /// the cached field, and a non-null value initializes a new list or is copied in with
        /// SetList.
        /// </summary>
        public IList<AreaType> Area {
            get {
                if ((AreaField == null)) {
                    AreaField = new XTypedList<AreaType>(this, LinqToXsdTypeManager.Instance, XName.Get("Area", "http://butler.com/ProjectFileV1.xsd"));
                }
                return AreaField;
            }
            set {
                if ((value == null)) {
                    AreaField = null;
                }
                else {
                    if ((AreaField == null)) {
                        AreaField = XTypedList<AreaType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Area", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(AreaField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the schema type name AreasType in the project-file namespace.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("AreasType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a copy typed as AreasType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<AreasType>(this);
        }
        
        /// <summary>
        /// Adds the single Area-to-AreaType entry; it runs only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Area", "http://butler.com/ProjectFileV1.xsd"), typeof(AreaType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps the schema type ApplicationProgramType. It has attributes only, so it has no list
    /// fields, static dictionary or static constructor, and it returns the default content model.
    /// Every one of its five attributes is required, description included.
    /// </summary>
    public class ApplicationProgramType : XTypedElement, IXMetaData {
        
        public static explicit operator ApplicationProgramType (XElement xe) 
        {
            return XTypedServices.ToXTypedElement<ApplicationProgramType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ApplicationProgramType() {
        }
        
        /// <summary>
        /// Required: reading throws LinqToXsdException when key is absent.
        /// </summary>
        public string key {
            get {
                XAttribute attr = this.Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required: reading throws LinqToXsdException when name is absent.
        /// </summary>
        public string name {
            get {
                XAttribute attr = this.Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required here, unlike description on LineType and AreaType: an absent attribute throws
        /// LinqToXsdException.
        /// </summary>
        public string description {
            get {
                XAttribute attr = this.Attribute(XName.Get("description", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required and parsed as xs:unsignedShort into a ushort, so values outside 0 to 65535 fall
        /// outside that datatype. Reading throws LinqToXsdException when the attribute is absent.
        /// </summary>
        public ushort deviceType {
            get {
                XAttribute attr = this.Attribute(XName.Get("deviceType", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<ushort>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("deviceType", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        
        /// <summary>
        /// Required and parsed as xs:unsignedByte into a byte, so the range is 0 to 255;
        /// version="3" reads back as (byte)3. Reading throws LinqToXsdException when the attribute
        /// is absent.
        /// </summary>
        public byte version {
            get {
                XAttribute attr = this.Attribute(XName.Get("version", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<byte>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("version", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ApplicationProgramType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a copy typed as ApplicationProgramType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ApplicationProgramType>(this);
        }
        
        /// <summary>
        /// There are no child elements to order, so the default model is returned.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
