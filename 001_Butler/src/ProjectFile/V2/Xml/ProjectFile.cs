/*
 * Gives typed access to parts of the V2 project file schema and provides a document holder for its
 * BLD root. ETSDevicesType exposes its repeated Device children as a lazily created live list.
 * EIBType exposes four required child sections and two required string attributes. XRootNamespace
 * keeps an XDocument together with the typed object for its root. Its Load and Parse overloads
 * fill the document first, then map the root through the type manager, and reject the input if no
 * typed class matches. The Save overloads write that XDocument. Every class here converts through
 * Butler.Channels.Xml.LinqToXsdTypeManager.Instance, so each type used here must be known to that
 * manager.
 */
namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    /// Container for a sequence of Device elements; it has no attributes and no other children.
    /// </summary>
    public class ETSDevicesType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceType> DeviceField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator ETSDevicesType(System.Xml.Linq.XElement xe) {
            // Uses the Butler.Channels.Xml type manager, the same one that every other member of
            // this file names.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ETSDevicesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order matters: the dictionary is allocated before it is filled, and the content
        /// model is then built from the same Device name that BuildElementDictionary registers.
        /// </summary>
        static ETSDevicesType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public ETSDevicesType() {
        }
        
        public System.Collections.Generic.IList<ETSDeviceType> Device {
            get {
                if ((DeviceField == null)) {
                    // The XTypedList is bound to this element and to the Device name, so adding or
                    // removing items in it works on the Device child elements of the underlying
                    // XElement.
                    DeviceField = new Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                }
                return DeviceField;
            }
            set {
                // Assigning null only clears the cached list; the next read builds a fresh list
                // over whatever Device children the element then holds.
                if ((value == null)) {
                    DeviceField = null;
                }
                else {
                    if ((DeviceField == null)) {
                        // On the first non-null assignment the list is built from the supplied
                        // items; once a list exists, its contents are replaced through SetList, so
                        // callers that hold the old list object still see the change.
                        DeviceField = Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<ETSDeviceType>(DeviceField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Shared static map holding one entry, which links the Device name to
                // ETSDeviceType.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ETSDevicesType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment origin: this is a schema type used inside other elements, not a
                // document root, so it has no Load or Save members.
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Called only from the static constructor, so this single Add cannot meet an existing
            // key.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), typeof(ETSDeviceType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Unlike the classes that return ContentModelEntity.Default, this one returns the
            // sequence built in the static constructor.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Section type with four required child sections, namely group structure, devices, device
    /// templates and areas, plus required name and modified attributes.
    /// </summary>
    public class EIBType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator EIBType(System.Xml.Linq.XElement xe) {
            // Converts an existing XElement into an EIBType view through the shared type manager.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<EIBType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static EIBType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public EIBType() {
        }
        
        public MainGroupsType MainGroups {
            get {
                // The child is looked up by its qualified name in the V2 project namespace; if it
                // is absent the read throws instead of returning null.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("MainGroups", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((MainGroupsType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("MainGroups", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public ETSDevicesType Devices {
            get {
                // The Devices child is exposed as ETSDevicesType, so its Device entries are then
                // reached through that type's live list.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Devices", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ETSDevicesType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Devices", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public DeviceTemplatesType DeviceTemplates {
            get {
                // DeviceTemplates follows the same required-child rule: if it is missing, reading
                // it throws LinqToXsdException.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("DeviceTemplates", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((DeviceTemplatesType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("DeviceTemplates", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public AreasType Areas {
            get {
                // Areas is the last of the four required sections; all four are registered in
                // BuildElementDictionary under these same names.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Areas", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((AreasType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Areas", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public string name {
            get {
                // The attribute name has no namespace, so only an unqualified name attribute on
                // this element is matched.
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string modified {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("modified", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // modified is read through the xs:string datatype, so it comes back as the raw
                // attribute text and is not parsed into a date type.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The setter writes the given string unchanged using the xs:string datatype, so
                // callers decide its format.
                SetAttribute(System.Xml.Linq.XName.Get("modified", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name is in the V2 project namespace, which differs from the Channels
                // namespace of the types in the other namespace.
                return System.Xml.Linq.XName.Get("EIBType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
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
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // These four names must match the ones used in the property getters and setters above;
            // a mismatch would leave the runtime without a typed class for that child.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MainGroups", "http://butler.com/ProjectFileV2.xsd"), typeof(MainGroupsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Devices", "http://butler.com/ProjectFileV2.xsd"), typeof(ETSDevicesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DeviceTemplates", "http://butler.com/ProjectFileV2.xsd"), typeof(DeviceTemplatesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Areas", "http://butler.com/ProjectFileV2.xsd"), typeof(AreasType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the default model, so no explicit child order is supplied for the four
            // sections.
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Defines some helper methods for the XML document
    /// </summary>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// get the root element as BLD type
        /// </summary>
        public BLD BLD {
            get {
                // The as cast returns null when the root element maps to some other typed class,
                // so callers must check for null before using the result.
                return rootObject as BLD;
            }
        }
        
        /// <summary>
        /// Private so that the only ways to get an empty holder are the static Load and Parse
        /// methods, which set both fields before returning.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Create a new document from the an element
        /// </summary>
        /// <param name="root">root element.</param>
        public XRootNamespace(BLD root) {
            // The new XDocument is built around the root's Untyped element, and the typed root
            // object is then stored as passed in.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Provides the underlying XDocument
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// load from a  file.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // Each overload uses the same three steps: create an empty holder, load the XDocument,
            // then map its root element to a typed object.
            XRootNamespace document = new XRootNamespace();
            document.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The type manager chooses the typed class from the root element's name; a root it
            // does not know yields null, which is turned into an exception below.
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                // Failing here means a well-formed file whose root is not a type known to the
                // manager is rejected instead of giving a holder with no typed root.
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// load from a  file.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace document = new XRootNamespace();
            // LoadOptions is passed straight to XDocument.Load, so settings such as keeping
            // whitespace apply to the document that Save later writes.
            document.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// load from a <see cref="System.IO.TextReader"/>.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace document = new XRootNamespace();
            // Reads the whole document from the reader; the root-mapping check that follows is the
            // same as in the file overloads.
            document.doc = System.Xml.Linq.XDocument.Load(textReader);
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// load from a <see cref="System.IO.TextReader"/>.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace document = new XRootNamespace();
            document.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// load from a <see cref="System.Xml.XmlReader"/>.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace document = new XRootNamespace();
            // The XmlReader's own settings govern how the input is read, and the same root check
            // follows.
            document.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// load from a <see cref="string"/>.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace document = new XRootNamespace();
            // Parse takes XML text instead of a source to read; an unknown root still ends in the
            // same LinqToXsdException.
            document.doc = System.Xml.Linq.XDocument.Parse(text);
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// load from a <see cref="string"/>.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace document = new XRootNamespace();
            // The options go to XDocument.Parse, so whitespace and line-information settings apply
            // to parsed text just as they do to loaded files.
            document.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Microsoft.Xml.Schema.Linq.XTypedElement rootObject = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(document.doc.Root, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObject;
            return document;
        }
        
        /// <summary>
        /// save to a file after you've made modifications.
        /// </summary>
        public virtual void Save(string fileName) {
            // Writes the whole held XDocument, so edits made through a typed root that wraps doc's
            // root element are included in the output.
            doc.Save(fileName);
        }
        
        /// <summary>
        /// save to a text writer after you've made modifications.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        /// <summary>
        /// save to a xml writer after you've made modifications.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// save to a text writer after you've made modifications.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            // SaveOptions are passed straight to XDocument.Save and control formatting, such as
            // whether indentation is dropped.
            doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// save to a file after you've made modifications.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
