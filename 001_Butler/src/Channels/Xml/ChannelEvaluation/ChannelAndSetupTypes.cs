/*
 * Wraps XML elements as typed objects over three levels: a setup element holds a list of channel
 * elements named "Channel", and each channel holds a list of "co" elements that carry only
 * attributes. Typed properties read from and write to the underlying XElement on each call, with
 * no separate copy of the values. Attribute getters parse the raw text with a built-in XML Schema
 * datatype and throw when the attribute is absent. Each class registers its child element names
 * and content model in its static constructor, which runs before the shared type manager can ask
 * for them.
 */
#pragma warning disable 1591

namespace Butler.Channels.Xml.ChannelEvaluation {
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    ///An object representation of the 'CommunicationObjectType' element.
    ///</summary>
    public class CommunicationObjectType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Turns an XElement into a CommunicationObjectType through the shared type manager, so
        /// existing XML can be read through the typed properties below.
        /// </summary>
        public static explicit operator CommunicationObjectType(XElement xe) {
            return XTypedServices.ToXTypedElement<CommunicationObjectType>(xe,LinqToXsdTypeManager.Instance);
        }

        public CommunicationObjectType() {
        }
        
        /// <summary>
        /// Attribute names use the empty namespace, so they match unqualified attributes, while
        /// child elements elsewhere in this file live in the ChannelEvaluation namespace. Reading
        /// throws LinqToXsdException if the attribute is missing, so callers should check with
        /// Attribute() first when the attribute may be absent.
        /// </summary>
        public string key {
            get {
                XAttribute attr = Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // Parsing goes through the xs:string datatype, so the attribute text comes back as
                // it is stored.
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The C# type is decimal, but values are parsed and written as xs:integer, which has no
        /// fixed size, so a large value such as 99999999999 still fits. Fractional text is not a
        /// valid xs:integer.
        /// </summary>
        public decimal number {
            get {
                XAttribute attr = Attribute(XName.Get("number", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // For example, number="42" parses to 42m here.
                return XTypedServices.ParseValue<decimal>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set {
                SetAttribute(XName.Get("number", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        public string name {
            get {
                XAttribute attr = Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string function {
            get {
                XAttribute attr = Attribute(XName.Get("function", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("function", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string easydpabbr {
            get {
                XAttribute attr = Attribute(XName.Get("easydpabbr", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("easydpabbr", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Handled the same way as number: stored as an xs:integer and exposed as decimal.
        /// </summary>
        public decimal datatypelength {
            get {
                XAttribute attr = Attribute(XName.Get("datatypelength", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set {
                SetAttribute(XName.Get("datatypelength", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        public string dpid {
            get {
                XAttribute attr = Attribute(XName.Get("dpid", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("dpid", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed as xs:boolean, so the XML text may be "true", "false", "1" or "0". All four
        /// boolean properties in this class follow the same rule and also throw when the attribute
        /// is missing.
        /// </summary>
        public bool read {
            get {
                XAttribute attr = Attribute(XName.Get("read", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<bool>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetAttribute(XName.Get("read", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool write {
            get {
                XAttribute attr = Attribute(XName.Get("write", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<bool>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetAttribute(XName.Get("write", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool communication {
            get {
                XAttribute attr = Attribute(XName.Get("communication", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<bool>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetAttribute(XName.Get("communication", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool transmission {
            get {
                XAttribute attr = Attribute(XName.Get("transmission", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<bool>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetAttribute(XName.Get("transmission", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Gives the qualified schema type name that the type manager uses to identify this class;
        /// the namespace must match the one used for the child element names in this file.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("CommunicationObjectType", "http://butler.com/ChannelEvaluation.xsd");
            }
        }
        
        /// <summary>
        /// Marks this type as coming from a schema fragment, not from a whole schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Points every instance to the same type manager singleton that the conversion operators
        /// and lists use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies through XTypedServices and returns the copy as the base type, so callers must
        /// cast it back to CommunicationObjectType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<CommunicationObjectType>(this);
        }

        /// <summary>
        /// Returns the default model because this element declares no child elements, only
        /// attributes. Unlike the other two classes, it also has no local element dictionary.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///An object representation of the 'ChannelType' element.
    ///</summary>
    public class ChannelType : XTypedElement, IXMetaData {
        
        /// <summary>
        ///A Strongly Typed LocalName that maps to 'co'.
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<CommunicationObjectType> coField;
        
        /// <summary>
        /// Wraps an existing channel element. Its "co" children can then be read through the co
        /// list.
        /// </summary>
        public static explicit operator ChannelType(XElement xe) {
            return XTypedServices.ToXTypedElement<ChannelType>(xe,LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The list is a live view over the "co" child elements of this element, not a separate
        /// collection. It is created on first access, so a fresh channel returns an empty list, not
        /// null.
        /// </summary>
        public System.Collections.Generic.IList<CommunicationObjectType> co {
            get {
                if ((this.coField == null)) {
                    this.coField = new XTypedList<CommunicationObjectType>(this, LinqToXsdTypeManager.Instance, XName.Get("co", "http://butler.com/ChannelEvaluation.xsd"));
                }
                return this.coField;
            }
            // Assigning a list replaces the current "co" children with the given items. When no
            // view exists yet, the list is built from the given items through Initialize;
            // otherwise SetList replaces the contents of the existing view.
            set {
                // Assigning null only drops the cached view. The next get builds a new view over
                // whatever "co" children the element still has.
                if ((value == null)) {
                    this.coField = null;
                }
                else {
                    if ((this.coField == null)) {
                        this.coField = XTypedList<CommunicationObjectType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("co", "http://butler.com/ChannelEvaluation.xsd"));
                    }
                    else {
                        XTypedServices.SetList<CommunicationObjectType>(this.coField, value);
                    }
                }
            }
        }
        
        public ChannelType() {
        }
        
        /// <summary>
        /// Required attribute: reading it throws when name is absent, the same as in the other
        /// classes.
        /// </summary>
        public string name {
            get {
                XAttribute attr = Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the static name-to-type map so the type manager knows that a "co" child should
        /// be wrapped as CommunicationObjectType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema type name is in the same namespace as the "co" child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ChannelType", "http://butler.com/ChannelEvaluation.xsd");
            }
        }
        
        /// <summary>
        ///A Static Dictionary that maps LocalNames to the element Types.
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies through XTypedServices and returns the copy as the base type, so callers must
        /// cast it back to ChannelType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ChannelType>(this);
        }

        /// <summary>
        /// Fills the map with the single child element this type allows. It must run after the
        /// dictionary is created, because Add on a null field would throw.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("co", "http://butler.com/ChannelEvaluation.xsd"), typeof(CommunicationObjectType));
        }

        /// <summary>
        /// Shared by all instances and set once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// The order matters: the dictionary is created, then filled, then the content model is
        /// built, so the map is complete before any instance or the type manager reads it.
        /// </summary>
        static ChannelType()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The content model is a sequence holding the named "co" element, and it must match
            // the name registered in the dictionary above.
            contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("co", "http://butler.com/ChannelEvaluation.xsd")));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    ///An object representation of the 'SetupType' element.
    ///</summary>
    public class SetupType : XTypedElement, IXMetaData {
        
        /// <summary>
        ///A Strongly Typed LocalName that maps to 'Channel'.
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<ChannelType> ChannelField;
        
        /// <summary>
        /// Converts the root-level setup element. From here, Channel gives the channels and, for
        /// each one, co gives its communication objects.
        /// </summary>
        public static explicit operator SetupType(XElement xe) {
            return XTypedServices.ToXTypedElement<SetupType>(xe,LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// A lazily created live view over the "Channel" child elements in the ChannelEvaluation
        /// namespace. Adding to it or removing from it acts on the underlying XML.
        /// </summary>
        public System.Collections.Generic.IList<ChannelType> Channel {
            get {
                if ((this.ChannelField == null)) {
                    this.ChannelField = new XTypedList<ChannelType>(this, LinqToXsdTypeManager.Instance, XName.Get("Channel", "http://butler.com/ChannelEvaluation.xsd"));
                }
                return this.ChannelField;
            }
            // Works the same as the co setter: null drops the cached view, the first non-null
            // assignment initializes it from the given items, and later assignments replace its
            // contents through SetList.
            set {
                if ((value == null)) {
                    this.ChannelField = null;
                }
                else {
                    if ((this.ChannelField == null)) {
                        this.ChannelField = XTypedList<ChannelType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Channel", "http://butler.com/ChannelEvaluation.xsd"));
                    }
                    else {
                        XTypedServices.SetList<ChannelType>(this.ChannelField, value);
                    }
                }
            }
        }
        
        public SetupType() {
        }
        
        /// <summary>
        /// Required key attribute, read and written as xs:string. Reading it throws when key is
        /// absent.
        /// </summary>
        public string key {
            get {
                XAttribute attr = Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string name {
            get {
                XAttribute attr = Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the map that tells the type manager to wrap "Channel" children as ChannelType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SetupType", "http://butler.com/ChannelEvaluation.xsd");
            }
        }
        
        /// <summary>
        ///A Static Dictionary that maps LocalNames to the element Types.
        ///</summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies through XTypedServices and returns the copy as the base type, so callers must
        /// cast it back to SetupType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SetupType>(this);
        }

        /// <summary>
        /// Registers "Channel" as this type's only child element. Like the channel version, it
        /// depends on the dictionary already being created.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Channel", "http://butler.com/ChannelEvaluation.xsd"), typeof(ChannelType));
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Runs once per type before first use, and sets up the dictionary before filling it for
        /// the same reason as in ChannelType.
        /// </summary>
        static SetupType()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence model names "Channel" in the same namespace used by the list and the
            // dictionary. A change to one name has to be made in all three places.
            contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(XName.Get("Channel", "http://butler.com/ChannelEvaluation.xsd")));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
