/*
 * Wraps elements of the project-file XML namespace in typed classes, so that callers read and
 * write child elements and attributes through properties instead of raw XElement calls. Each class
 * is made from an existing XElement by its explicit cast, which binds the element to the shared
 * LinqToXsdTypeManager instance. Each class with child elements fills a static name-to-type
 * dictionary and a sequence content model once, in its static constructor, and hands both to the
 * library through IXMetaData. MainGroupsType holds MainGroupType children, which hold MiddleGroup
 * children, while NameType holds LanguageType children that carry a value and an xml:lang code.
 */
namespace Butler.ProjectFile.V2.Xml {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;
    using System.Diagnostics;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Butler.Channels.Xml;
    
    
    /// <summary>
    /// Typed view of one MainGroup element: a repeatable MiddleGroup child list plus five required
    /// unqualified attributes, the numeric address and four strings.
    /// </summary>
    public class MainGroupType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<MiddleGroupType> MiddleGroupField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator MainGroupType(XElement xe) {
            // Wraps the given element rather than building a new one, so property setters on the
            // result change that same XML tree.
            return XTypedServices.ToXTypedElement<MainGroupType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static MainGroupType() {
            // The dictionary is filled before the content model is built, and both are ready
            // before any instance or cast can use them, because the runtime runs a static
            // constructor only once and before first use of the type.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("MiddleGroup", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public MainGroupType() {
        }

        /// <summary>Gets or sets the value of MiddleGroup local element(s).</summary>

        public IList<MiddleGroupType> MiddleGroup {
            get {
                // Lazy creation: the list is tied to this element and to the MiddleGroup name in
                // the schema namespace, so it works on the matching child elements and on no
                // others.
                if ((this.MiddleGroupField == null)) {
                    this.MiddleGroupField = new XTypedList<MiddleGroupType>(this, LinqToXsdTypeManager.Instance, XName.Get("MiddleGroup", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.MiddleGroupField;
            }
            set {
                // Assigning null only clears the cached wrapper; this code itself removes no child
                // element from the XML.
                if ((value == null)) {
                    this.MiddleGroupField = null;
                }
                else {
                    // With no list yet, Initialize builds one from the given items; once a list
                    // exists, SetList replaces its contents, so the same wrapper object stays in
                    // the field.
                    if ((this.MiddleGroupField == null)) {
                        this.MiddleGroupField = XTypedList<MiddleGroupType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("MiddleGroup", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.MiddleGroupField, value);
                    }
                }
            }
        }
        
        /// <summary>Gets or sets the value of address attribute.</summary>

        public decimal address {
            // Unlike the child elements, the attribute names use the empty namespace, so they are
            // matched unqualified on the element.
            get {
                XAttribute attr = this.Attribute(XName.Get("address", ""));
                if ((attr == null)) {
                    // The attribute is required: reading it on an element that lacks it throws
                    // instead of returning a default such as 0.
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // nonNegativeInteger maps to decimal in the .NET schema types, so "42" in the XML
                // is read as 42m rather than as an int.
                return XTypedServices.ParseValue<decimal>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger))).Datatype);
            }
            set {
                // Writes through the same nonNegativeInteger datatype that the getter reads with,
                // so a value read back matches its schema form.
                this.SetAttribute(XName.Get("address", ""), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger))).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of name attribute.</summary>

        public string name {
            get {
                XAttribute attr = this.Attribute(XName.Get("name", ""));
                // Same required-attribute rule as address: a missing name attribute throws, and an
                // empty string is returned only when the attribute exists and is empty.
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                // Writes the text using the built-in string datatype of XML Schema, the same one
                // the getter parses with.
                this.SetAttribute(XName.Get("name", ""), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of description attribute.</summary>

        public string description {
            get {
                XAttribute attr = this.Attribute(XName.Get("description", ""));
                // Required like the other attributes; reading throws if description is absent.
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of passThrough attribute.</summary>

        public string passThrough {
            get {
                XAttribute attr = this.Attribute(XName.Get("passThrough", ""));
                // Required; a missing passThrough attribute throws on read, so check for the
                // attribute first if it may be absent.
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("passThrough", ""), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of key attribute.</summary>

        public string key {
            get {
                XAttribute attr = this.Attribute(XName.Get("key", ""));
                // Required; a missing key attribute throws on read rather than yielding null.
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }

        /// <summary>
        /// Explicit interface member: reachable only through an IXMetaData reference, and it hands
        /// back the static dictionary shared by all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Name of this complex type in the schema namespace, which is separate from the
                // element names used for its children.
                return XName.Get("MainGroupType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a schema fragment rather than from a whole schema.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Every wrapper in this namespace returns the same singleton manager, which is
                // also the one used by the casts and list constructors.
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            // Copies through XTypedServices with this class as the type argument, so the result is
            // again a MainGroupType.
            return XTypedServices.CloneXTypedElement<MainGroupType>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, which matters because Dictionary.Add throws on
        /// a duplicate key and a second call would add MiddleGroup again.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MiddleGroup", "http://butler.com/ProjectFileV2.xsd"), typeof(MiddleGroupType));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor; the same object serves every
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of a container element whose only content is a repeatable list of MainGroup
    /// children; it carries no attributes of its own.
    /// </summary>
    public class MainGroupsType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<MainGroupType> MainGroupField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps the element in place, so list changes made through MainGroup alter the element
        /// passed in.
        /// </summary>
        public static explicit operator MainGroupsType(XElement xe) {
            return XTypedServices.ToXTypedElement<MainGroupsType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static MainGroupsType() {
            // Runs once per type, before first use; the map must be filled before any MainGroup
            // child is wrapped.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public MainGroupsType() {
        }

        /// <summary>Gets or sets the value of MainGroup local element(s).</summary>

        public IList<MainGroupType> MainGroup {
            get {
                // Created on first access and bound to this element, so reading MainGroup on an
                // empty container gives an empty list rather than null.
                if ((this.MainGroupField == null)) {
                    this.MainGroupField = new XTypedList<MainGroupType>(this, LinqToXsdTypeManager.Instance, XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.MainGroupField;
            }
            set {
                // A null assignment drops the cached list only; the next read builds a fresh list
                // over whatever MainGroup children the element then has.
                if ((value == null)) {
                    this.MainGroupField = null;
                }
                else {
                    // First non-null assignment builds the list with Initialize; later ones go
                    // through SetList, which reuses the existing list object.
                    if ((this.MainGroupField == null)) {
                        this.MainGroupField = XTypedList<MainGroupType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.MainGroupField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface member returning the shared static map filled from
        /// BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name under which the library identifies this wrapper.
                return XName.Get("MainGroupsType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Same fragment origin that the other wrappers here report.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Deep copy typed as MainGroupsType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<MainGroupsType>(this);
        }
        
        /// <summary>
        /// Must run only once, because a second Add of the same key throws; the static constructor
        /// guarantees that.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MainGroup", "http://butler.com/ProjectFileV2.xsd"), typeof(MainGroupType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of an element with two single children in order, Type then ButlerObject, and no
    /// attributes.
    /// </summary>
    public class DataBufferType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator DataBufferType(XElement xe) {
            return XTypedServices.ToXTypedElement<DataBufferType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static DataBufferType() {
            BuildElementDictionary();
            // The sequence fixes the order of the children: Type first, then ButlerObject.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd")), 
                        new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public DataBufferType() {
        }

        /// <summary>Gets or sets the value of Type local element.</summary>

        public TypeType Type {
            // Unlike ButlerObject, this getter does not check for a missing element before the
            // cast.
            get {
                XElement x = this.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"));
                return ((TypeType)(x));
            }
            set {
                // SetElement works on the single child with this name, so the property holds one
                // Type element rather than a list.
                this.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>Gets or sets the value of ButlerObject local element.</summary>

        public ButlerObjectType ButlerObject {
            get {
                XElement x = this.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"));
                // ButlerObject is required: reading it when the child is absent throws instead of
                // returning null.
                if ((x == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(x));
            }
            set {
                // Sets the one ButlerObject child, using the same schema-namespace name that the
                // getter looks up.
                this.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }

        /// <summary>
        /// Returns the two-entry map shared by all DataBufferType instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name reported to the library for this wrapper.
                return XName.Get("DataBufferType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Deep copy typed as DataBufferType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<DataBufferType>(this);
        }
        
        /// <summary>
        /// The dictionary gets one entry per child; Add would throw if this ran twice, which the
        /// static constructor prevents.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), typeof(ButlerObjectType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of a leaf element that has no child elements, only a value attribute and an
    /// xml:lang attribute; so it needs no static dictionary or content model.
    /// </summary>
    public class LanguageType : XTypedElement, IXMetaData {
        
        public static explicit operator LanguageType(XElement xe) {
            // Wraps the given element in place; both attribute setters then write onto that
            // element.
            return XTypedServices.ToXTypedElement<LanguageType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public LanguageType() {
        }

        /// <summary>Gets or sets the value of value attribute.</summary>

        public string value {
            // The value attribute is unqualified and required; reading it when absent throws.
            get {
                XAttribute attr = this.Attribute(XName.Get("value", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("value", ""), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>Gets or sets the value of lang attribute.</summary>

        public string lang {
            get {
                // lang lives in the reserved XML namespace, so this reads xml:lang and not a plain
                // attribute called lang.
                XAttribute attr = this.Attribute(XName.Get("lang", "http://www.w3.org/XML/1998/namespace"));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // Parsed with the built-in language datatype of XML Schema, which is meant for
                // codes such as "en" or "de-CH".
                return XTypedServices.ParseValue<string>(attr, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Language))).Datatype);
            }
            set {
                // Writes xml:lang with the same language datatype that the getter uses.
                this.SetAttribute(XName.Get("lang", "http://www.w3.org/XML/1998/namespace"), value, ((XmlSchemaType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Language))).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name reported for this leaf type.
                return XName.Get("LanguageType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Deep copy typed as LanguageType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<LanguageType>(this);
        }
        
        /// <summary>
        /// With no child elements, this returns the library default instead of a sequence built in
        /// a static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Typed view of a NameType element, holding a repeatable list of Language children, each with
    /// its own value and xml:lang.
    /// </summary>
    public class NameType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<LanguageType> LanguageField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator NameType(XElement xe) {
            return XTypedServices.ToXTypedElement<NameType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static NameType() {
            // Fills the map before the content model is built; this runs once, before the type is
            // first used.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public NameType() {
        }

        /// <summary>Gets or sets the value of Language local element(s).</summary>

        public IList<LanguageType> Language {
            get {
                // Built on first read and bound to this element, so a name without Language
                // children reads as an empty list, not null.
                if ((this.LanguageField == null)) {
                    this.LanguageField = new XTypedList<LanguageType>(this, LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.LanguageField;
            }
            set {
                // Null clears only the cached list; this code leaves the Language elements in the
                // XML itself alone.
                if ((value == null)) {
                    this.LanguageField = null;
                }
                else {
                    // First non-null assignment uses Initialize; later ones use SetList and keep
                    // the same list object.
                    if ((this.LanguageField == null)) {
                        this.LanguageField = XTypedList<LanguageType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.LanguageField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface member returning the shared Language map.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name reported for this wrapper.
                return XName.Get("NameType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Deep copy typed as NameType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<NameType>(this);
        }
        
        /// <summary>
        /// Single entry mapping Language to LanguageType; runs only from the static constructor,
        /// because a second Add would throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"), typeof(LanguageType));
        }
        
        /// <summary>
        /// Returns the one-entry sequence made in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
