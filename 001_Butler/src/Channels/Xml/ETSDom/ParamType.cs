/*
 * Typed access to ETS parameter descriptions in the ETSDom.xsd namespace. ParamType wraps a
 * parameter element: it has an Enum list of ParameterEnumValueType children, string attributes, a
 * decimal basetype, and two attributes that are read without a presence check.
 * ParameterEnumValueType wraps one enumeration choice, with string key, text and display value and
 * long display order and real value. Attribute getters look up unqualified names, throw
 * LinqToXsdException when a required attribute is absent, and parse the text with the matching
 * built-in XML Schema type. ParamType's static constructor must create its element map before
 * filling it, then builds the one-entry sequence content model that its metadata returns.
 */
using System ;
using System.Collections ;
using System.Collections.Generic ;
using System.Diagnostics ;
using System.Xml ;
using System.Xml.Linq ;
using System.Xml.Schema ;
using System.Xml.Serialization ;
using Microsoft.Xml.Schema.Linq ;
namespace Butler.Channels.Xml.ETSDom
{
	#region Element and complex type declarations 

	#region PARAMETERENUMVALUETYPE 
	/// <summary>
	/// One enumeration choice of a parameter. It has attributes only, so it registers no child
	/// elements and uses the default content model.
	/// </summary>
	public class ParameterEnumValueType : XTypedElement, IXMetaData
	{
		public static explicit operator ParameterEnumValueType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<ParameterEnumValueType>(xe, LinqToXsdTypeManager.Instance);
		}
		public ParameterEnumValueType() {}
		public string key
		{
			get
			{
				// Every getter in this class follows this pattern: look up the unqualified
				// attribute, throw LinqToXsdException if it is absent, and otherwise parse the
				// text with a built-in datatype.
				var attr = this.Attribute(XName.Get("key", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string text
		{
			get
			{
				var attr = this.Attribute(XName.Get("text", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("text", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string displayvalue
		{
			get
			{
				var attr = this.Attribute(XName.Get("displayvalue", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("displayvalue", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public long displayorder
		{
			get
			{
				var attr = this.Attribute(XName.Get("displayorder", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				// Parsed as xs:long, so attribute text "3" reads as 3L.
				return XTypedServices.ParseValue<long>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
			}
			set
			{
				// Writes with the same xs:long datatype the getter parses with.
				this.SetAttribute(XName.Get("displayorder", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
			}
		}
		public long realvalue
		{
			get
			{
				var attr = this.Attribute(XName.Get("realvalue", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<long>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("realvalue", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("ParameterEnumValueType", "http://butler.com/ETSDom.xsd");
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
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
	#endregion // PARAMETERENUMVALUETYPE
	#region PARAMTYPE 
	public class ParamType : XTypedElement, IXMetaData
	{
		public static explicit operator ParamType(XElement xe)
		{
			return XTypedServices.ToXTypedElement<ParamType>(xe, LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Cached list over the Enum children, created on the first read of the Enum property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<ParameterEnumValueType> EnumField;
		static ParamType()
		{
			// The dictionary must exist before BuildElementDictionary runs, because that helper
			// only adds to it; swapping these two lines would throw NullReferenceException.
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			// The sequence has one named entry, Enum, so Enum elements are the only typed children
			// this content model describes.
			var i0 = new NamedContentModelEntity(XName.Get("Enum", "http://butler.com/ETSDom.xsd")); 
			contentModel = new SequenceContentModelEntity(i0);
		}
		public ParamType() {}
		public IList<ParameterEnumValueType> Enum
		{
			get
			{
				// Lazy creation binds the list to this element and the namespaced Enum name; later
				// reads reuse the same list.
				if (this.EnumField == null)
				{
					this.EnumField = new XTypedList<ParameterEnumValueType>(this, LinqToXsdTypeManager.Instance, XName.Get("Enum", "http://butler.com/ETSDom.xsd"));
				}
				return this.EnumField;
			}
			set
			{
				// A null value drops only the cached list. The first non-null value initializes a
				// new list from its items, and later ones replace the existing list's contents
				// through SetList.
				if (null == value) {
					this.EnumField = null;	
				}
				else if (this.EnumField == null) {
					this.EnumField = XTypedList<ParameterEnumValueType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Enum", "http://butler.com/ETSDom.xsd"));
				}
				else {
					XTypedServices.SetList(this.EnumField, value);
				}
			}
		}
		public string key
		{
			get
			{
				var attr = this.Attribute(XName.Get("key", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public decimal basetype
		{
			get
			{
				var attr = this.Attribute(XName.Get("basetype", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				// Parsed as xs:integer, whose .NET value type is decimal because xs:integer has no
				// fixed range; attribute text "5" reads as 5m.
				return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
			set
			{
				// Writes with the same xs:integer datatype, so the decimal value is expected to
				// hold a whole number.
				this.SetAttribute(XName.Get("basetype", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
		}
		public string name
		{
			get
			{
				var attr = this.Attribute(XName.Get("name", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string text
		{
			get
			{
				var attr = this.Attribute(XName.Get("text", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("text", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string maximumvalue
		{
			get
			{
				var attr = this.Attribute(XName.Get("maximumvalue", ""));
				// Unlike the required attributes, there is no missing-attribute check here: the
				// lookup result goes straight to ParseValue.
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("maximumvalue", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string minimumvalue
		{
			get
			{
				var attr = this.Attribute(XName.Get("minimumvalue", ""));
				// Read like maximumvalue, without the missing-attribute check.
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("minimumvalue", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string basetypestring
		{
			get
			{
				var attr = this.Attribute(XName.Get("basetypestring", ""));
				// basetypestring, highaccess and lowaccess are all required and throw
				// LinqToXsdException when absent.
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("basetypestring", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string highaccess
		{
			get
			{
				var attr = this.Attribute(XName.Get("highaccess", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("highaccess", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string lowaccess
		{
			get
			{
				var attr = this.Attribute(XName.Get("lowaccess", ""));
				if (attr == null)
				{
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("lowaccess", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
				return XName.Get("ParamType", "http://butler.com/ETSDom.xsd");
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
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
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, System.Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		/// <summary>
		/// Adds the single local element, Enum, mapped to ParameterEnumValueType. Dictionary.Add
		/// rejects a repeated key, so this must run only once, from the static constructor, after
		/// the dictionary has been created.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Enum", "http://butler.com/ETSDom.xsd"), typeof (ParameterEnumValueType));
		}
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	#endregion // PARAMTYPE
	#endregion Element and Complex Type declarations
}
