/*
 * Holds one XDocument together with the typed wrapper of its root element, so a manufacturers XML
 * file can be loaded, read through typed objects and saved again. Every Load and Parse overload
 * loads the XDocument from its source, asks the shared LinqToXsdTypeManager to wrap the root, and
 * throws LinqToXsdException when the root has no typed mapping. The Manufacturers property casts
 * that root with as, and the Save overloads pass straight through to the XDocument.
 */
namespace Butler.Channels.Xml.Manufacturer {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.IO;
    using Microsoft.Xml.Schema.Linq;


    public class XRootNamespace {
        
        /// <summary>
        /// The XML tree that the Save overloads write.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        /// <summary>
        /// Typed wrapper of doc's root, set together with doc by each constructor and factory.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Returns null when the root was mapped to a typed class other than Manufacturers.
        /// </summary>
        public Manufacturers Manufacturers {
            get {
                return (rootObject as Manufacturers);
            }
        }
        
        /// <summary>
        /// Used only by the Load and Parse factories, which fill both fields before returning.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Builds a new XDocument around root.Untyped and keeps root as the typed root object.
        /// </summary>
        public XRootNamespace(Manufacturers root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// The steps are: load the XDocument, then convert its Root with the shared type manager,
        /// then store the result. The other overloads differ only in their input source and
        /// LoadOptions.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlFile);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            // A null result means the root element's name has no typed mapping, so loading fails
            // here instead of leaving rootObject null.
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }
        
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlFile, options);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }
        
        public static XRootNamespace Load(TextReader textReader) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(textReader);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }
        
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(textReader, options);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }
        
        public static XRootNamespace Load(XmlReader xmlReader) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlReader);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }
        
        public static XRootNamespace Parse(string text) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Parse(text);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }

        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Parse(text, options);
            XTypedElement te = XTypedServices.ToXTypedElement(doc.doc.Root, LinqToXsdTypeManager.Instance);
            if ((te == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = te;
            return doc;
        }
        
        /// <summary>
        /// Every Save overload writes doc, the tree set by the constructor or by Load or Parse.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        public virtual void Save(TextWriter textWriter, SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
