/*
 * Typed wrappers over XML elements of a device template schema, built on LINQ to XSD, let callers
 * read and write the XML through properties. EasyChannelsType holds a list of Channel elements;
 * each EasyChannelType has a required Human element followed by a PortMapping element, plus name
 * and id attributes. A PortMapping holds a list of FB elements, and each FBType holds a list of
 * Port elements plus index, id, DPName and DPAbbr attributes. Every wrapper class keeps a static
 * child-name-to-type dictionary and a content model, filled once in its static constructor and
 * handed to the library through IXMetaData. The library's shared LinqToXsdTypeManager instance
 * turns child XElements into these typed objects.
 */
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using Microsoft.Xml.Schema.Linq;	
		
	/// <summary>
	/// Function block entry inside a PortMapping; its attributes are all required, and it holds
	/// zero or more Port children.
	/// </summary>
	public class FBType: XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<RefPortType> PortField;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		/// <summary>
		/// Wraps an existing XElement as an FBType through the shared type manager, so it can be
		/// read with the typed properties below.
		/// </summary>
		public static explicit operator FBType(XElement xe) 
		{
			return (FBType)XTypedServices.ToXTypedElement<FBType>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// The dictionary must be created before BuildElementDictionary adds to it; reversing these
		/// two steps would throw a NullReferenceException during type initialization.
		/// </summary>
		static FBType()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"))
	});
		}

		public FBType()
		{
		}

		public System.Collections.Generic.IList<RefPortType> Port
		{
			get
			{
				// Built lazily on first read, so an FBType whose Port list is never touched
				// allocates no list object.
				if ((((object)(this.PortField)) == null))
				{
					this.PortField = new XTypedList<RefPortType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"));
				}
				return this.PortField;
			}
			set
			{
				// A null assignment only drops the cached list field; the next read builds a fresh
				// list over the same parent element.
				if ((value == null))
				{
					this.PortField = null;
				}
				else
				{
					// The first non-null assignment builds the list from the given items via
					// Initialize; later ones replace the existing list's contents through SetList
					// instead of creating a new list.
					if ((((object)(this.PortField)) == null))
					{
						this.PortField = XTypedList<RefPortType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"));
					}
					else
					{
						XTypedServices.SetList<RefPortType>(this.PortField, value);
					}
				}
			}
		}
		public ushort index
		{
			get
			{
				XAttribute attr;
				// Attribute names use the empty namespace, unlike the child elements, which carry
				// the schema namespace.
				attr = this.Attribute(XName.Get("index", ""));
				// A missing required attribute throws LinqToXsdException rather than returning a
				// default, so reading index on an incomplete element fails at the read.
				if ((attr == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
				}
				// The text is read as xs:unsignedShort, so a valid value lies between 0 and 65535;
				// for example index="3" yields 3.
				return XTypedServices.ParseValue<ushort>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
			set
			{
				// Writes the value using the same unsignedShort datatype the getter parses with,
				// so a written value reads back unchanged.
				this.SetAttribute(XName.Get("index", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
		}
		public string id
		{
			get
			{
				XAttribute attr;
				attr = this.Attribute(XName.Get("id", ""));
				if ((attr == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
				}
				// id on FBType is a plain string, while EasyChannelType.id is an unsigned short.
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string DPName
		{
			get
			{
				XAttribute attr;
				attr = this.Attribute(XName.Get("DPName", ""));
				if ((attr == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("DPName", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public string DPAbbr
		{
			get
			{
				XAttribute attr;
				attr = this.Attribute(XName.Get("DPAbbr", ""));
				if ((attr == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("DPAbbr", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Returns the static dictionary, so every instance reports the same mapping.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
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
				// Qualified schema type name this class stands for.
				return XName.Get("FBType", "http://butler.com/RealDeviceTemplate.xsd");
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// Marks the type as coming from a schema fragment.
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
		/// Clones through the library helper, typed as FBType.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<FBType>(this);
		}

		private static void BuildElementDictionary()
		{
			// The element name here must match the one in the content model and in the Port
			// property; otherwise Port children would not map to RefPortType.
			localElementDictionary.Add(XName.Get("Port", "http://butler.com/RealDeviceTemplate.xsd"), typeof(RefPortType));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using Microsoft.Xml.Schema.Linq;	
		
	/// <summary>
	/// Container for the FB entries of a channel; its only content is a sequence of FB children,
	/// with no attributes.
	/// </summary>
	public class PortMappingType: XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<FBType> FBField;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		public static explicit operator PortMappingType(XElement xe) 
		{
			return (PortMappingType)XTypedServices.ToXTypedElement<PortMappingType>(xe, LinqToXsdTypeManager.Instance);
		}

		static PortMappingType()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("FB", "http://butler.com/RealDeviceTemplate.xsd"))
	});
		}

		public PortMappingType()
		{
		}

		/// <summary>
		/// The getter never returns null: it builds an empty list view when the field is unset.
		/// </summary>
		public System.Collections.Generic.IList<FBType> FB
		{
			get
			{
				if ((((object)(this.FBField)) == null))
				{
					this.FBField = new XTypedList<FBType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("FB", "http://butler.com/RealDeviceTemplate.xsd"));
				}
				return this.FBField;
			}
			set
			{
				// Assigning null clears only the cached field, not the FB elements in the XML.
				if ((value == null))
				{
					this.FBField = null;
				}
				else
				{
					if ((((object)(this.FBField)) == null))
					{
						this.FBField = XTypedList<FBType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("FB", "http://butler.com/RealDeviceTemplate.xsd"));
					}
					else
					{
						XTypedServices.SetList<FBType>(this.FBField, value);
					}
				}
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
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
				return XName.Get("PortMappingType", "http://butler.com/RealDeviceTemplate.xsd");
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
			return XTypedServices.CloneXTypedElement<PortMappingType>(this);
		}

		private static void BuildElementDictionary()
		{
			// FB children are read as FBType, tying PortMapping to the FB list type.
			localElementDictionary.Add(XName.Get("FB", "http://butler.com/RealDeviceTemplate.xsd"), typeof(FBType));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using Microsoft.Xml.Schema.Linq;	
		
	/// <summary>
	/// One channel: a required Human element, then a required PortMapping element, plus required
	/// name and id attributes.
	/// </summary>
	public class EasyChannelType: XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		public static explicit operator EasyChannelType(XElement xe) 
		{
			return (EasyChannelType)XTypedServices.ToXTypedElement<EasyChannelType>(xe, LinqToXsdTypeManager.Instance);
		}

		static EasyChannelType()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// Order matters in this sequence: Human is expected before PortMapping.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd")),
				new NamedContentModelEntity(XName.Get("PortMapping", "http://butler.com/RealDeviceTemplate.xsd"))
	});
		}

		public EasyChannelType()
		{
		}

		public HumanType Human
		{
			get
			{
				XElement xsdElement;
				// Returns the single Human child in the schema namespace, or null when absent.
				xsdElement = this.GetElement(XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd"));
				if ((xsdElement == null))
				{
					// A channel without Human throws instead of returning null, so callers get no
					// null from this property.
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
				}
				// Converted through HumanType's explicit XElement operator.
				return ((HumanType)(xsdElement));
			}
			set
			{
				// Replaces or adds the Human child through the library's SetElement.
				this.SetElement(XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd"), value);
			}
		}
		public PortMappingType PortMapping
		{
			get
			{
				XElement xsdElement;
				// Same lookup-then-throw pattern as Human, here for the PortMapping child.
				xsdElement = this.GetElement(XName.Get("PortMapping", "http://butler.com/RealDeviceTemplate.xsd"));
				if ((xsdElement == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
				}
				return ((PortMappingType)(xsdElement));
			}
			set
			{
				this.SetElement(XName.Get("PortMapping", "http://butler.com/RealDeviceTemplate.xsd"), value);
			}
		}
		/// <summary>
		/// Required name attribute read as xs:string; a missing attribute throws rather than
		/// yielding null.
		/// </summary>
		public string name
		{
			get
			{
				XAttribute attr;
				attr = this.Attribute(XName.Get("name", ""));
				if ((attr == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		public ushort id
		{
			get
			{
				XAttribute attr;
				attr = this.Attribute(XName.Get("id", ""));
				if ((attr == null))
				{
					throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
				}
				// Channel ids are unsigned shorts, e.g. id="12" parses to 12; text outside
				// 0..65535 cannot be represented.
				return XTypedServices.ParseValue<ushort>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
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
				return XName.Get("EasyChannelType", "http://butler.com/RealDeviceTemplate.xsd");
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
			return XTypedServices.CloneXTypedElement<EasyChannelType>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd"), typeof(HumanType));
			// Both required children are registered, so each maps to its own wrapper type when
			// read.
			localElementDictionary.Add(XName.Get("PortMapping", "http://butler.com/RealDeviceTemplate.xsd"), typeof(PortMappingType));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using Microsoft.Xml.Schema.Linq;	
		
	/// <summary>
	/// Collection of channels; its content is a sequence of Channel elements read as
	/// EasyChannelType.
	/// </summary>
	public class EasyChannelsType: XTypedElement, IXMetaData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<EasyChannelType> ChannelField;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		public static explicit operator EasyChannelsType(XElement xe) 
		{
			return (EasyChannelsType)XTypedServices.ToXTypedElement<EasyChannelsType>(xe, LinqToXsdTypeManager.Instance);
		}

		static EasyChannelsType()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Channel", "http://butler.com/RealDeviceTemplate.xsd"))
	});
		}

		public EasyChannelsType()
		{
		}

		public System.Collections.Generic.IList<EasyChannelType> Channel
		{
			get
			{
				// An empty channel collection still yields an empty list here, not null.
				if ((((object)(this.ChannelField)) == null))
				{
					this.ChannelField = new XTypedList<EasyChannelType>(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, XName.Get("Channel", "http://butler.com/RealDeviceTemplate.xsd"));
				}
				return this.ChannelField;
			}
			set
			{
				if ((value == null))
				{
					this.ChannelField = null;
				}
				else
				{
					// First assignment wraps the supplied items; later ones overwrite the existing
					// list's contents via SetList.
					if ((((object)(this.ChannelField)) == null))
					{
						this.ChannelField = XTypedList<EasyChannelType>.Initialize(((XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, XName.Get("Channel", "http://butler.com/RealDeviceTemplate.xsd"));
					}
					else
					{
						XTypedServices.SetList<EasyChannelType>(this.ChannelField, value);
					}
				}
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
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
				return XName.Get("EasyChannelsType", "http://butler.com/RealDeviceTemplate.xsd");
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
			return XTypedServices.CloneXTypedElement<EasyChannelsType>(this);
		}

		private static void BuildElementDictionary()
		{
			// Channel children map to EasyChannelType, linking the collection to the per-channel
			// wrapper.
			localElementDictionary.Add(XName.Get("Channel", "http://butler.com/RealDeviceTemplate.xsd"), typeof(EasyChannelType));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace Butler.Channels.Xml.RealDeviceTemplate
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using Microsoft.Xml.Schema.Linq;	
		
	/// <summary>
	/// Wrapper with no typed members: no children, attributes or element dictionary are declared,
	/// so its content is reachable only through the underlying XElement API.
	/// </summary>
	public class ParametersType: XTypedElement, IXMetaData
	{
		public static explicit operator ParametersType(XElement xe) 
		{
			return (ParametersType)XTypedServices.ToXTypedElement<ParametersType>(xe, LinqToXsdTypeManager.Instance);
		}

		public ParametersType()
		{
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("ParametersType", "http://butler.com/RealDeviceTemplate.xsd");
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
			return XTypedServices.CloneXTypedElement<ParametersType>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Uses the library's default content model, since the class declares no child
			// elements.
			return ContentModelEntity.Default;
		}
	}
}
