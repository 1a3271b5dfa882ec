namespace Butler.Channels.Xml
{
    #region Using Directives

    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using System.Diagnostics;

    using Microsoft.Xml.Schema.Linq;

    #endregion

    /// <summary>
    /// Provides root class for XML document with empty targetNamespace.
    /// </summary>
    public  class XRootNamespace
    {

        #region Private Member Variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XDocument doc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XTypedElement rootObject;

        #endregion

        #region Public Properties

        public Dummy Dummy
        {
            get
            {
                return this.rootObject as Dummy;
            }
        }
      
        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        private XRootNamespace()
        {
        }

        /// <summary>
        /// Creates a XRootNamespace using the given root object.
        /// </summary>
        public XRootNamespace(Dummy root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Provides access to the underlying XDocument.
        /// </summary>
        public XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }

        #region Load Methods

        /// <summary>
        /// Loads an instance document from a file.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Load (xmlFile);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }

        /// <summary>
        /// Loads an instance document from a file.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Load(xmlFile, options);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }

        /// <summary>
        /// Loads an instance document from a TextReader.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Load(textReader);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }

        /// <summary>
        /// Loads an instance document from a TextReader.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Load(textReader, options);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }

        /// <summary>
        /// Loads an instance document from an XmlReader.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Load(xmlReader);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }
        #endregion

        #region Parse Methods

        /// <summary>
        /// Parses an instance document from text using an XMLReader.
        /// </summary>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Parse(text);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }

        /// <summary>
        /// Parses an instance document from text using an XMLReader.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();

            doc.doc = XDocument.Parse(text, options);

            XTypedElement typedRoot = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);

            if (typedRoot == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }

            doc.rootObject = typedRoot;

            return doc;
        }

        #endregion

        #region Save Methods
        /// <summary>
        /// Saves an instance document to a file.
        /// File Encoding Used: UTF-8
        /// </summary>
        public virtual void Save(string fileName)
        {
            this.doc.Save(fileName);
        }

        /// <summary>
        /// Saves an instance document to a TextWriter
        /// </summary>
        public virtual void Save(TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }

        /// <summary>
        /// Saves an instance document to an XmlWriter.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            this.doc.Save(writer);
        }

        /// <summary>
        /// Saves an instance document to a TextWriter
        /// </summary>
        public virtual void Save(TextWriter textWriter, System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(textWriter, options);
        }

        /// <summary>
        /// Saves an instance document to a file.
        /// File Encoding Used: UTF-8
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }

        #endregion

        #endregion

    }

}
