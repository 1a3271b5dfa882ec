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
    /// Provides root class for XML document.
    /// </summary>
    public class XRoot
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

        public Butler.ProjectFile.V1.Xml.BLD BLD
        {
            get
            {
                return this.rootObject as Butler.ProjectFile.V1.Xml.BLD;
            }
        }

        public Butler.ProjectFile.V2.Xml.BLD BLD1
        {
            get
            {
                return this.rootObject as Butler.ProjectFile.V2.Xml.BLD;
            }
        }

        public Butler.Channels.Xml.Channels.ButlerEasySpecification ButlerEasySpecification
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.Channels.ButlerEasySpecification;
            }
        }

        public Butler.Channels.Xml.Config.ServiceLayer ServiceLayer
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.Config.ServiceLayer;
            }
        }

        public Butler.Channels.Xml.DeviceCategory.Manufacturers Manufacturers
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.DeviceCategory.Manufacturers;
            }
        }

        public Butler.Channels.Xml.Manufacturer.Manufacturers Manufacturers1
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.Manufacturer.Manufacturers;
            }
        }

        public Butler.Channels.Xml.ChannelEvaluation.ChannelEvaluation ChannelEvaluation
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.ChannelEvaluation.ChannelEvaluation;
            }
        }

        public Butler.Channels.Xml.ETSDom.Device Device
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.ETSDom.Device;
            }
        }

        public Butler.Channels.Xml.RealDeviceTemplate.RDM RDM
        {
            get
            {
                return this.rootObject as Butler.Channels.Xml.RealDeviceTemplate.RDM;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        private XRoot()
        {
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Dummy root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.ProjectFile.V1.Xml.BLD root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.ProjectFile.V2.Xml.BLD root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.Channels.ButlerEasySpecification root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.Config.ServiceLayer root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.DeviceCategory.Manufacturers root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.Manufacturer.Manufacturers root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.ChannelEvaluation.ChannelEvaluation root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.ETSDom.Device root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Creates a XRoot using the given root object.
        /// </summary>
        public XRoot(Butler.Channels.Xml.RealDeviceTemplate.RDM root)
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
        public static XRoot Load(string xmlFile)
        {
            XRoot doc = new XRoot();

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
        public static XRoot Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRoot doc = new XRoot();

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
        public static XRoot Load(TextReader textReader)
        {
            XRoot doc = new XRoot();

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
        public static XRoot Load(TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRoot doc = new XRoot();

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
        public static XRoot Load(System.Xml.XmlReader xmlReader)
        {
            XRoot doc = new XRoot();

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
        public static XRoot Parse(string text)
        {
            XRoot doc = new XRoot();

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
        public static XRoot Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRoot doc = new XRoot();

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
