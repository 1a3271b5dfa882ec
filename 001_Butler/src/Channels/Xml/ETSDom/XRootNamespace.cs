using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics;
using Microsoft.Xml.Schema.Linq;

namespace Butler.Channels.Xml.ETSDom
{
	/// <summary>
	/// This is a strongly typed wrapper over XDocument that is intended to be used by 
	/// developer as the base object over which he can navigate other object using LINQ.
	/// </summary>
	public class XRootNamespace
	{
		
		/// <summary>
		/// Root object
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument doc;

		/// <summary>
		/// Root object
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedElement rootObject;

public Device Device
{
            get
            {
                return rootObject as Device;
            }
}


		
		private XRootNamespace()
		{
		}
		
		/// <summary>
		/// Constructs RootNamespace class over given root. 
		/// </summary>
		/// <param name="root">
		/// Object which should be used as root of the document when it is created.
		/// </param>
		public XRootNamespace(Device root)
		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		
		
		/// <summary>
		/// Gets Underlying XDocument object.
		/// </summary>
		public XDocument XDocument
		{
			get
			{
				return doc;
			}
		}
		
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from a file. 
		/// </summary>
		/// <param name="xmlFile">The string representing the URI referencing the file to load into the XDocument</param> 
		/// <returns>A new instance of <see cref="XRootNamespace"/> </returns>
		/// <seealso cref="XDocument.Load(string)"/>
				public static XRootNamespace Load(string xmlFile)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Load(xmlFile);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = rootelement;
			return ret;
		}
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from a file. 
		/// </summary>
		/// <param name="xmlFile">The string representing the URI referencing the file to load into the XDocument</param> 
		/// <param name="options">LoadOptions for whitespace and baseuri handling</param>
		/// <returns>A new instance of <see cref="XRootNamespace"/> </returns>
		/// <seealso cref="XDocument.Load(string, LoadOptions)"/>
		public static XRootNamespace Load(string xmlFile, LoadOptions options)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Load(xmlFile, options);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
			ret.rootObject = rootelement;
			return ret;
		}		
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from <see cref="TextReader"/>.  
		/// </summary>
		/// <param name="textReader">A System.IO.TextReader containing the XML</param>
		/// <returns>A new instance of <see cref="XRootNamespace"/> </returns>
		/// <seealso cref="XDocument.Load(TextReader)"/>
				public static XRootNamespace Load(TextReader textReader)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Load(textReader);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
			ret.rootObject = rootelement;
			return ret;
		}
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from <see cref="TextReader"/>.  
		/// </summary>
		/// <param name="textReader">A System.IO.TextReader containing the XML</param>
		/// <param name="options">LoadOptions for whitespace and baseuri handling</param>
		/// <returns>A new instance of <see cref="XRootNamespace"/> </returns>
		/// <seealso cref="XDocument.Load(TextReader, LoadOptions)"/>
		public static XRootNamespace Load(TextReader textReader, LoadOptions options)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Load(textReader, options);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
			ret.rootObject = rootelement;
			return ret;
		}
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from <see cref="XmlReader"/>.  
		/// </summary>
		/// <param name="xmlReader">A System.Xml.XmlReader that will be read for the content of the RootNamespace</param>
		/// <returns>A new instance of <see cref="XRootNamespace"/> </returns>
		/// <seealso cref="XDocument.Load(XmlReader)"/>
				public static XRootNamespace Load(XmlReader xmlReader)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Load(xmlReader);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
			ret.rootObject = rootelement;
			return ret;
		}
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from a string that contains XML.  
		/// </summary>
		/// <param name="text">A String containing XML.</param>
		/// <returns>A new instance of <see cref="XRootNamespace"/> </returns>
		/// <seealso cref="XDocument.Parse(string)"/>
				public static XRootNamespace Parse(string text)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Parse(text);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
			ret.rootObject = rootelement;
			return ret;
		}
		/// <summary>
		/// Loads <see cref="XRootNamespace"/> from a string that contains XML.  
		/// </summary>
		/// <param name="text">A string containing XML</param>
		/// <param name="options">LoadOptions for whitespace and baseuri handling</param>
		/// <returns>A new instance of <see cref="XRootNamespace"/></returns>
		/// <seealso cref="XDocument.Parse(string,LoadOptions)"/>
		public static XRootNamespace Parse(string text, LoadOptions options)
		{
			XRootNamespace ret = new XRootNamespace();
			ret.doc = XDocument.Parse(text, options);
            XTypedElement rootelement = XTypedServices.ToXTypedElement(ret.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootelement == null)
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
			ret.rootObject = rootelement;
			return ret;
		}
		#region Save Methods
		/// <summary>
		/// Serialize this document to a file, overwriting an existing file, if it exists.
		/// </summary>
		/// <param name="fileName">
		/// A string that contains the name of the file.
		/// </param>
		/// <seealso cref="XDocument.Save(string)"/>
		public virtual void Save(string fileName)
		{
			doc.Save(fileName);
		}
		
		/// <summary>
		/// Serialize this document to a TextWriter.
		/// </summary>
		/// <param name="textWriter">
		/// A System.IO.TextWriter that the document will be written to.
		/// </param>
		public virtual void Save(TextWriter textWriter)
		{
			doc.Save(textWriter);
		}
		
		/// <summary>
		/// Serialize this document to an XmlWriter
		/// </summary>
		/// <param name="writer">
		/// An System.Xml.XmlWriter that the document will be written to.
		/// </param>
		public virtual void Save(XmlWriter writer)
		{
			doc.Save(writer);
		}
		
		/// <summary>
		/// Serialize this document to a TextWriter.
		/// </summary>
		/// <param name="textWriter">
		/// A System.IO.TextWriter that the document will be written to.
		/// </param>
		/// <param name="options">
		/// A flag indicating what formatting options to apply to an XML serialization.
		/// </param>
		/// <seealso cref="XDocument.Save(TextWriter,SaveOptions)"/>
		public virtual void Save(TextWriter textWriter, SaveOptions options)
		{
			doc.Save(textWriter, options);
		}
		
		/// <summary>
		/// Serialize this document to a file, overwriting an existing file, if it exists.
		/// </summary>
		/// <param name="fileName">
		/// A string that contains the name of the file.
		/// </param>
		/// <param name="options">
		/// A flag indicating what formatting options to apply to an XML serialization.
		/// </param>
		/// <seealso cref="XDocument.Save(string,SaveOptions)"/>
		public virtual void Save(string fileName, SaveOptions options)
		{
			doc.Save(fileName, options);
		}		
		#endregion
	}
}
