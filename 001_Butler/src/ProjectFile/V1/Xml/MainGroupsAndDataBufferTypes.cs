/*
 * Typed wrappers over XElement for several types of one project-file schema namespace. Each class
 * derives from XTypedElement and implements IXMetaData, and it reports its schema type name, the
 * Fragment origin and the shared LinqToXsdTypeManager.Instance. Classes with child elements build,
 * once in a static constructor, a dictionary from child name to wrapper class and a sequence
 * content model. Their properties read and write the underlying XML through the base class's
 * element, attribute and list helpers. The XElement casts, the Clone overrides and the list
 * wrappers all pass through XTypedServices with that same type manager, so the types resolve one
 * another by schema name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using Microsoft.Xml.Schema.Linq;
using Butler.Channels.Xml;

namespace Butler.ProjectFile.V1.Xml 
{
	/// <summary>
	/// Wraps an element whose content is a sequence of MainGroup children, which are exposed as a
	/// typed list of MainGroupType.
	/// </summary>
	public  class MainGroupsType : XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private XTypedList<MainGroupType> MainGroupField;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static ContentModelEntity contentModel;
		
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")] 
		public static explicit operator MainGroupsType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.MainGroupsType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		/// <summary>
		/// The dictionary must be created before BuildElementDictionary runs, because that method
		/// calls Add on the static field and would fail on a null reference if the order were
		/// swapped.
		/// </summary>
		static MainGroupsType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd")));
		}
		
		
		public  MainGroupsType()
		{
		}
		
		public  IList<MainGroupType> MainGroup
		{
			get
			{
				// The wrapper is built lazily on first access from this element and the MainGroup
				// name, so an instance that never touches the property never allocates one.
				if ((this.MainGroupField == null))
				{
					this.MainGroupField = new XTypedList<MainGroupType>(this, LinqToXsdTypeManager.Instance, XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"));
				}
				return this.MainGroupField;
			}
			set
			{
				if ((value == null))
				{
					// Null only clears the cached wrapper field and makes no XML call on this
					// path. A later get therefore builds a new wrapper from scratch.
					this.MainGroupField = null;
				}
				else
				{
					// On first assignment Initialize builds the wrapper from the supplied items.
					// When a wrapper already exists, SetList updates that same wrapper with the
					// new values, so earlier references to it stay tied to this element.
					if ((this.MainGroupField == null))
					{
						this.MainGroupField = XTypedList<MainGroupType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"));
					}
					else
					{
						XTypedServices.SetList(this.MainGroupField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Exposes the static child-name dictionary to the library through the interface. The
		/// explicit implementation keeps it off the public surface of the class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		XName IXMetaData.SchemaName
		{
			get
			{
				// Returns the qualified name of the schema type, MainGroupsType in the schema
				// namespace, and not the name of any element that uses it.
				return XName.Get("MainGroupsType", "http://butler.com/ProjectFileV1.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// Every class in this file reports Fragment as its schema origin.
				return SchemaOrigin.Fragment;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// The clone is produced by XTypedServices and typed as MainGroupsType, so callers can cast
		/// the returned XTypedElement back to this class.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<MainGroupsType>(this);
		}
		
		/// <summary>
		/// Holds one entry. Dictionary.Add throws on a duplicate key, so this must run only once
		/// per type, which the static constructor guarantees.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"), typeof(MainGroupType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	/// <summary>
	/// Wraps an element whose content is a Type child followed by a ButlerObject child, each
	/// exposed as a single typed property.
	/// </summary>
	public  class DataBufferType : XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static ContentModelEntity contentModel;
		
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")] 
		public static explicit operator DataBufferType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.DataBufferType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		static DataBufferType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// The order given here, Type first and ButlerObject second, is the child sequence the
			// content model describes for this type.
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd")), 
				new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd")));
		}
		
		
		public  DataBufferType()
		{
		}
		
		public  TypeType Type
		{
			get
			{
				// There is no presence check for Type, so whatever GetElement returns, including a
				// missing element, is passed straight to the explicit TypeType conversion.
				XElement xe = this.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"));
				return ((TypeType)(xe));
			}
			set
			{
				// Writes through SetElement under the Type name. There is no separate field, so
				// the XML is the only store for this value.
				this.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), value);
			}
		}
		
		public  ButlerObjectType ButlerObject
		{
			get
			{
				XElement xe = this.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"));
				// ButlerObject is treated as required. Reading it when the child is absent throws
				// LinqToXsdException and does not return null.
				if ((xe == null))
				{
					throw new LinqToXsdException("Missing required Element");
				}
				return ((ButlerObjectType)(xe));
			}
			set
			{
				this.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), value);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("DataBufferType", "http://butler.com/ProjectFileV1.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<DataBufferType>(this);
		}
		
		private static void BuildElementDictionary()
		{
			// Two entries, one per child, that map each name to its wrapper class. They must stay
			// in step with the names used in the content model and in the properties.
			localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), typeof(TypeType));
			localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), typeof(ButlerObjectType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	/// <summary>
	/// Attribute-only type with two required attributes in no namespace, id and value. It has no
	/// child elements, so it keeps no static dictionary or content model.
	/// </summary>
	public  class LanguageType : XTypedElement, IXMetaData
	{
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")] 
		public static explicit operator LanguageType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.LanguageType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		public  LanguageType()
		{
		}
		
		public  string id
		{
			get
			{
				// The attribute name has an empty namespace, so only an unprefixed id attribute
				// matches. If the attribute is absent, the getter throws and does not return null.
				XAttribute attr = this.Attribute(XName.Get("id", ""));
				if ((attr == null))
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				// The text is parsed against the built-in NMTOKEN datatype, for example id="en"
				// reads back as "en".
				return XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
			}
			set
			{
				// The setter writes through the NMTOKEN datatype, the same one the getter parses
				// with, so a value written here reads back through that datatype.
				this.SetAttribute(XName.Get("id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
			}
		}
		
		/// <summary>
		/// Like id this attribute is required, but it uses the plain xs:string datatype instead of
		/// NMTOKEN.
		/// </summary>
		public  string value
		{
			get
			{
				XAttribute attr = this.Attribute(XName.Get("value", ""));
				if ((attr == null))
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("value", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("LanguageType", "http://butler.com/ProjectFileV1.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<LanguageType>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the library's default content model because this type declares no child
			// elements.
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// Wraps an element whose content is a list of Language children, each a LanguageType with id
	/// and value attributes.
	/// </summary>
	public  class NameType : XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private XTypedList<LanguageType> LanguageField;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static ContentModelEntity contentModel;
		
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")] 
		public static explicit operator NameType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.NameType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		/// <summary>
		/// Same start-up order as the other element types: the dictionary is created, filled with
		/// the Language entry, and then the sequence content model is built.
		/// </summary>
		static NameType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("Language", "http://butler.com/ProjectFileV1.xsd")));
		}
		
		
		public  NameType()
		{
		}
		
		public  IList<LanguageType> Language
		{
			get
			{
				// The wrapper is built lazily on first read over this element and the Language
				// name.
				if ((this.LanguageField == null))
				{
					this.LanguageField = new XTypedList<LanguageType>(this, LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/ProjectFileV1.xsd"));
				}
				return this.LanguageField;
			}
			set
			{
				if ((value == null))
				{
					this.LanguageField = null;
				}
				else
				{
					// Initialize on first assignment, then SetList on later ones, so an existing
					// wrapper object is updated rather than replaced.
					if ((this.LanguageField == null))
					{
						this.LanguageField = XTypedList<LanguageType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/ProjectFileV1.xsd"));
					}
					else
					{
						XTypedServices.SetList(this.LanguageField, value);
					}
				}
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		XName IXMetaData.SchemaName
		{
			get
			{
				// The schema name NameType is what tells this class apart from HelpType, whose
				// structure is the same.
				return XName.Get("NameType", "http://butler.com/ProjectFileV1.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<NameType>(this);
		}
		
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Language", "http://butler.com/ProjectFileV1.xsd"), typeof(LanguageType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	/// <summary>
	/// Has the same structure as NameType, a list of Language children, but reports HelpType as its
	/// schema name and keeps its own static dictionary and content model.
	/// </summary>
	public  class HelpType : XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private XTypedList<LanguageType> LanguageField;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static Dictionary<XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		private static ContentModelEntity contentModel;
		
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")] 
		public static explicit operator HelpType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.HelpType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		/// <summary>
		/// Static state is per class, so HelpType builds its own dictionary and content model even
		/// though they match the ones NameType builds.
		/// </summary>
		static HelpType()
		{
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("Language", "http://butler.com/ProjectFileV1.xsd")));
		}
		
		
		public  HelpType()
		{
		}
		
		public  IList<LanguageType> Language
		{
			get
			{
				// The wrapper is built lazily on first read, exactly as in NameType.
				if ((this.LanguageField == null))
				{
					this.LanguageField = new XTypedList<LanguageType>(this, LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/ProjectFileV1.xsd"));
				}
				return this.LanguageField;
			}
			set
			{
				if ((value == null))
				{
					// Null drops only the cached wrapper, and no XML call is made here.
					this.LanguageField = null;
				}
				else
				{
					// First assignment uses Initialize, and later ones use SetList on the existing
					// wrapper.
					if ((this.LanguageField == null))
					{
						this.LanguageField = XTypedList<LanguageType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/ProjectFileV1.xsd"));
					}
					else
					{
						XTypedServices.SetList(this.LanguageField, value);
					}
				}
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("HelpType", "http://butler.com/ProjectFileV1.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<HelpType>(this);
		}
		
		private static void BuildElementDictionary()
		{
			// Maps Language to LanguageType, the same mapping NameType uses.
			localElementDictionary.Add(XName.Get("Language", "http://butler.com/ProjectFileV1.xsd"), typeof(LanguageType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
		
		
	/// <summary>
	/// Attribute-only type with one required id attribute. It has no child elements, so it keeps no
	/// dictionary or content model.
	/// </summary>
	public  class RefKNXDeviceType : XTypedElement, IXMetaData
	{
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")] 
		public static explicit operator RefKNXDeviceType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.RefKNXDeviceType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		public RefKNXDeviceType()
		{
		}
		
		public  string id
		{
			get
			{
				// The id attribute must be unprefixed, and reading it throws LinqToXsdException
				// when it is absent.
				XAttribute attr = this.Attribute(XName.Get("id", ""));
				if ((attr == null))
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				// Unlike LanguageType.id, this id is parsed as xs:string, not NMTOKEN, so values
				// containing spaces are read as they are.
				return XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				// The setter uses the same xs:string datatype as the getter.
				this.SetAttribute(XName.Get("id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("RefKNXDeviceType", "http://butler.com/ProjectFileV1.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<RefKNXDeviceType>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the default content model because this type has attributes only.
			return ContentModelEntity.Default;
		}
	}
}
#pragma warning restore 1591
