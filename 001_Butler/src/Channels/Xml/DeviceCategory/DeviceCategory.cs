/*
 * Wraps XML from the DeviceCategory schema in typed objects backed by LINQ to XML.
 * ManufacturerType sits over one element. It reads and writes its ProductCategories children
 * through a live list and its required name attribute directly on that element. Static metadata, a
 * child-name-to-type map and a one-item sequence model, is built once per type and passed to the
 * LINQ to XSD runtime through IXMetaData. XRootNamespace pairs an XDocument with the typed wrapper
 * of its root: Load and Parse read the document first, then type its root through the shared type
 * manager, and Save writes that same document.
 */
#pragma warning disable 1591

namespace Butler.Channels.Xml.DeviceCategory {
    
    
    /// <summary>
    /// The only per-instance state is the cached list view; every value is read from and written to
    /// the wrapped XElement itself.
    /// </summary>
    public class ManufacturerType : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list view for ProductCategories; it stays null until the getter first runs or the
        /// setter is given a list, and assigning null resets it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Microsoft.Xml.Schema.Linq.XTypedList<ProductCategoriesType> ProductCategoriesField;
        #region XMetadata
        /// <summary>
        /// Maps each allowed child element name to the CLR type its wrapper gets; because it is
        /// static, all instances share the one entry that BuildElementDictionary adds.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        /// <summary>
        /// Child ordering rule handed to the runtime by GetContentModel; built once in the static
        /// constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel; 
        #endregion
        
        /// <summary>
        /// Lets code write (ManufacturerType)element to wrap an existing element through the shared
        /// type manager.
        /// </summary>
        public static explicit operator ManufacturerType(global::System.Xml.Linq.XElement xe) {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ManufacturerType>(xe, LinqToXsdTypeManager.Instance);
        }
        #region XMetadata
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method adds
        /// to the field directly; reversing these two lines would hit a null field during type
        /// initialization.
        /// </summary>
        static ManufacturerType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // One-item sequence: ProductCategories elements in the DeviceCategory namespace are
            // the only children this type declares.
            contentModel = new global::Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new global::Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ProductCategories", "http://butler.com/DeviceCategory.xsd"))});
        } 
        #endregion
        
        public ManufacturerType() {
        }
        
        /// <summary>
        /// Returns a list whose items are the ProductCategories child elements, each wrapped as
        /// ProductCategoriesType, so adding or removing items changes the XML itself.
        /// </summary>
        public global::System.Collections.Generic.IList<ProductCategoriesType> ProductCategories {
            get {
                // Created on first read, so an element with no such children still yields an empty
                // list rather than null.
                if ((this.ProductCategoriesField == null)) {
                    this.ProductCategoriesField = new global::Microsoft.Xml.Schema.Linq.XTypedList<ProductCategoriesType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("ProductCategories", "http://butler.com/DeviceCategory.xsd"));
                }
                return this.ProductCategoriesField;
            }
            set {
                // A null value only drops the cached view and removes no child elements, so a
                // later get builds a fresh view over whatever ProductCategories children remain.
                if ((value == null)) {
                    this.ProductCategoriesField = null;
                }
                else {
                    // With no view yet, Initialize builds one bound to this element and fills it
                    // from value; once a view exists, SetList replaces its contents in place, so
                    // code already holding that list sees the new items.
                    if ((this.ProductCategoriesField == null)) {
                        this.ProductCategoriesField = global::Microsoft.Xml.Schema.Linq.XTypedList<ProductCategoriesType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("ProductCategories", "http://butler.com/DeviceCategory.xsd"));
                    }
                    else {
                        global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.ProductCategoriesField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Required attribute: the getter throws LinqToXsdException when name is absent, so code
        /// that may see incomplete XML should check for the attribute first; a present value is
        /// parsed as xs:string.
        /// </summary>
        public string name {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("name", ""));
                if ((attr == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                // Writes the value through the xs:string datatype onto the unqualified name
                // attribute.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        #region XMetadata
        /// <summary>
        /// Returns the static map, so the runtime sees the same dictionary for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The schema type this class stands for: ManufacturerType in the DeviceCategory namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("ManufacturerType", "http://butler.com/DeviceCategory.xsd");
            }
        }

        /// <summary>
        /// Reports Fragment, unlike Manufacturers, which reports Element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Goes through CloneXTypedElement so the copy comes back as a ManufacturerType instead of
        /// only the base class.
        /// </summary>
        public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ManufacturerType>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so this must run only once; the static
        /// constructor is its single caller.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ProductCategories", "http://butler.com/DeviceCategory.xsd"), typeof(ProductCategoriesType));
        }

        /// <summary>
        /// Hands over the sequence model built in the static constructor.
        /// </summary>
        global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        } 
        #endregion
    }
    
    /// <summary>
    /// Holds a whole XML document together with the typed wrapper for its root; the public
    /// constructor or Load and Parse set both fields, and Save writes the document field.
    /// </summary>
    public class XRootNamespace {
        
        #region Root Navigation Properties
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        /// <summary>
        /// Typed wrapper for the root of doc; its runtime class depends on which schema element the
        /// root turned out to be.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Microsoft.Xml.Schema.Linq.XTypedElement rootObject;
        /// <summary>
        /// Because it uses as, this returns null rather than throwing when the root was typed as
        /// another class.
        /// </summary>
        public Manufacturers Manufacturers {
            get {
                return rootObject as Manufacturers;
            }
        } 
        #endregion
        
        /// <summary>
        /// Leaves both fields null; only the static Load and Parse methods use it, and they set doc
        /// and rootObject before returning.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// XDocument copies an element that already has a parent, so if root already belongs to
        /// another tree, doc holds a copy while rootObject still wraps the original, and edits to
        /// one will not appear in the other.
        /// </summary>
        public XRootNamespace(Manufacturers root) {
            this.doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Reads the file, then types its root; an unknown root throws, so any object returned here
        /// has both fields set.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            // ToXTypedElement returns null when the type manager has no mapping for the root's
            // name, and the next check turns that into an exception.
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        /// <summary>
        /// Same steps as Load(string), with options passed to XDocument.Load, for example to keep
        /// whitespace or line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        /// <summary>
        /// Reads from a text reader that this method does not close, so the caller still owns it.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        /// <summary>
        /// Loads from the reader's current position, then applies the same root typing and null
        /// check as the other overloads.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        /// <summary>
        /// Parses an in-memory string; malformed XML throws from XDocument.Parse before root typing
        /// is attempted.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace res = new XRootNamespace();
            res.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Microsoft.Xml.Schema.Linq.XTypedElement rootElement = global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(res.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootElement == null) {
                throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            res.rootObject = rootElement;
            return res;
        }
        
        /// <summary>
        /// Writes doc rather than rootObject, so the output includes any nodes outside the root,
        /// such as the declaration or comments.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions control formatting, for example turning off indentation.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}

#pragma warning restore 1591
