/*
 * Typed wrappers over XML elements of the RealDeviceTemplate schema namespace, built on LINQ to
 * XSD, where each class sits over an element and reads and writes it directly. The leaf types
 * LanguageType, PortType and RefPortType expose required attributes as properties that parse or
 * set attribute text using built-in XSD datatypes. HumanType and PortsType expose repeated child
 * elements as lists bound to the element. Each container's static constructor maps child element
 * names to wrapper types and builds a sequence content model, which the IXMetaData members hand to
 * the shared LinqToXsdTypeManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics;
using Microsoft.Xml.Schema.Linq;

namespace Butler.Channels.Xml.RealDeviceTemplate
{
	/// <summary>
	/// Leaf element carrying a value attribute and an xml:lang attribute, with no child elements.
	/// </summary>
	public class LanguageType : XTypedElement, IXMetaData
	{
		public static explicit operator LanguageType(XElement xe)
		{
			// Conversion goes through the shared type manager, the same one every class here
			// reports through IXMetaData.TypeManager.
			return XTypedServices.ToXTypedElement<LanguageType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public LanguageType()
		{
		}
		
		public string value
		{
			get
			{
				// The name has an empty namespace, so only an unqualified value attribute matches;
				// a missing attribute throws rather than returning null, so callers cannot use
				// this getter to test for presence.
				XAttribute attr = Attribute(XName.Get("value", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				// The text is parsed with the built-in xs:string datatype.
				return XTypedServices.ParseValue<String>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("value", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string lang
		{
			get
			{
				// The name is in the XML namespace, so this is the xml:lang attribute; a plain
				// unprefixed lang attribute would not be found and the getter would throw.
				XAttribute attr = Attribute(XName.Get("lang", "http://www.w3.org/XML/1998/namespace"));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				// Parsed with the xs:language datatype rather than xs:string.
				return XTypedServices.ParseValue<String>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Language).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("lang", "http://www.w3.org/XML/1998/namespace"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Language).Datatype);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Binds this class to the LanguageType complex type in the target namespace.
				return XName.Get("LanguageType", "http://butler.com/RealDeviceTemplate.xsd");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.TargetSchema;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Returns the base XTypedElement type, so callers cast the result back to LanguageType.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Default is used because this type declares no child elements.
			return ContentModelEntity.Default;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	/// <summary>
	/// Element whose content is a sequence of Language children, each wrapped as LanguageType.
	/// </summary>
	public class HumanType : XTypedElement, IXMetaData
	{
		
		/// <summary>
		/// Cached list view over the Language children, created lazily by the getter and cleared by
		/// assigning null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<LanguageType> LanguageField;
		
		/// <summary>
		/// Shared by all instances and filled once by the static constructor; a second Add of the
		/// same name would throw.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator HumanType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<HumanType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Both static fields are set here before any instance is used, so GetContentModel never
		/// returns null.
		/// </summary>
		static HumanType()
		{
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
			new ContentModelEntity[] {
			new NamedContentModelEntity(XName.Get("Language", "http://butler.com/RealDeviceTemplate.xsd"))});
		}
		
		public HumanType()
		{
		}
		
		public IList<LanguageType> Language
		{
			get
			{
				// The list is bound to this element and the Language name, so changes made through
				// it apply to this element's children.
				if (LanguageField == null)
				{
					LanguageField = new XTypedList<LanguageType>(this, LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/RealDeviceTemplate.xsd"));
				}
				return LanguageField;
			}
			set
			{
				// The shown code only clears the cached field here; no child element is removed in
				// this branch.
				if (value == null)
				{
					LanguageField = null;
				}
				else
				{
					if (LanguageField == null)
					{
						// With no cached list yet, a new bound list is built from the given items.
						LanguageField = (XTypedList<LanguageType>)XTypedList<LanguageType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/RealDeviceTemplate.xsd"));
					}
					else
					{
						// With a list already cached, its contents are replaced by the given items
						// instead of building a new list.
						XTypedServices.SetList<LanguageType>(LanguageField, value);
					}
				}
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("HumanType", "http://butler.com/RealDeviceTemplate.xsd");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.TargetSchema;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		static void BuildElementDictionary()
		{
			// Lets the type manager wrap Language children of this element as LanguageType.
			localElementDictionary.Add(XName.Get("Language", "http://butler.com/RealDeviceTemplate.xsd"), typeof(LanguageType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	/// <summary>
	/// Leaf element describing one port through four required attributes: number, key, name and
	/// function.
	/// </summary>
	public class PortType : XTypedElement, IXMetaData
	{
		public static explicit operator PortType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<PortType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public PortType()
		{
		}
		
		public ushort number
		{
			get
			{
				// Unqualified attribute typed as xs:unsignedShort, so the property holds 0 to
				// 65535; a missing attribute throws.
				XAttribute attr = Attribute(XName.Get("number", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<UInt16>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("number", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
		}
		
		public ushort key
		{
			get
			{
				// Same ushort typing and missing-attribute rule as number.
				XAttribute attr = Attribute(XName.Get("key", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<UInt16>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
		}
		
		public string name
		{
			get
			{
				// String attribute; an absent name throws instead of returning null or empty.
				XAttribute attr = Attribute(XName.Get("name", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<String>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string function
		{
			get
			{
				// Same rule as name: a missing function attribute throws.
				XAttribute attr = Attribute(XName.Get("function", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<String>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("function", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("PortType", "http://butler.com/RealDeviceTemplate.xsd");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.TargetSchema;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	/// <summary>
	/// Container element holding a sequence of Port children, each wrapped as PortType, following
	/// the same list pattern as HumanType.
	/// </summary>
	public class PortsType : XTypedElement, IXMetaData
	{
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<PortType> PortField;
		
		/// <summary>
		/// Filled once by the static constructor and shared across instances.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator PortsType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<PortsType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// The dictionary and the content model are both built before the first instance exists.
		/// </summary>
		static PortsType()
		{
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
			new ContentModelEntity[] {
			new NamedContentModelEntity(XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"))});
		}
		
		public PortsType()
		{
		}
		
		public IList<PortType> Port
		{
			get
			{
				// The lazily built view is bound to this element and the Port name, so adding a
				// PortType through it adds a child here.
				if (PortField == null)
				{
					PortField = new XTypedList<PortType>(this, LinqToXsdTypeManager.Instance, XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"));
				}
				return PortField;
			}
			set
			{
				if (value == null)
				{
					// Only the cached field is cleared; the next get builds a fresh view over the
					// same element.
					PortField = null;
				}
				else
				{
					if (PortField == null)
					{
						// First assignment creates the bound list from the given items.
						PortField = (XTypedList<PortType>)XTypedList<PortType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"));
					}
					else
					{
						// An existing view has its contents replaced rather than being swapped for
						// a new object.
						XTypedServices.SetList<PortType>(PortField, value);
					}
				}
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("PortsType", "http://butler.com/RealDeviceTemplate.xsd");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.TargetSchema;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		static void BuildElementDictionary()
		{
			// Maps Port children to PortType for the type manager.
			localElementDictionary.Add(XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"), typeof(PortType));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	/// <summary>
	/// Leaf element holding key, connectioncode and access attributes, all required.
	/// </summary>
	public class RefPortType : XTypedElement, IXMetaData
	{
		public static explicit operator RefPortType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<RefPortType>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public RefPortType()
		{
		}
		
		public ushort key
		{
			get
			{
				// Unqualified xs:unsignedShort attribute, same typing as PortType.key; a missing
				// attribute throws.
				XAttribute attr = Attribute(XName.Get("key", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<UInt16>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
		}
		
		public string connectioncode
		{
			get
			{
				// String attribute; reading it when absent throws.
				XAttribute attr = Attribute(XName.Get("connectioncode", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<String>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("connectioncode", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string access
		{
			get
			{
				// String attribute, read and written like connectioncode.
				XAttribute attr = Attribute(XName.Get("access", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<String>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetAttribute(XName.Get("access", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Binds this class to the RefPortType complex type in the target namespace.
				return XName.Get("RefPortType", "http://butler.com/RealDeviceTemplate.xsd");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.TargetSchema;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement(this);
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Default content model, since this type declares attributes only.
			return ContentModelEntity.Default;
		}
	}
}
