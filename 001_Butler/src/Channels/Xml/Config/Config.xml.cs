using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.Xml.Schema.Linq;
using System.Xml.Linq;
using System.Diagnostics;

namespace Butler.Channels.Xml.Config
{
	#region ServicesType
	public class ServicesType : XTypedElement, IXMetaData
		{
			/// <summary>
			/// Cached typed view over this element's Service children; it stays null until the
			/// Service getter first runs.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			private XTypedList<ServiceType> ServiceField;

			/// <summary>
			/// Converts an untyped XElement into a ServicesType through the shared type manager, so
			/// the result is a typed view of that element.
			/// </summary>
			public static explicit operator ServicesType (XElement xe)
			{
				return XTypedServices.ToXTypedElement<ServicesType> (xe, LinqToXsdTypeManager.Instance);
			}

			/// <summary>
			/// Reads and writes go through an XTypedList bound to this element and the Service
			/// element name, so list operations act on the child elements of that name.
			/// </summary>
			public IList<ServiceType> Service
			{
				get
				{
					// The list is created lazily and then reused, so repeated gets return the same
					// list object.
					if (this.ServiceField == null) {
						this.ServiceField = new XTypedList<ServiceType> (this, LinqToXsdTypeManager.Instance, XName.Get ("Service", "http://butler.com/Config.xsd"));
					}
					return (IList<ServiceType>)this.ServiceField;
				}
				set
				{
					// Null only drops the cached list; the next get builds a fresh list bound to
					// the same element name.
					if (value == null) {
						this.ServiceField = (XTypedList<ServiceType>)null;
					} else if (this.ServiceField == null) {
						// With no cached list, Initialize builds one bound to this element from
						// the given items.
						this.ServiceField = XTypedList<ServiceType>.Initialize ((XTypedElement)this, LinqToXsdTypeManager.Instance, (IEnumerable<ServiceType>)value, XName.Get ("Service", "http://butler.com/Config.xsd"));
					} else {
						// An existing list is refilled in place with SetList rather than replaced,
						// so callers holding the old list see the new content.
						XTypedServices.SetList<ServiceType> ((IList<ServiceType>)this.ServiceField, value);
					}
				}
			}

			/// <summary>
			/// The dictionary must exist before BuildElementDictionary adds to it; reversing these
			/// two steps would throw a NullReferenceException inside the static constructor.
			/// </summary>
			static ServicesType ()
			{
				localElementDictionary = new Dictionary<XName,Type> ();
				ServicesType.BuildElementDictionary ();
				// Content model is a sequence of one named entity, the Service element.
				contentModel = (ContentModelEntity)new SequenceContentModelEntity (new ContentModelEntity[1] {
					(ContentModelEntity)new NamedContentModelEntity (XName.Get ("Service", "http://butler.com/Config.xsd"))
				});
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static Dictionary<XName, Type> localElementDictionary;

			/// <summary>
			/// Maps each known child element name to its typed class; here only Service maps to
			/// ServiceType.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get { return localElementDictionary; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			XName IXMetaData.SchemaName {
                get { return XName.Get ("ServicesType", "http://butler.com/Config.xsd"); }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			SchemaOrigin IXMetaData.TypeOrigin {
                get { return SchemaOrigin.Local; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			ILinqToXsdTypeManager IXMetaData.TypeManager {
                get { return LinqToXsdTypeManager.Instance; }
			}

			/// <summary>
			/// Returns a new ServicesType copy produced by CloneXTypedElement rather than this
			/// instance.
			/// </summary>
			public override XTypedElement Clone ()
			{
				return XTypedServices.CloneXTypedElement<ServicesType> (this);
			}

			/// <summary>
			/// Called only once, from the static constructor; a second call would throw because
			/// Dictionary.Add rejects a duplicate key.
			/// </summary>
			static void BuildElementDictionary ()
			{
				localElementDictionary.Add (XName.Get ("Service", "http://butler.com/Config.xsd"), typeof (ServiceType));
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static ContentModelEntity contentModel;

			ContentModelEntity IXMetaData.GetContentModel ()
			{
				return contentModel;
			}
		}
		#endregion

		#region ParameterType
		public class ParameterType : XTypedElement, IXMetaData
		{
			/// <summary>
			/// Same XElement-to-typed conversion as the other classes, targeting ParameterType.
			/// </summary>
			public static explicit operator ParameterType (XElement xe)
			{
				return XTypedServices.ToXTypedElement<ParameterType> (xe, LinqToXsdTypeManager.Instance);
			}

			/// <summary>
			/// Yields the child elements that match the default wildcard, which is how the free
			/// content allowed by the validation FSM is read.
			/// </summary>
			public IEnumerable<XElement> Any
			{
				get
				{
					return this.GetWildCards (Microsoft.Xml.Schema.Linq.WildCard.DefaultWildCard);
				}
			}

			/// <summary>
			/// Required attribute in no namespace, parsed as an xs:string value.
			/// </summary>
			public String key
			{
				get
				{
					XAttribute xattribute = this.Attribute (XName.Get ("key", ""));
					// A missing key attribute throws LinqToXsdException instead of returning null,
					// so reading key on an incomplete element fails.
					if (xattribute == null) {
						throw new LinqToXsdException ("Missing required Attribute");
					}
					return XTypedServices.ParseValue<string> (xattribute, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
				set
				{
					// Writes the key attribute through SetAttribute using the xs:string datatype.
					this.SetAttribute (XName.Get ("key", ""), (object)value, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
			}

			public String value
			{
				get
				{
					// Same required-attribute rule as key: a missing value attribute throws
					// LinqToXsdException.
					XAttribute xattribute = this.Attribute (XName.Get ("value", ""));
					if (xattribute == null) {
						throw new LinqToXsdException ("Missing required Attribute");
					}
					return XTypedServices.ParseValue<string> (xattribute, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
				set
				{
					this.SetAttribute (XName.Get ("value", ""), (object)value, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
			}

			/// <summary>
			/// The validation FSM is built once per type, before any instance's GetValidationStates
			/// can return it.
			/// </summary>
			static ParameterType ()
			{
				ParameterType.InitFSM ();
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static FSM validationStates;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			XName IXMetaData.SchemaName {
                get { return XName.Get ("ParameterType", "http://butler.com/Config.xsd"); }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			SchemaOrigin IXMetaData.TypeOrigin {
                get { return SchemaOrigin.Local; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			ILinqToXsdTypeManager IXMetaData.TypeManager {
                get { return LinqToXsdTypeManager.Instance; }
			}

			public override XTypedElement Clone ()
			{
				return XTypedServices.CloneXTypedElement<ParameterType> (this);
			}

			/// <summary>
			/// ParameterType describes its content with this FSM rather than with a content model
			/// and element dictionary.
			/// </summary>
			FSM IXMetaData.GetValidationStates ()
			{
				return ParameterType.validationStates;
			}

			/// <summary>
			/// Builds a two-state machine: state 1 is the start, and one transition on an
			/// any-namespace wildcard leads to state 2.
			/// </summary>
			private static void InitFSM ()
			{
				Dictionary<int, Transitions> transition = new Dictionary<int, Transitions> ();
				transition.Add (1, new Transitions (new SingleTransition[1] {
					new SingleTransition (new WildCard("##any", "http://butler.com/Config.xsd"), 2)
				}));
				// Both states accept, and only state 1 has a transition, so zero or one wildcard
				// child is valid; a second child would have no transition out of state 2.
				ParameterType.validationStates = new FSM (1, new Set<int> (new int[2] {
					2,
					1
				}), (IDictionary<int, Transitions>)transition);
			}
		}
		#endregion

		#region ProviderType
		/// <summary>
		/// A provider entry with required name and type attributes and a list of Parameter
		/// children.
		/// </summary>
		public class ProviderType : XTypedElement, IXMetaData
		{
			/// <summary>
			/// Cached list of Parameter children; it stays null until first requested.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			private XTypedList<ParameterType> ParameterField;

			public static explicit operator ProviderType (XElement xe)
			{
				return XTypedServices.ToXTypedElement<ProviderType> (xe, LinqToXsdTypeManager.Instance);
			}

			/// <summary>
			/// Same lazy list pattern as Service: one XTypedList bound to this element and the
			/// Parameter element name.
			/// </summary>
			public IList<ParameterType> Parameter
			{
				get
				{
					if (this.ParameterField == null) {
						this.ParameterField = new XTypedList<ParameterType> (this, LinqToXsdTypeManager.Instance, XName.Get ("Parameter", "http://butler.com/Config.xsd"));
					}
					return (IList<ParameterType>)this.ParameterField;
				}
				set
				{
					// Null clears the cache only; Initialize builds a first list and SetList
					// refills an existing one in place.
					if (value == null) {
						this.ParameterField = (XTypedList<ParameterType>)null;
					} else if (this.ParameterField == null) {
						this.ParameterField = XTypedList<ParameterType>.Initialize ((XTypedElement)this, LinqToXsdTypeManager.Instance, (IEnumerable<ParameterType>)value, XName.Get ("Parameter", "http://butler.com/Config.xsd"));
					} else {
						XTypedServices.SetList<ParameterType> ((IList<ParameterType>)this.ParameterField, value);
					}
				}
			}

			/// <summary>
			/// Required attribute; a missing name throws LinqToXsdException when read.
			/// </summary>
			public String name
			{
				get
				{
					XAttribute xattribute = this.Attribute (XName.Get ("name", ""));
					if (xattribute == null) {
						throw new LinqToXsdException ("Missing required Attribute");
					}
					return XTypedServices.ParseValue<string> (xattribute, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
				set
				{
					this.SetAttribute (XName.Get ("name", ""), (object)value, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
			}

			/// <summary>
			/// Required attribute; a missing type throws LinqToXsdException when read. It is parsed
			/// as plain xs:string with no further checks here.
			/// </summary>
			public String type
			{
				get
				{
					XAttribute xattribute = this.Attribute (XName.Get ("type", ""));
					if (xattribute == null) {
						throw new LinqToXsdException ("Missing required Attribute");
					}
					return XTypedServices.ParseValue<string> (xattribute, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
				set
				{
					this.SetAttribute (XName.Get ("type", ""), (object)value, (XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String)).Datatype);
				}
			}

			/// <summary>
			/// As in ServicesType, the element dictionary is created, then filled, then the
			/// single-entry sequence content model for Parameter is built.
			/// </summary>
			static ProviderType ()
			{
				localElementDictionary = new Dictionary<XName,Type> ();
				ProviderType.BuildElementDictionary ();
				contentModel = (ContentModelEntity)new SequenceContentModelEntity (new ContentModelEntity[1] {
					(ContentModelEntity)new NamedContentModelEntity (XName.Get ("Parameter", "http://butler.com/Config.xsd"))
				});
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static Dictionary<XName, Type> localElementDictionary;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get { return localElementDictionary; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			XName IXMetaData.SchemaName {
                get { return XName.Get ("ProviderType", "http://butler.com/Config.xsd"); }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			SchemaOrigin IXMetaData.TypeOrigin {
                get { return SchemaOrigin.Local; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			ILinqToXsdTypeManager IXMetaData.TypeManager {
                get { return LinqToXsdTypeManager.Instance; }
			}

			public override XTypedElement Clone ()
			{
				return XTypedServices.CloneXTypedElement<ProviderType> (this);
			}

			/// <summary>
			/// Registers Parameter elements as ParameterType so the type manager wraps those
			/// children with that class.
			/// </summary>
			static void BuildElementDictionary ()
			{
				localElementDictionary.Add(XName.Get ("Parameter", "http://butler.com/Config.xsd"), typeof(ParameterType));
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static ContentModelEntity contentModel;

			ContentModelEntity IXMetaData.GetContentModel ()
			{
				return contentModel;
			}
		}
		#endregion

		#region ProvidersType
		/// <summary>
		/// Wraps the container element whose repeated Provider children are exposed as a typed
		/// list.
		/// </summary>
		public class ProvidersType : XTypedElement, IXMetaData
		{
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			private XTypedList<ProviderType> ProviderField;

			public static explicit operator ProvidersType (XElement xe)
			{
				return XTypedServices.ToXTypedElement<ProvidersType> (xe, LinqToXsdTypeManager.Instance);
			}

			/// <summary>
			/// Lazily bound list over the Provider children; gets reuse the cached instance.
			/// </summary>
			public IList<ProviderType> Provider
			{
				get
				{
					if (this.ProviderField == null) {
						this.ProviderField = new XTypedList<ProviderType> (this, LinqToXsdTypeManager.Instance, XName.Get ("Provider", "http://butler.com/Config.xsd"));
					}
					return (IList<ProviderType>)this.ProviderField;
				}
				set
				{
					// Null drops the cache, a first assignment builds the list with Initialize,
					// and later assignments refill it with SetList.
					if (value == null) {
						this.ProviderField = (XTypedList<ProviderType>)null;
					} else if (this.ProviderField == null) {
						this.ProviderField = XTypedList<ProviderType>.Initialize ((XTypedElement)this, LinqToXsdTypeManager.Instance, (IEnumerable<ProviderType>)value, XName.Get ("Provider", "http://butler.com/Config.xsd"));
					} else {
						XTypedServices.SetList<ProviderType> ((IList<ProviderType>)this.ProviderField, value);
					}
				}
			}

			/// <summary>
			/// The dictionary is built before the content model; both are static and shared by
			/// every ProvidersType instance.
			/// </summary>
			static ProvidersType ()
			{
				localElementDictionary = new Dictionary<XName,Type> ();
				ProvidersType.BuildElementDictionary ();
				contentModel = (ContentModelEntity)new SequenceContentModelEntity (new ContentModelEntity[1] {
					(ContentModelEntity)new NamedContentModelEntity (XName.Get ("Provider", "http://butler.com/Config.xsd"))
				});
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static Dictionary<XName, Type> localElementDictionary;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get { return localElementDictionary; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			XName IXMetaData.SchemaName {
                get { return XName.Get ("ProvidersType", "http://butler.com/Config.xsd"); }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			SchemaOrigin IXMetaData.TypeOrigin {
                get { return SchemaOrigin.Local; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			ILinqToXsdTypeManager IXMetaData.TypeManager {
                get { return LinqToXsdTypeManager.Instance; }
			}

			public override XTypedElement Clone ()
			{
				return XTypedServices.CloneXTypedElement<ProvidersType> (this);
			}

			/// <summary>
			/// Maps Provider elements to ProviderType; called once from the static constructor.
			/// </summary>
			static void BuildElementDictionary ()
			{
				localElementDictionary.Add(XName.Get ("Provider", "http://butler.com/Config.xsd"), typeof(ProviderType));
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			static ContentModelEntity contentModel;

			ContentModelEntity IXMetaData.GetContentModel ()
			{
				return contentModel;
			}
		}
		#endregion
		
	#region XRootNamespace
	/// <summary>
	/// Pairs an XDocument with the typed object for its root element; the Save overloads write the
	/// document.
	/// </summary>
	public class XRootNamespace
	{
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		XDocument doc;
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		XTypedElement rootObject;

		/// <summary>
		/// Used only by Load and Parse, which fill both fields before returning.
		/// </summary>
		private XRootNamespace ()
		{
		}

		/// <summary>
		/// Wraps root.Untyped in a new document. By XContainer rules, an element that already has a
		/// parent is copied, so later edits to root would then not reach this document.
		/// </summary>
		public XRootNamespace (ServiceLayer root)
		{
			this.doc = new XDocument (new object[] { root.Untyped });
			this.rootObject = root;
		}

		/// <summary>
		/// Uses an as cast, so this returns null when the root was typed as something other than
		/// ServiceLayer.
		/// </summary>
		public ServiceLayer ServiceLayer {
			get
			{
				return this.rootObject as ServiceLayer;
			}
		}

		public XDocument XDocument {
			get
			{
				return this.doc;
			}
		}

		#region LoadAndParse

		/// <summary>
		/// Loads the file, asks the type manager for the typed class of the root element, and
		/// throws LinqToXsdException when the manager returns null.
		/// </summary>
		public static XRootNamespace Load (string xmlFile)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Load (xmlFile);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}

		/// <summary>
		/// Same steps as the file Load, with LoadOptions passed to XDocument.Load.
		/// </summary>
		public static XRootNamespace Load (string xmlFile, LoadOptions options)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Load (xmlFile, options);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}

		/// <summary>
		/// Same load-then-type steps, reading from a TextReader.
		/// </summary>
		public static XRootNamespace Load (System.IO.TextReader textReader)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Load (textReader);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}

		/// <summary>
		/// TextReader load with LoadOptions; a null typed root still throws.
		/// </summary>
		public static XRootNamespace Load (System.IO.TextReader textReader, LoadOptions options)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Load (textReader, options);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}

		/// <summary>
		/// Reads from an XmlReader; like the other loads, XDocument.Load errors propagate before
		/// any typing is tried.
		/// </summary>
		public static XRootNamespace Load (System.Xml.XmlReader xmlReader)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Load (xmlReader);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}

		/// <summary>
		/// Parses XML text instead of reading a source; the root typing and null check match the
		/// Load overloads.
		/// </summary>
		public static XRootNamespace Parse (string text)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Parse (text);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}

		/// <summary>
		/// Parse with LoadOptions, following the same root check.
		/// </summary>
		public static XRootNamespace Parse (string text, LoadOptions options)
		{
        	XRootNamespace newRootNamespace = new XRootNamespace();
			newRootNamespace.doc = XDocument.Parse (text, options);
			XTypedElement tempRoot = XTypedServices.ToXTypedElement (newRootNamespace.doc.Root, LinqToXsdTypeManager.Instance);
			if (tempRoot == null)
				throw new LinqToXsdException ("Invalid root element in xml document.");
			newRootNamespace.rootObject = tempRoot;
			return newRootNamespace;
		}
		#endregion
		
		#region Save
        /// <summary>
        /// Writes the stored XDocument; changes made through typed objects are saved only if those
        /// objects wrap elements of this document.
        /// </summary>
        public virtual void Save(string fileName)
        {
            doc.Save(fileName);
        }

        public virtual void Save(System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }

        public virtual void Save(System.Xml.XmlWriter writer)
        {
            doc.Save(writer);
        }

        /// <summary>
        /// Same as the TextWriter save, passing SaveOptions to control formatting.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
        {
            doc.Save(textWriter, options);
        }

        public virtual void Save(string fileName, SaveOptions options)
        {
            doc.Save(fileName, options);
        }
		#endregion
	}
	#endregion
}
