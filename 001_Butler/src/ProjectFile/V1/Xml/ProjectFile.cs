/*
 * Typed access to the V1 project-file XML through LINQ to XSD. Each class wraps an XElement and
 * exposes its child elements and attributes as properties that read and write the underlying
 * nodes. ETSDevicesType presents its repeated Device children as a list, and EIBType presents four
 * required child sections and two required string attributes. XRootNamespace pairs an XDocument
 * with the typed object for its root element. Every typed class reports its schema name,
 * child-element map and content model through IXMetaData, and all conversion, cloning and loading
 * go through the shared LinqToXsdTypeManager instance.
 */
namespace Butler.ProjectFile.V1.Xml {
    /// <summary>
    /// Wraps an element whose only content is a sequence of Device children, each handled as
    /// ETSDeviceType.
    /// </summary>
    public class ETSDevicesType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Cached list bound to this element's Device children. It stays null until Device is first
        /// read, and it goes back to null whenever Device is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceType> DeviceField;

        /// <summary>
        /// Static, so it is shared by every instance. It maps each child element name this type may
        /// contain to the class used to wrap it; here the only entry is Device to ETSDeviceType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Sequence model with a single named Device particle, handed to the library by
        /// GetContentModel so it knows the allowed order of child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Lets callers write (ETSDevicesType)element. The work is done by XTypedServices with the
        /// same shared type manager that TypeManager reports.
        /// </summary>
        public static explicit operator ETSDevicesType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ETSDevicesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must exist before
        /// BuildElementDictionary adds to it, or Add would hit a null field; the content model is
        /// built afterwards and needs neither.
        /// </summary>
        static ETSDevicesType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
 new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public ETSDevicesType() {
        }
        
        /// <summary>
        /// The getter builds the list wrapper on first access and reuses it afterwards, so repeated
        /// reads return the same list object over the current Device children.
        /// </summary>
        public System.Collections.Generic.IList<ETSDeviceType> Device {
            get {
                if ((object.ReferenceEquals(this.DeviceField, null) == true)) {
                    this.DeviceField = new Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.DeviceField;
            }
            set {
                // A null value only clears the cached field and removes no XML here. The next read
                // then builds a new list over whatever Device children the element still has.
                if ((value == null)) {
                    this.DeviceField = null;
                }
                else {
                    // With no cached list, Initialize creates one bound to this element and fills
                    // it from value. Once a list exists, SetList replaces its contents instead.
                    if ((this.DeviceField == null)) {
                        this.DeviceField = Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.DeviceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData members are reached only through the interface, which is how the
        /// library queries them. This one returns the static child-name map.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name in the V1 namespace; its local part matches the class name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ETSDevicesType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        /// <summary>
        /// Fragment marks a complex type used inside other elements, unlike the V2 BLD, which
        /// reports Element because it is a document's top-level element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a new ETSDevicesType built from this one by XTypedServices. The override's
        /// return type is the base class, so callers cast it back.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ETSDevicesType>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a key that is already
        /// present, so running this a second time would fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"), typeof(ETSDeviceType));
        }
        
        /// <summary>
        /// Returns the sequence model built once in the static constructor, so all instances share
        /// it.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps the EIB section: four required child sections (MainGroups, Devices, DeviceTemplates,
    /// Areas) and the required name and modified attributes. It caches nothing, so every property
    /// read goes back to the XML.
    /// </summary>
    public class EIBType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Same conversion pattern as the ETSDevicesType operator, bound to the shared type
        /// manager.
        /// </summary>
        public static explicit operator EIBType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<EIBType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Unlike ETSDevicesType, no content model is built here; GetContentModel returns
        /// ContentModelEntity.Default instead.
        /// </summary>
        static EIBType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public EIBType() {
        }
        
        /// <summary>
        /// Every section getter follows the same steps: look up the child by qualified name, throw
        /// LinqToXsdException when it is absent, and otherwise convert it with the target class's
        /// explicit XElement conversion. Reading a section therefore fails until that child exists.
        /// </summary>
        public MainGroupsType MainGroups {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("MainGroups", "http://butler.com/ProjectFileV1.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((MainGroupsType)(tempElement));
            }
            set {
                // Writes value under the same qualified name the getter reads, so a later read
                // finds it.
                this.SetElement(System.Xml.Linq.XName.Get("MainGroups", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same required-child pattern as MainGroups. Individual devices are reached through the
        /// returned ETSDevicesType's Device list.
        /// </summary>
        public ETSDevicesType Devices {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("Devices", "http://butler.com/ProjectFileV1.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ETSDevicesType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Devices", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same required-child pattern; the child is wrapped as DeviceTemplatesType.
        /// </summary>
        public DeviceTemplatesType DeviceTemplates {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("DeviceTemplates", "http://butler.com/ProjectFileV1.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((DeviceTemplatesType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("DeviceTemplates", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same required-child pattern; the child is wrapped as AreasType.
        /// </summary>
        public AreasType Areas {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("Areas", "http://butler.com/ProjectFileV1.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((AreasType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Areas", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// The attribute is looked up without a namespace, so only an unqualified name attribute
        /// matches. If it is missing the getter throws; if present its text is parsed as xs:string.
        /// </summary>
        public string name {
            get {
                System.Xml.Linq.XAttribute tempAttribute = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((tempAttribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempAttribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as xs:string text, not as a date type. Any date interpretation is left
        /// to callers, and the setter writes whatever string it receives.
        /// </summary>
        public string modified {
            get {
                System.Xml.Linq.XAttribute tempAttribute = base.Attribute(System.Xml.Linq.XName.Get("modified", ""));
                if ((tempAttribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempAttribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("modified", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the static four-entry child map shared by all EIBType instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name in the V1 namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("EIBType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        /// <summary>
        /// Fragment, like ETSDevicesType, because this type describes content nested inside another
        /// element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a new EIBType built from this one by XTypedServices, typed as the base class.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<EIBType>(this);
        }
        
        /// <summary>
        /// The four entries mirror the four section properties and use the same names and classes.
        /// A child added to one place without the other would not line up.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MainGroups", "http://butler.com/ProjectFileV1.xsd"), typeof(MainGroupsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Devices", "http://butler.com/ProjectFileV1.xsd"), typeof(ETSDevicesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DeviceTemplates", "http://butler.com/ProjectFileV1.xsd"), typeof(DeviceTemplatesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Areas", "http://butler.com/ProjectFileV1.xsd"), typeof(AreasType));
        }
        
        /// <summary>
        /// ContentModelEntity.Default stands in for an explicit sequence model for this type.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Holds a whole V1 document: doc is the XDocument that Save writes, and rootObject is the
    /// typed wrapper of its root element. Instances come from the public BLD constructor or from
    /// the Load and Parse factories, and each of them sets both fields.
    /// </summary>
    public class XRootNamespace {

        /// <summary>
        /// The document every Save overload writes and the XDocument property returns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;

        /// <summary>
        /// Typed root chosen by the type manager from the root element; the BLD property exposes
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedElement rootObject;

        /// <summary>
        /// Uses as, so the result is null rather than an exception when the root element resolved
        /// to some other typed class.
        /// </summary>
        public BLD BLD {
            get {
                return (rootObject as BLD);
            }
        }

        /// <summary>
        /// Used only by the factories below, which fill doc and rootObject before returning; on its
        /// own it would leave both null.
        /// </summary>
        private XRootNamespace() {
        }

        /// <summary>
        /// Builds a new document whose only content is root's underlying element and records root
        /// as the typed root. root.Untyped is read first, so root must not be null.
        /// </summary>
        public XRootNamespace(BLD root) {
            doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            rootObject = root;
        }

        /// <summary>
        /// Exposes the held document, the same instance that Save writes.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }

        /// <summary>
        /// Each Load and Parse overload follows the same steps: build doc from the input, ask
        /// XTypedServices to map doc.Root to a typed class through the shared type manager, throw
        /// LinqToXsdException when the result is null, then store it. Malformed XML fails inside
        /// XDocument before the root check is reached.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // A null result means the type manager has no class for this root element name; the
            // check below turns that into an exception.
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }

        /// <summary>
        /// Same steps as Load(string), with the LoadOptions passed through to XDocument.Load (for
        /// example PreserveWhitespace or SetLineInfo).
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }

        /// <summary>
        /// Same steps as Load(string), reading from a TextReader.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader);
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }

        /// <summary>
        /// Same steps, reading from a TextReader with LoadOptions passed through.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }

        /// <summary>
        /// Same steps, reading from an XmlReader.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }

        /// <summary>
        /// Same steps, with the XML given as text instead of a file or reader.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text);
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }

        /// <summary>
        /// Same steps as Parse(string), with LoadOptions passed through to XDocument.Parse.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Microsoft.Xml.Schema.Linq.XTypedElement tempElement = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(root.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((tempElement == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = tempElement;
            return root;
        }
        
        /// <summary>
        /// Every Save overload writes doc as held; rootObject is not consulted.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions such as DisableFormatting are passed straight through to XDocument.Save.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
