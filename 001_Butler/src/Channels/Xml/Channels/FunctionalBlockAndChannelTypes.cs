/*
 * Typed LINQ to XSD wrappers over XElement trees for the Channels.xsd namespace. ChannelsType
 * holds a list of Channel elements. Each ChannelType requires Human, Help and FBList children plus
 * Name, ID and Classification attributes. FBList is an FBTypes, which holds FB elements whose
 * FBType carries only attributes; FunctionalBlocksType lists FunctionalBlock elements in the same
 * way. Each container class fills a static child-name-to-type dictionary and a sequence content
 * model in its static constructor, and the shared LinqToXsdTypeManager reads both through
 * IXMetaData to pick the wrapper class for each child it reads.
 */
using System.Xml;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using System.Diagnostics;

namespace Butler.Channels.Xml.Channels
{
    # region Complex Type Definitions


    # region Complex Type : FunctionalBlocksType

    /// <summary>
    /// Typed view of an element whose children are FunctionalBlock elements, each read as a
    /// FunctionalBlockType.
    /// </summary>
    public class FunctionalBlocksType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list view. The FunctionalBlock getter creates it lazily, and assigning null to
        /// that property only clears this cache, so the next get builds a fresh view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<FunctionalBlockType> FunctionalBlockField;

        /// <summary>
        /// Shared by all instances and filled once by the static constructor. Dictionary.Add throws
        /// on a duplicate key, so BuildElementDictionary must not be called a second time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static ContentModelEntity contentModel;

        /// <summary>
        /// The dictionary is built before the content model is set; both are ready before the first
        /// instance or cast is used.
        /// </summary>
        static FunctionalBlocksType()
        {
            BuildElementDictionary();
            // A sequence with one named entry: the only child this type expects is FunctionalBlock
            // in the Channels.xsd namespace.
            contentModel = new SequenceContentModelEntity(				new NamedContentModelEntity(XName.Get("FunctionalBlock", "http://butler.com/Channels.xsd")));;
        }

        /// <summary>
        /// Wraps an untyped XElement, for example one loaded with XElement.Load, so that its
        /// children can be read through the typed properties.
        /// </summary>
        public static explicit operator FunctionalBlocksType(XElement xe)
        {
            return (XTypedServices.ToXTypedElement<FunctionalBlocksType>(xe, LinqToXsdTypeManager.Instance));
        }
	public FunctionalBlocksType()
            : base() { }

	/// <summary>
	/// The list works on child elements of this element that are named FunctionalBlock in the
	/// Channels.xsd namespace, rather than holding a separate copy of them.
	/// </summary>
	public IList<FunctionalBlockType> FunctionalBlock
        {
            get
            {
                if (null == FunctionalBlockField)
                    FunctionalBlockField = new XTypedList<FunctionalBlockType>(this, LinqToXsdTypeManager.Instance, 					XName.Get("FunctionalBlock", "http://butler.com/Channels.xsd"));
				return FunctionalBlockField;
            }
            set 
            {
                // The setter has three cases. Null drops the cached view. With no view yet,
                // Initialize builds one bound to this element from value. Otherwise SetList
                // replaces the existing view's contents with value. For example, assigning a
                // two-item list takes the second path on a new object and the third after any
                // earlier get.
                if (null == value)
                        this.FunctionalBlockField = null;
				else if (null == FunctionalBlockField)
                        this.FunctionalBlockField = XTypedList<FunctionalBlockType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("FunctionalBlock", "http://butler.com/Channels.xsd"));
                else
                    XTypedServices.SetList(this.FunctionalBlockField, value);
					}
        }


        /// <summary>
        /// The type manager uses this map to turn a child named FunctionalBlock into a
        /// FunctionalBlockType instead of a plain XElement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {return localElementDictionary;}
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("FunctionalBlocksType", "http://butler.com/Channels.xsd");
            }
        }

        /// <summary>
        /// Marks the type as defined inside the schema's fragment rather than as a global element.
        /// </summary>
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
            get { return LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Delegates to XTypedServices so that the copy is a FunctionalBlocksType rather than a
        /// bare XTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Registers the single child name; the XName must match the one in the content model and
        /// the list property, or lookups by name will not line up.
        /// </summary>
        private static void BuildElementDictionary()
	{
					localElementDictionary.Add(XName.Get("FunctionalBlock", "http://butler.com/Channels.xsd"), typeof(FunctionalBlockType));
                }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    # endregion


    # region Complex Type : FBType

    /// <summary>
    /// Typed view of an element described only by attributes. It has no child elements, so it keeps
    /// no element dictionary and reports the default content model.
    /// </summary>
    public class FBType : XTypedElement, IXMetaData
    {
        public static explicit operator FBType(XElement xe)
        {
            return (XTypedServices.ToXTypedElement<FBType>(xe, LinqToXsdTypeManager.Instance));
        }
	public FBType()
            : base() { }

	/// <summary>
	/// Read from the unqualified attribute Index; every getter in this class throws
	/// LinqToXsdException when its attribute is absent, instead of returning a default.
	/// </summary>
	public int Index
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("Index", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					// The attribute text is parsed against xs:int, so Index="42" yields 42.
					return (XTypedServices.ParseValue<int>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype));
				}
            set 
            {
                // The setter writes the value through the same xs:int datatype, so the text stored
                // in the XML is in schema form.
                SetAttribute(XName.Get("Index", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
        }

	/// <summary>
	/// Parsed as xs:unsignedShort into a ushort, so it holds values from 0 to 65535 only.
	/// </summary>
	public ushort ID
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("ID", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<ushort>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("ID", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
        }

	/// <summary>
	/// DPName, DPAbbr and MainCC are plain xs:string attributes and come back as written; only a
	/// missing attribute raises an error.
	/// </summary>
	public string DPName
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("DPName", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("DPName", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
        }

	public string DPAbbr
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("DPAbbr", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("DPAbbr", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
        }

	public string MainCC
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("MainCC", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("MainCC", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
        }


        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("FBType", "http://butler.com/Channels.xsd");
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
            get { return LinqToXsdTypeManager.Instance; }
        }


        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Default model because the FB element carries only attributes and no ordered children.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
    # endregion


    # region Complex Type : FBTypes

    /// <summary>
    /// Container for FB children, each wrapped as FBType; ChannelType exposes it as FBList.
    /// </summary>
    public class FBTypes : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Lazily created list view, handled like FunctionalBlockField in FunctionalBlocksType.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<FBType> FBField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static ContentModelEntity contentModel;

        static FBTypes()
        {
            BuildElementDictionary();
            // One expected child, FB, in the Channels.xsd namespace; it must agree with the key
            // added in BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(				new NamedContentModelEntity(XName.Get("FB", "http://butler.com/Channels.xsd")));;
        }

        public static explicit operator FBTypes(XElement xe)
        {
            return (XTypedServices.ToXTypedElement<FBTypes>(xe, LinqToXsdTypeManager.Instance));
        }
	public FBTypes()
            : base() { }

	/// <summary>
	/// An empty FBList element gives an empty list rather than null, because the getter always
	/// creates the view.
	/// </summary>
	public IList<FBType> FB
        {
            get
            {
                if (null == FBField)
                    FBField = new XTypedList<FBType>(this, LinqToXsdTypeManager.Instance, 					XName.Get("FB", "http://butler.com/Channels.xsd"));
				return FBField;
            }
            set 
            {
                // As with FunctionalBlock: null clears the cache, the first assignment initializes
                // a bound list, and later assignments replace its contents.
                if (null == value)
                        this.FBField = null;
				else if (null == FBField)
                        this.FBField = XTypedList<FBType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("FB", "http://butler.com/Channels.xsd"));
                else
                    XTypedServices.SetList(this.FBField, value);
					}
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {return localElementDictionary;}
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("FBTypes", "http://butler.com/Channels.xsd");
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
            get { return LinqToXsdTypeManager.Instance; }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
	{
					localElementDictionary.Add(XName.Get("FB", "http://butler.com/Channels.xsd"), typeof(FBType));
                }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    # endregion


    # region Complex Type : ChannelType

    /// <summary>
    /// One channel element with three required child elements and three required attributes.
    /// </summary>
    public class ChannelType : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static ContentModelEntity contentModel;

        static ChannelType()
        {
            BuildElementDictionary();
            // The sequence fixes the child order as Human, then Help, then FBList, so writing them
            // through the setters keeps that schema order.
            contentModel = new SequenceContentModelEntity(				new NamedContentModelEntity(XName.Get("Human", "http://butler.com/Channels.xsd")),				new NamedContentModelEntity(XName.Get("Help", "http://butler.com/Channels.xsd")),				new NamedContentModelEntity(XName.Get("FBList", "http://butler.com/Channels.xsd")));;
        }

        public static explicit operator ChannelType(XElement xe)
        {
            return (XTypedServices.ToXTypedElement<ChannelType>(xe, LinqToXsdTypeManager.Instance));
        }
	public ChannelType()
            : base() { }

	/// <summary>
	/// GetElement looks up the child by qualified name. A missing child throws LinqToXsdException,
	/// and a present one is wrapped through HumanType's explicit conversion.
	/// </summary>
	public HumanType Human
        {
            get
            {
                XElement x = GetElement(XName.Get("Human", "http://butler.com/Channels.xsd"));
                if(x==null){throw new LinqToXsdException("Missing required Element");}
                return (HumanType)x;
            }
            set
            {
                // SetElement writes the typed value as the Human child, and the content model
                // above places it in sequence order.
                SetElement(XName.Get("Human", "http://butler.com/Channels.xsd"), value);
					}
        }

	public HelpType Help
        {
            get
            {
                XElement x = GetElement(XName.Get("Help", "http://butler.com/Channels.xsd"));
                if(x==null){throw new LinqToXsdException("Missing required Element");}
                return (HelpType)x;
            }
            set
            {
                SetElement(XName.Get("Help", "http://butler.com/Channels.xsd"), value);
					}
        }

	/// <summary>
	/// Returns the FB container. Read its FB list to reach the individual FBType entries.
	/// </summary>
	public FBTypes FBList
        {
            get
            {
                XElement x = GetElement(XName.Get("FBList", "http://butler.com/Channels.xsd"));
                if(x==null){throw new LinqToXsdException("Missing required Element");}
                return (FBTypes)x;
            }
            set
            {
                SetElement(XName.Get("FBList", "http://butler.com/Channels.xsd"), value);
					}
        }

	/// <summary>
	/// Name, ID and Classification are unqualified attributes with the same throw-on-missing
	/// getters as FBType.
	/// </summary>
	public string Name
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("Name", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("Name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
        }

	/// <summary>
	/// Separate from FBType.ID: this is the channel element's own ID attribute, also limited to 0
	/// to 65535.
	/// </summary>
	public ushort ID
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("ID", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<ushort>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("ID", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
			}
        }

	public string Classification
            {
                get
				{
					XAttribute x = (Attribute(XName.Get("Classification", "")));
					if(x==null){throw new LinqToXsdException("Missing required Attribute");}
					return (XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype));
				}
            set 
            {
                SetAttribute(XName.Get("Classification", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {return localElementDictionary;}
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ChannelType", "http://butler.com/Channels.xsd");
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
            get { return LinqToXsdTypeManager.Instance; }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
	{
					// Three entries, one per child in the content model, so the type manager wraps
					// each child as HumanType, HelpType or FBTypes.
					localElementDictionary.Add(XName.Get("Human", "http://butler.com/Channels.xsd"), typeof(HumanType));					localElementDictionary.Add(XName.Get("Help", "http://butler.com/Channels.xsd"), typeof(HelpType));					localElementDictionary.Add(XName.Get("FBList", "http://butler.com/Channels.xsd"), typeof(FBTypes));
                }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    # endregion


    # region Complex Type : ChannelsType

    /// <summary>
    /// Top-level list of channels; a typical path is ChannelsType.Channel, then
    /// ChannelType.FBList.FB, then the FBType attributes.
    /// </summary>
    public class ChannelsType : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<ChannelType> ChannelField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private static ContentModelEntity contentModel;

        static ChannelsType()
        {
            BuildElementDictionary();
            // One expected child, Channel, in the Channels.xsd namespace.
            contentModel = new SequenceContentModelEntity(				new NamedContentModelEntity(XName.Get("Channel", "http://butler.com/Channels.xsd")));;
        }

        public static explicit operator ChannelsType(XElement xe)
        {
            return (XTypedServices.ToXTypedElement<ChannelsType>(xe, LinqToXsdTypeManager.Instance));
        }
	public ChannelsType()
            : base() { }

	/// <summary>
	/// Each entry is a ChannelType view over a Channel child element; the list is created on first
	/// access and is never null from the getter.
	/// </summary>
	public IList<ChannelType> Channel
        {
            get
            {
                if (null == ChannelField)
                    ChannelField = new XTypedList<ChannelType>(this, LinqToXsdTypeManager.Instance, 					XName.Get("Channel", "http://butler.com/Channels.xsd"));
				return ChannelField;
            }
            set 
            {
                // As with the other list setters: null clears the cached view, the first
                // assignment initializes a bound list, and later assignments replace its contents.
                if (null == value)
                        this.ChannelField = null;
				else if (null == ChannelField)
                        this.ChannelField = XTypedList<ChannelType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Channel", "http://butler.com/Channels.xsd"));
                else
                    XTypedServices.SetList(this.ChannelField, value);
					}
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {return localElementDictionary;}
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ChannelsType", "http://butler.com/Channels.xsd");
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
            get { return LinqToXsdTypeManager.Instance; }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
	{
					localElementDictionary.Add(XName.Get("Channel", "http://butler.com/Channels.xsd"), typeof(ChannelType));
                }

        /// <summary>
        /// Returns the static sequence built in the static constructor, shared by every
        /// ChannelsType instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    # endregion

    # endregion


}
