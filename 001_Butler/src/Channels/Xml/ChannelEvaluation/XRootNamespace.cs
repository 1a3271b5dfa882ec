/*
 * Holds an XDocument together with the typed object made from its root element. The public
 * constructor sets both fields from a typed root, and the static Load and Parse factories fill
 * them from a file, reader or string. Each factory parses the XML, asks the type manager to
 * convert the root element, and throws LinqToXsdException when the conversion gives null. The
 * ChannelEvaluation property casts the stored root with as, so a root of another type yields null
 * instead of an exception. The Save overloads write the held document out unchanged.
 */
using Microsoft.Xml.Schema.Linq;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Butler.Channels.Xml.ChannelEvaluation
{
    public class XRootNamespace
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        public ChannelEvaluation ChannelEvaluation
        {
            get
            {
                // Gives null, not an error, when the loaded root converted to some other typed
                // element.
                return this.rootObject as ChannelEvaluation;
            }
        }

        /// <summary>
        /// Leaves both fields null; it is only reachable from the factories below, which set them
        /// before returning.
        /// </summary>
        private XRootNamespace()
        {
        }

        public XRootNamespace(ChannelEvaluation root)
        {
            // Puts root.Untyped into a new document and keeps root as the typed view; a null root
            // throws on the Untyped access.
            this.doc = new XDocument(new object[1] { (object)root.Untyped });
            this.rootObject = (XTypedElement)root;
        }

        public XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }

        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            xrootNamespace.doc = XDocument.Load(xmlFile);
            // Root is null only for a document with no root element; the check below rejects any
            // root the type manager cannot map to a typed element.
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            // Options such as SetLineInfo or PreserveWhitespace are passed straight to
            // XDocument.Load.
            xrootNamespace.doc = XDocument.Load(xmlFile, options);
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public static XRootNamespace Load(TextReader textReader)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            // Reads from the current position of the reader.
            xrootNamespace.doc = XDocument.Load(textReader);
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public static XRootNamespace Load(TextReader textReader, LoadOptions options)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            xrootNamespace.doc = XDocument.Load(textReader, options);
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public static XRootNamespace Load(XmlReader xmlReader)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            // This overload takes no LoadOptions; any settings come from the given XmlReader.
            xrootNamespace.doc = XDocument.Load(xmlReader);
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public static XRootNamespace Parse(string text)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            // Parses XML text held in memory rather than a file path.
            xrootNamespace.doc = XDocument.Parse(text);
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace xrootNamespace = new XRootNamespace();
            xrootNamespace.doc = XDocument.Parse(text, options);
            XTypedElement xtypedElement = XTypedServices.ToXTypedElement(xrootNamespace.doc.Root, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance);
            if (xtypedElement == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xrootNamespace.rootObject = xtypedElement;
            return xrootNamespace;
        }

        public virtual void Save(string fileName)
        {
            // Writes the held document, which includes any edits made through the typed root.
            this.doc.Save(fileName);
        }

        public virtual void Save(TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }

        public virtual void Save(XmlWriter writer)
        {
            this.doc.Save(writer);
        }

        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
            // SaveOptions such as DisableFormatting control indentation of the output.
            this.doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
    }
}
