/*
 * Typed access to a service-layer configuration document in the Config.xsd namespace. ServiceLayer
 * is the root element, with Services and Providers child lists; ServiceType reads the required
 * name and provider attributes of one service. ServiceLayer can load from a file path, parse a
 * string, and save to a path, a TextWriter or an XmlWriter, and every save goes through its
 * untyped element. Its static constructor registers both child names with their element types and
 * a sequence model, Services before Providers, which the LinqToXsd metadata hands to the library.
 * Both child lists are created lazily on their first read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
using System.Xml.Linq;
using System.Diagnostics;

namespace Butler.Channels.Xml.Config
{
	#region ServiceLayer
	public class ServiceLayer : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Lazily built list over the Services children; it stays null until the getter first runs,
		/// and becomes null again after a null assignment.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private XTypedList<ServicesType> ServicesField;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private XTypedList<ProvidersType> ProvidersField;

		public static explicit operator ServiceLayer (XElement xe)
		{
			return XTypedServices.ToXTypedElement<ServiceLayer> (xe, LinqToXsdTypeManager.Instance);
		}

		public IList<ServicesType> Services
		{
			get
			{
				// The first read binds a list to this element and the Services name; every later
				// read returns that cached list.
				if (this.ServicesField == null) {
					this.ServicesField = new XTypedList<ServicesType> (this, LinqToXsdTypeManager.Instance, XName.Get ("Services", "http://butler.com/Config.xsd"));
				}
				return this.ServicesField;
			}
			set
			{
				// A null value clears only the cached list reference; this branch writes no XML.
				if (value == null) {
					this.ServicesField = null;
				} else if (this.ServicesField == null) {
					this.ServicesField = XTypedList<ServicesType>.Initialize (this, LinqToXsdTypeManager.Instance, value, XName.Get ("Services", "http://butler.com/Config.xsd"));
				} else {
					XTypedServices.SetList<ServicesType> (this.ServicesField, value);
				}
			}
		}

		public IList<ProvidersType> Providers
		{
			get
			{
				if (this.ProvidersField == null) {
					this.ProvidersField = new XTypedList<ProvidersType> (this, LinqToXsdTypeManager.Instance, XName.Get ("Providers", "http://butler.com/Config.xsd"));
				}
				return this.ProvidersField;
			}
			set
			{
				// Follows the same three-way rule as Services: null clears the cache, the first
				// assignment initializes a list, and later assignments replace its contents.
				if (value == null) {
					this.ProvidersField = null;
				} else if (this.ProvidersField == null) {
					this.ProvidersField = XTypedList<ProvidersType>.Initialize (this, LinqToXsdTypeManager.Instance, value, XName.Get ("Providers", "http://butler.com/Config.xsd"));
				} else {
					XTypedServices.SetList<ProvidersType> (this.ProvidersField, value);
				}
			}
		}

		/// <summary>
		/// Runs once, before the type is first used. The static fields it assigns are declared
		/// further down, but they already exist with null values when it runs, so declaration order
		/// does not matter here.
		/// </summary>
		static ServiceLayer ()
		{
			localElementDictionary = new Dictionary<XName,Type> ();
			localElementDictionary.Add (XName.Get ("Services", "http://butler.com/Config.xsd"), typeof (ServicesType));
			localElementDictionary.Add (XName.Get ("Providers", "http://butler.com/Config.xsd"), typeof (ProvidersType));
			// The sequence lists Services before Providers, the same order in which the two Add
			// calls register them.
			contentModel = new SequenceContentModelEntity (
				new NamedContentModelEntity (XName.Get ("Services", "http://butler.com/Config.xsd")),
				new NamedContentModelEntity (XName.Get ("Providers", "http://butler.com/Config.xsd")));
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		static Dictionary<XName, Type> localElementDictionary;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		static ContentModelEntity contentModel;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get { return localElementDictionary; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get { return XName.Get ("ServiceLayer", "http://butler.com/Config.xsd"); }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			// Element origin marks ServiceLayer as a type built from a global element, unlike the
			// fragment types in this file; it is also the only class here with Load, Parse and
			// Save.
			get { return SchemaOrigin.Element; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}

		ContentModelEntity IXMetaData.GetContentModel ()
		{
			return contentModel;
		}

		public void Save (string xmlFile)
		{
			// Saves the underlying untyped element, so the output is whatever the typed lists and
			// attributes have written into it.
			XTypedServices.Save (xmlFile, this.Untyped);
		}

		public void Save (System.IO.TextWriter tw)
		{
			XTypedServices.Save (tw, this.Untyped);
		}

		public void Save (System.Xml.XmlWriter xmlWriter)
		{
			XTypedServices.Save (xmlWriter, this.Untyped);
		}

		/// <summary>
		/// Returns a ServiceLayer typed from the root element of the file; Parse does the same for
		/// an XML string.
		/// </summary>
		public static ServiceLayer Load (string xmlFile)
		{
			return XTypedServices.Load<ServiceLayer> (xmlFile);
		}

		public static ServiceLayer Parse (string xml)
		{
			return XTypedServices.Parse<ServiceLayer> (xml);
		}

		public override XTypedElement Clone ()
		{
			return XTypedServices.CloneXTypedElement<ServiceLayer> (this);
		}
	}
	#endregion

	#region ServiceType
	public class ServiceType : XTypedElement, IXMetaData
	{
		public static explicit operator ServiceType (XElement xe)
		{
			return XTypedServices.ToXTypedElement<ServiceType> (xe, LinqToXsdTypeManager.Instance);
		}

		public String name
		{
			get
			{
				// The attribute is looked up in the empty namespace, so name is matched
				// unqualified even though the element itself lives in Config.xsd.
				XAttribute xattribute = this.Attribute (XName.Get ("name", ""));
				// A missing name attribute throws LinqToXsdException instead of returning null, so
				// callers that read optional data must catch it.
				if (xattribute == null) {
					throw new LinqToXsdException ("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string> (xattribute, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
			}
			set
			{
				// Writes through the xs:string datatype, the same one the getter parses with.
				this.SetAttribute (XName.Get ("name", ""), (object)value, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
			}
		}

		public String provider
		{
			get
			{
				XAttribute xattribute = this.Attribute (XName.Get ("provider", ""));
				// The provider attribute is also required: it throws LinqToXsdException when
				// absent, the same as name.
				if (xattribute == null) {
					throw new LinqToXsdException ("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string> (xattribute, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
			}
			set
			{
				this.SetAttribute (XName.Get ("provider", ""), (object)value, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get { return XName.Get ("ServiceType", "http://butler.com/Config.xsd"); }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get { return SchemaOrigin.Fragment; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}

		public override XTypedElement Clone ()
		{
			return XTypedServices.CloneXTypedElement<ServiceType> (this);
		}

		ContentModelEntity IXMetaData.GetContentModel ()
		{
			// ServiceType has attributes only and no typed children, so it uses the default
			// content model.
			return ContentModelEntity.Default;
		}
	}
	#endregion
}
