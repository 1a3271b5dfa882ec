/*
 * Wraps an XML element that needs one Setups child element and two plain-string attributes, key
 * and name, as a typed object over LINQ to XSD. Each property getter reads straight from the
 * underlying element on every call, and a missing required part throws LinqToXsdException instead
 * of returning null. Each static constructor fills a per-type dictionary that maps child element
 * names to CLR types. The type manager reads that dictionary, with the schema name and content
 * model, through the explicit IXMetaData members when it wraps child elements. The nested
 * SetupsLocalType exposes its repeated Setup children as a list that is created lazily and tied to
 * that element.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xml.Schema.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Schema;

namespace Butler.Channels.Xml.ChannelEvaluation
{
    public class ApplicationType : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Lets callers cast a plain XElement to this type by passing it to the library's shared
        /// type manager for conversion.
        /// </summary>
        public static explicit operator ApplicationType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<ApplicationType>(xe, (ILinqToXsdTypeManager) LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before the type is first used; the dictionary must be created before
        /// BuildElementDictionary adds to it, or Add would hit a null reference.
        /// </summary>
        static ApplicationType()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public ApplicationType()
        {

        }

        public ApplicationType.SetupsLocalType Setups
        {
            get
            {
                // The lookup uses the schema namespace, so a Setups element in no namespace or
                // another namespace is not found and the getter throws.
                XElement xelement = base.GetElement(XName.Get("Setups", "http://butler.com/ChannelEvaluation.xsd"));
                if (xelement == null)
                    throw new LinqToXsdException("Missing required Element");
                else
                    return (ApplicationType.SetupsLocalType) xelement;
            }
            set
            {
                base.SetElement(XName.Get("Setups", "http://butler.com/ChannelEvaluation.xsd"), (XTypedElement) value);
            }
        }

        public string key
        {
            get
            {
                // The attribute name has an empty namespace, so only unqualified key attributes
                // match.
                XAttribute xattribute = base.Attribute(XName.Get("key", ""));
                if (xattribute == null)
                    throw new LinqToXsdException("Missing required Attribute");
                else
                    return XTypedServices.ParseValue<string>(xattribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("key", ""), (object) value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string name
        {
            get
            {
                XAttribute xattribute = base.Attribute(XName.Get("name", ""));
                if (xattribute == null)
                    throw new LinqToXsdException("Missing required Attribute");
                else
                    return XTypedServices.ParseValue<string>(xattribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetAttribute(XName.Get("name", ""), (object) value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// These explicit interface members are hidden from the public API and read only through
        /// IXMetaData by the type manager.
        /// </summary>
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
                return XName.Get("ApplicationType", "http://butler.com/ChannelEvaluation.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks the type as coming from a schema fragment.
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
        
        /// <summary>
        /// Clones through the library helper and returns a new typed wrapper of the same type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<ApplicationType>(this);
        }

        private static void BuildElementDictionary()
        {
            // Holds one entry; a second Add with the same name would throw ArgumentException, so
            // each child name may appear once.
            localElementDictionary.Add(XName.Get("Setups", "http://butler.com/ChannelEvaluation.xsd"), typeof (ApplicationType.SetupsLocalType));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the library default rather than a declared sequence, unlike the nested type.
            return ContentModelEntity.Default;
        }

        public class SetupsLocalType : XTypedElement, IXMetaData
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<SetupType> SetupField;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            public static explicit operator ApplicationType.SetupsLocalType(XElement xe)
            {
                return XTypedServices.ToXTypedElement<ApplicationType.SetupsLocalType>(xe, (ILinqToXsdTypeManager) LinqToXsdTypeManager.Instance);
            }
            static SetupsLocalType()
            {
                localElementDictionary = new Dictionary<XName, Type>();
                BuildElementDictionary();
                // Declares an ordered sequence with a single named entry, Setup, which the library
                // uses for element placement and order.
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[1] { (ContentModelEntity) new NamedContentModelEntity(XName.Get("Setup", "http://butler.com/ChannelEvaluation.xsd")) });

            }

            public SetupsLocalType()
            {

            }

            public System.Collections.Generic.IList<SetupType> Setup
            {
                get
                {
                    // Lazy creation means a Setups element with no Setup children yields an empty
                    // list, never null.
                    if (this.SetupField == null)
                        this.SetupField = new XTypedList<SetupType>((XTypedElement) this, (ILinqToXsdTypeManager) LinqToXsdTypeManager.Instance, XName.Get("Setup", "http://butler.com/ChannelEvaluation.xsd"));
                    return (IList<SetupType>) this.SetupField;
                }
                set
                {
                    if (value == null)
                    {
                        // Assigning null only resets the cached field; the next get builds a new
                        // list bound to this element.
                        this.SetupField = (XTypedList<SetupType>)null;
                    }
                    else
                    {
                        // On the first assignment the list is built from the given items. Later
                        // assignments copy the items into the existing list through SetList, so a
                        // list reference handed out earlier stays the same object.
                        if (this.SetupField == null)
                            this.SetupField = XTypedList<SetupType>.Initialize((XTypedElement)this, (ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance, (IEnumerable<SetupType>)value, XName.Get("Setup", "http://butler.com/ChannelEvaluation.xsd"));
                        else
                            XTypedServices.SetList<SetupType>((IList<SetupType>)this.SetupField, (IEnumerable<SetupType>)value);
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
                    return XName.Get("Setups", "http://butler.com/ChannelEvaluation.xsd");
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
                return XTypedServices.CloneXTypedElement<ApplicationType.SetupsLocalType>(this);
            }

            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(
                    XName.Get("Setup", "http://butler.com/ChannelEvaluation.xsd"), 
                    typeof(SetupType)
                );
            }

            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
    }
}
