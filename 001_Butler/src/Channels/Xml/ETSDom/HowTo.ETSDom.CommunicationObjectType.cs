/*
 * Wraps an XML element of the schema type CommunicationObjectType in a typed LINQ to XSD object
 * whose properties read and write the element's attributes. Each getter looks up an unqualified
 * attribute, throws LinqToXsdException when a required one is absent, and converts its text
 * through the matching XSD built-in datatype; each setter writes through the same datatype.
 * Existing elements are wrapped with the explicit cast, and the IXMetaData members give the LINQ
 * to XSD runtime the schema name, origin and type manager it uses to map elements to this class.
 * The only optional attribute is visible; the content model declares no child elements.
 */
using System.Xml.Linq;
using System.Xml.Schema;

using Microsoft.Xml.Schema.Linq;


namespace Butler.Channels.Xml.ETSDom
{
    using global::System.Linq;
    using global::System.Xml.XPath;
    using global::System.Diagnostics;
    using global::System.Collections.Generic;
    
    
    /// <summary>
    /// Holds no state of its own; every property reads or writes the underlying XElement, so
    /// changes show up immediately in the XML tree.
    /// </summary>
    public  class CommunicationObjectType : XTypedElement, IXMetaData
    {
        
        #region Explicit Cast Operator
        /// <summary>
        /// Wraps an existing XElement as this type, resolving it through the shared type manager so
        /// it maps to the same schema type reported by IXMetaData.
        /// </summary>
        public static explicit operator CommunicationObjectType(XElement xe) 
        {
            // The type manager passed here must be the same one returned by
            // IXMetaData.TypeManager, or typed lookups on this element can resolve to a different
            // mapping.
            return XTypedServices.ToXTypedElement<CommunicationObjectType>(xe, LinqToXsdTypeManager.Instance);
        }
        #endregion
        
        #region Constructor
        public CommunicationObjectType()
        {}
        #endregion
        
        
        #region Attribute Properties
        /// <summary>
        /// Required attribute. XName.Get with an empty namespace matches only an unqualified key
        /// attribute, so a key attribute in the schema's target namespace is not found and the
        /// getter throws.
        /// </summary>
        public string key 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("key", @""));
                // A missing required attribute is reported by throwing instead of returning a
                // default, so callers can tell an absent attribute from an empty string.
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("key", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        
        /// <summary>
        /// Typed as decimal because xs:integer is unbounded; for example, the text "42" parses to
        /// 42m, and values beyond the range of long still fit.
        /// </summary>
        public decimal number 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("number", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("number", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        
        
        /// <summary>
        /// Maps to xs:long, whose range matches the C# long exactly, so unlike number no decimal is
        /// needed.
        /// </summary>
        public long uniquenumber 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("uniquenumber", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<long>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("uniquenumber", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long).Datatype);
            }
        }
        
        
        public string name 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("name", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("name", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        
        public string function 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("function", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("function", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        
        /// <summary>
        /// Parsed as xs:string, so the attribute text comes back as stored; an empty attribute
        /// yields an empty string, not an exception.
        /// </summary>
        public string text 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("text", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("text", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        
        public string parentparametervalue 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("parentparametervalue", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("parentparametervalue", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        
        /// <summary>
        /// Same xs:integer to decimal mapping as number; callers needing an int or long must
        /// convert and check the range themselves.
        /// </summary>
        public decimal datatypelength 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("datatypelength", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("datatypelength", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        
        
        /// <summary>
        /// Parsed as xs:boolean, which accepts "true", "false", "1" and "0"; any other text fails
        /// in the parse instead of returning false.
        /// </summary>
        public bool read 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("read", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<bool>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("read", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        
        /// <summary>
        /// Same required xs:boolean handling as read: a missing attribute throws.
        /// </summary>
        public bool write 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("write", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<bool>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("write", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        
        public bool communication 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("communication", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<bool>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("communication", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        
        public bool transmission 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("transmission", @""));
                if (attr == null) { throw new LinqToXsdException("Missing required Attribute"); } 
                return XTypedServices.ParseValue<bool>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("transmission", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        
        /// <summary>
        /// The one optional attribute: when it is absent the getter returns null instead of
        /// throwing, so callers can tell "not specified" from an explicit false.
        /// </summary>
        public bool? visible 
        {
            get 
            { 
                XAttribute attr = this.Attribute(XName.Get("visible", @""));
                // default(bool?) is null, which keeps an absent attribute apart from a parsed
                // false.
                if (attr == null) { return default(bool?); } 
                return XTypedServices.ParseValue<bool>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set 
            { 
                this.SetAttribute(XName.Get("visible", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        #endregion
        
        #region IXMetaData Members
        /// <summary>
        /// Qualified schema type name the LINQ to XSD runtime uses to match elements to this class;
        /// hidden from the debugger so only the attribute properties show.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("CommunicationObjectType", @"http://butler.com/ETSDom.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema fragment, not a full loaded schema set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get 
            {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same singleton the explicit cast uses, so typed conversions of this element
        /// are consistent across the API.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion

        /// <summary>
        /// Makes a copy typed as CommunicationObjectType rather than as the base XTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<CommunicationObjectType>(this);
        }
        
        #region IXMetaData Members
        /// <summary>
        /// The default content model fits because the type declares only attributes, with no
        /// ordered child elements for the runtime to track.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
        #endregion
    
}
}
