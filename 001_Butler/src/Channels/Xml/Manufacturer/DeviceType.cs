/*
 * Gives typed read and write access to a device element of the manufacturer XML schema, built on
 * LINQ to XSD. Each attribute property reads or writes the attribute directly on the underlying
 * element. Getters throw when the attribute is absent and otherwise parse its text with a built-in
 * XSD datatype; setters write through the same datatype. Repeated CatalogEntry children are
 * reached through a typed list that is created on first use and then cached. The static
 * constructor fills the child-name-to-type map and the content model once, and the IXMetaData
 * members hand both to the library so it can wrap children as typed objects and order inserted
 * elements.
 */
namespace Butler.Channels.Xml.Manufacturer
{
    using System.Xml.Linq;
    using System.Collections.Generic;    
    using Xlinq = Microsoft.Xml.Schema.Linq;
    using System;
    using System.Collections;
    using System.Xml.Schema;
    
    
    /// <summary>
    /// Works on the XElement held by its XTypedElement base. IXMetaData is how the library asks
    /// this type for its schema name, child map, content model and type manager.
    /// </summary>
    public class DeviceType : Xlinq.XTypedElement, Xlinq.IXMetaData
    {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xlinq.XTypedList<CatalogEntryType> CatalogEntryField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xlinq.ContentModelEntity contentModel;

        /// <summary>
        /// A cast such as (DeviceType)xe passes the element and this schema's type manager to the
        /// library, which returns a DeviceType over that element. The same manager later resolves
        /// nested CatalogEntry children.
        /// </summary>
        public static explicit operator DeviceType(XElement xe)
        {
            return Xlinq.XTypedServices.ToXTypedElement<DeviceType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// A new instance has none of the required attributes, so every attribute getter throws
        /// until its setter has been called.
        /// </summary>
        public DeviceType()
        {
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> Xlinq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static map, so all instances report the same child types.
                return localElementDictionary;
            }
        }
        
        public IList<CatalogEntryType> CatalogEntry
        {
            get
            {
                // The first access builds a list bound to this element and the namespaced
                // CatalogEntry name. Later calls return that same wrapper, so items added or
                // removed through it act on this element's children.
                if ((this.CatalogEntryField == null))
                {
                    this.CatalogEntryField = new Xlinq.XTypedList<CatalogEntryType>(this, LinqToXsdTypeManager.Instance, XName.Get("CatalogEntry", "http://butler.com/Manufacturer.xsd"));
                }
                return this.CatalogEntryField;
            }
            set
            {
                // Null only drops the cached wrapper. The next get builds a fresh one over the
                // same element.
                if ((value == null))
                {
                    this.CatalogEntryField = null;
                }
                else
                {
                    if ((this.CatalogEntryField == null))
                    {
                        // With no wrapper cached yet, Initialize builds one that is bound to this
                        // element and loaded from the given items.
                        this.CatalogEntryField = Xlinq.XTypedList<CatalogEntryType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CatalogEntry", "http://butler.com/Manufacturer.xsd"));
                    }
                    else
                    {
                        // With a wrapper already cached, its contents are replaced by the given
                        // items and the wrapper object itself is kept.
                        Xlinq.XTypedServices.SetList(this.CatalogEntryField, value);
                    }
                }
            }
        }
        
        public string key
        {
            get
            {
                // Attributes are looked up with an empty namespace, while child elements use the
                // schema namespace. A namespaced attribute of the same local name is not found
                // here.
                XAttribute att = Attribute(XName.Get("key", ""));
                if ((att == null))
                {
                    // A required attribute that is missing raises LinqToXsdException instead of
                    // returning null. Callers reading incomplete documents must check for the
                    // attribute or catch the exception.
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Parses with the XSD string datatype and returns the result as a string.
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string butlerkey
        {
            get
            {
                // Follows the same missing-attribute rule as the other properties.
                XAttribute att = Attribute(XName.Get("butlerkey", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Unlike the other string attributes, this one reads through the XSD token
                // datatype instead of string.
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set
            {
                // Writes through the token datatype as well, so reads and writes use the same
                // type.
                SetAttribute(XName.Get("butlerkey", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
        }
        
        public string name
        {
            get
            {
                XAttribute att = Attribute(XName.Get("name", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string symbol
        {
            get
            {
                XAttribute att = Attribute(XName.Get("symbol", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("symbol", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same required-string pattern as key, name and symbol, each on its own unqualified
        /// attribute.
        /// </summary>
        public string sn
        {
            get
            {
                XAttribute att = Attribute(XName.Get("sn", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<string>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("sn", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public long versionnumber
        {
            get
            {
                XAttribute att = Attribute(XName.Get("versionnumber", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Parses as xs:long, so text "7" reads as 7L. Text that is not a valid xs:long,
                // such as "1.5", does not yield a value.
                return Xlinq.XTypedServices.ParseValue<long>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
            }
            set
            {
                // Writes through the same xs:long datatype the getter parses with.
                SetAttribute(XName.Get("versionnumber", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
            }
        }
        
        /// <summary>
        /// This and each boolean flag below follow one pattern: a required unqualified attribute
        /// parsed as xs:boolean.
        /// </summary>
        public bool hasappprogram
        {
            get
            {
                XAttribute att = Attribute(XName.Get("hasappprogram", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // xs:boolean accepts "true", "false", "1" and "0", so an attribute written as "1"
                // reads as true.
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("hasappprogram", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool hasindividualaddress
        {
            get
            {
                XAttribute att = Attribute(XName.Get("hasindividualaddress", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("hasindividualaddress", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool haspeiprogramm
        {
            get
            {
                XAttribute att = Attribute(XName.Get("haspeiprogramm", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("haspeiprogramm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool isaccessory
        {
            get
            {
                XAttribute att = Attribute(XName.Get("isaccessory", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("isaccessory", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool iscable
        {
            get
            {
                XAttribute att = Attribute(XName.Get("iscable", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("iscable", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool ischoke
        {
            get
            {
                XAttribute att = Attribute(XName.Get("ischoke", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("ischoke", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool iscoupler
        {
            get
            {
                // Same flag pattern; an absent attribute throws rather than reading as false.
                XAttribute att = Attribute(XName.Get("iscoupler", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("iscoupler", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool isplrepeater
        {
            get
            {
                XAttribute att = Attribute(XName.Get("isplrepeater", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("isplrepeater", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool isplsignalfilter
        {
            get
            {
                XAttribute att = Attribute(XName.Get("isplsignalfilter", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("isplsignalfilter", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool ispowersupply
        {
            get
            {
                XAttribute att = Attribute(XName.Get("ispowersupply", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("ispowersupply", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool isregistered
        {
            get
            {
                XAttribute att = Attribute(XName.Get("isregistered", ""));
                if ((att == null))
                {
                    throw new Xlinq.LinqToXsdException("Missing required Attribute");
                }
                // Same flag pattern as the other booleans.
                return Xlinq.XTypedServices.ParseValue<bool>(att, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("isregistered", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName Xlinq.IXMetaData.SchemaName
        {
            get
            {
                // Names this schema type, qualified by the schema namespace, as the identity the
                // library reports for DeviceType.
                return XName.Get("DeviceType", "http://butler.com/Manufacturer.xsd");
            }
        }

        Xlinq.ContentModelEntity Xlinq.IXMetaData.GetContentModel()
        {
            // Returns the shared sequence model built in the static constructor. The library
            // consults it to place new child elements in schema order.
            return contentModel;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xlinq.SchemaOrigin Xlinq.IXMetaData.TypeOrigin
        {
            // Reports the type as coming from a schema fragment.
            get { return Xlinq.SchemaOrigin.Fragment; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xlinq.ILinqToXsdTypeManager Xlinq.IXMetaData.TypeManager
        {
            // Uses the same manager singleton as the cast and the list wrappers, so all typed
            // wrappers resolve through one registry.
            get { return LinqToXsdTypeManager.Instance; }
        }

        public override Xlinq.XTypedElement Clone()
        {
            // Lets the library make the copy, returning it typed as a DeviceType.
            return Xlinq.XTypedServices.CloneXTypedElement<DeviceType>(this); ;
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so this must run only
            // once. It is called only from the static constructor.
            localElementDictionary.Add(XName.Get("CatalogEntry", "http://butler.com/Manufacturer.xsd"), typeof(CatalogEntryType));
        }

        static DeviceType()
        {
            // Runs once, before the first instance is created or any static member is used. The
            // map and the model are therefore ready before any IXMetaData call.
            BuildElementDictionary();
            // The sequence has a single named particle, CatalogEntry, which is the only child this
            // type's model knows.
            contentModel = new Xlinq.SequenceContentModelEntity(new Xlinq.ContentModelEntity[] {
                            new Xlinq.NamedContentModelEntity(XName.Get("CatalogEntry", "http://butler.com/Manufacturer.xsd"))});
        }
    }
}
