/*
 * Typed LINQ to XSD wrappers over an XML document whose elements all live in one schema namespace.
 * Device is the root element: it has a required CatalogEntries child holding a list of
 * CatalogEntry items, a required Applications child holding a list of Application items, and a set
 * of string attributes. Every wrapper sits on an XElement held by its XTypedElement base, and its
 * property getters and setters go through base methods that work on that element. Load and Parse
 * build a Device from a file or from text, the explicit casts wrap an existing XElement, and Save
 * writes the wrapped element out. Each wrapper's static constructor fills a per-type map from
 * child element name to wrapper type, which the IXMetaData members hand to the library along with
 * a content model and the shared type manager.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
using System.Xml.Linq;
using System.Diagnostics;
namespace Butler.Channels.Xml.ETSDom {
    /// <summary>
    ///  XSD type for Device
    /// </summary>
    public class Device : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name of Device to the wrapper type used for it; it is static, so
        /// every Device instance shares one map, filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary< XName, System.Type> localElementDictionary= new Dictionary< XName, System.Type>();
        
        /// <summary>
        /// Casts an XElement to an XSD type
        /// </summary>
        /// <param name="xe">XElement</param>
        /// <returns>XSD type</returns>
        public static explicit operator Device(XElement xe) {
            // Wraps an existing XElement as a Device through the shared type manager, so elements
            // found by ordinary LINQ to XML queries can be used through the typed properties.
            return XTypedServices.ToXTypedElement<Device>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// C# runs the static field initializers before this body, so the dictionary already exists
        /// when BuildElementDictionary adds to it; the runtime also runs this body once per type,
        /// so the Add calls, which would throw on a repeated key, never run twice.
        /// </summary>
        static Device() {
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Initializes a new instance of the Device
        /// </summary>
        public Device() {
        }
        /// <summary>
        ///  XSD type for required CatalogEntries
        /// </summary>
        public CatalogEntriesLocalType CatalogEntries {
            get {
                // The lookup name must match the schema namespace exactly; an element with the
                // same local name in another namespace, or in none, is not found and counts as
                // missing.
                XElement xe= GetElement( XName.Get("CatalogEntries", "http://butler.com/ETSDom.xsd"));
                // The child is required, so a missing element throws LinqToXsdException instead of
                // returning null; callers must catch this exception or be sure the document holds
                // the child.
                if ((xe == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                // Converts the found XElement through the explicit operator declared on
                // CatalogEntriesLocalType, which wraps the same node through the type manager.
                return ((CatalogEntriesLocalType)(xe));
            }
            set {
                // Stores the given wrapper as the CatalogEntries child through the base
                // SetElement; what happens to an existing child or to a null value is decided by
                // the library.
                SetElement( XName.Get("CatalogEntries", "http://butler.com/ETSDom.xsd"), value);
            }
        }
        /// <summary>
        ///  XSD type for required Applications
        /// </summary>
        public ApplicationsLocalType Applications {
            get {
                XElement xe= GetElement( XName.Get("Applications", "http://butler.com/ETSDom.xsd"));
                if ((xe == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ApplicationsLocalType)(xe));
            }
            set {
                SetElement( XName.Get("Applications", "http://butler.com/ETSDom.xsd"), value);
            }
        }
        /// <summary>
        ///  XSD type for required key Attribute
        /// </summary>
        public string key {
            get {
                // Attributes are looked up with an empty namespace, so an attribute carrying a
                // prefix or namespace is not found and the getter throws as if it were missing.
                XAttribute attr= Attribute( XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // ParseValue turns the attribute text into a string checked against the built-in
                // xs:string datatype; every required attribute getter below follows this same
                // check-then-parse pattern.
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // The setter passes the same xs:string datatype, so values are written under the
                // rules they are read back with.
                SetAttribute( XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required name Attribute
        /// </summary>
        public string name {
            get {
                XAttribute attr= Attribute( XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required description Attribute
        /// </summary>
        public string description {
            get {
                XAttribute attr= Attribute( XName.Get("description", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required classification Attribute
        /// </summary>
        public string classification {
            get {
                XAttribute attr= Attribute( XName.Get("classification", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("classification", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required manufacturer Attribute
        /// </summary>
        public string manufacturer {
            get {
                XAttribute attr= Attribute( XName.Get("manufacturer", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("manufacturer", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required sn Attribute
        /// </summary>
        public string sn {
            get {
                XAttribute attr= Attribute( XName.Get("sn", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("sn", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for symbol Attribute
        /// </summary>
        public string symbol {
            get {
                XAttribute attr= Attribute( XName.Get("symbol", ""));
                // Optional attribute: unlike the required ones, there is no check that throws when
                // the attribute is absent, so the possibly null attribute goes straight to
                // ParseValue.
                return XTypedServices.ParseValue<string>(attr,  XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("symbol", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// Gives the library the static child-name map, so the whole Device type shares one answer
        /// for every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary< XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Names the element this wrapper stands for; it matches the Device type name and
                // sits in the same namespace as its children.
                return  XName.Get("Device", "http://butler.com/ETSDom.xsd");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    // Element origin marks Device as a top-level schema element, which is why it
                    // alone carries Load, Parse and Save; the nested and complex types below
                    // report Fragment instead.
                    return SchemaOrigin.Element;
                }
            }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
        /// <summary>
        /// Saves the current instance to an XML file
        /// </summary>
        /// <param name="xmlFile">XML file path</param>
        public void Save(string xmlFile) {
            // Untyped is the XElement that this wrapper sits on, so saving writes the current
            // state of that element, including changes made through the setters.
            XTypedServices.Save(xmlFile, Untyped);
        }
        /// <summary>
        /// Saves the current Untyped XElement to a TextWriter using an XmlWriter
        /// </summary>
        /// <param name="tw">TextWriter</param>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        /// <summary>
        /// Saves the current Untyped XElement to an XmlWriter
        /// </summary>
        /// <param name="xmlWriter">XmlWriter</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        /// <summary>
        /// Loads an XML file into the Device.
        /// </summary>
        /// <param name="xmlFile">XML file path</param>
        public static Device Load(string xmlFile) {
            // Loads the file and wraps its root as a Device; the content is read as a Device
            // whatever the root element is called, and missing required parts only show up later
            // when their getters throw.
            return XTypedServices.Load<Device>(xmlFile);
        }
        /// <summary>
        /// Parses the XML text into the Device.
        /// </summary>
        /// <param name="xml">XML text</param>
        public static Device Parse(string xml) {
            // Same as Load but reads XML from a string in memory.
            return XTypedServices.Parse<Device>(xml);
        }
        public override XTypedElement Clone() {
            // Returns a new Device over a copy made by the library, so changes to the clone's
            // properties are not meant to reach this instance.
            return XTypedServices.CloneXTypedElement<Device>(this);
        }
        private static void BuildElementDictionary() {
            // The two keys here are the same names the CatalogEntries and Applications properties
            // look up, so a name added to a property must also be added here to give it a typed
            // wrapper.
            localElementDictionary.Add( XName.Get("CatalogEntries", "http://butler.com/ETSDom.xsd"), typeof(CatalogEntriesLocalType));
            localElementDictionary.Add( XName.Get("Applications", "http://butler.com/ETSDom.xsd"), typeof(ApplicationsLocalType));
        }
        ContentModelEntity IXMetaData.GetContentModel() {
            // Device returns the default content model; unlike the two nested types, it builds no
            // sequence model of its own.
            return ContentModelEntity.Default;
        }
        /// <summary>
        /// Local XSD Anonymous Complex Type
        /// </summary>
        public class CatalogEntriesLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Cached list wrapper, created lazily by the CatalogEntry getter and reset to null by
            /// the setter; it is per instance, unlike the static dictionary and content model.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<CatalogEntryType> CatalogEntryField;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary< XName, System.Type> localElementDictionary= new Dictionary< XName, System.Type>();
            
            /// <summary>
            /// Static content model shared by all instances, set once by the static constructor and
            /// returned by GetContentModel.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Casts an XElement to an XSD type
            /// </summary>
            /// <param name="xe">XElement</param>
            /// <returns>XSD type</returns>
            public static explicit operator CatalogEntriesLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<CatalogEntriesLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            static CatalogEntriesLocalType() {
                BuildElementDictionary();
                // The content model is a sequence of one named entry, CatalogEntry; together with
                // the dictionary it tells the library which child elements this fragment may hold.
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity( XName.Get("CatalogEntry", "http://butler.com/ETSDom.xsd"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the CatalogEntriesLocalType
            /// </summary>
            public CatalogEntriesLocalType() {
            }
            /// <summary>
            ///  XSD type for CatalogEntry
            /// </summary>
            public IList<CatalogEntryType> CatalogEntry {
                get {
                    // The list is made on first access and then reused, so repeated reads of
                    // CatalogEntry return the same list object; with no matching children it is
                    // simply empty, never null.
                    if ((CatalogEntryField == null)) {
                        CatalogEntryField = new XTypedList<CatalogEntryType>(this, LinqToXsdTypeManager.Instance,  XName.Get("CatalogEntry", "http://butler.com/ETSDom.xsd"));
                    }
                    return CatalogEntryField;
                }
                set {
                    // Assigning null only clears the cached wrapper; the next read builds a fresh
                    // list over the current children.
                    if ((value == null)) {
                        CatalogEntryField = null;
                    }
                    else {
                        // With no cached list yet, Initialize builds a list bound to this element
                        // and fills it from the given values.
                        if ((CatalogEntryField == null)) {
                            CatalogEntryField =  XTypedList<CatalogEntryType>.Initialize(this, LinqToXsdTypeManager.Instance, value,  XName.Get("CatalogEntry", "http://butler.com/ETSDom.xsd"));
                        }
                        else {
                            // When a list already exists, SetList puts the given values into it
                            // instead of making a new list, so references earlier callers got from
                            // the getter stay in use.
                            XTypedServices.SetList<CatalogEntryType>(CatalogEntryField, value);
                        }
                    }
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary< XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return  XName.Get("CatalogEntries", "http://butler.com/ETSDom.xsd");
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    // Fragment origin marks this as an anonymous local type nested in Device
                    // rather than a top-level element, so it has no Load, Parse or Save of its
                    // own.
                    return SchemaOrigin.Fragment;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<CatalogEntriesLocalType>(this);
            }
            private static void BuildElementDictionary() {
                localElementDictionary.Add( XName.Get("CatalogEntry", "http://butler.com/ETSDom.xsd"), typeof(CatalogEntryType));
            }
            ContentModelEntity IXMetaData.GetContentModel() {
                // Returns the static sequence model built in the static constructor, which is set
                // before any instance exists.
                return contentModel;
            }
        }
        /// <summary>
        /// Local XSD Anonymous Complex Type
        /// </summary>
        public class ApplicationsLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Cached list of Application children, handled like CatalogEntryField: built on first
            /// read, cleared by assigning null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<ApplicationProgramType> ApplicationField;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary< XName, System.Type> localElementDictionary= new Dictionary< XName, System.Type>();
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Casts an XElement to an XSD type
            /// </summary>
            /// <param name="xe">XElement</param>
            /// <returns>XSD type</returns>
            public static explicit operator ApplicationsLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<ApplicationsLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Runs after the static field initializers, so the dictionary exists before the Add;
            /// the model built next lists Application as the one named child in sequence.
            /// </summary>
            static ApplicationsLocalType() {
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity( XName.Get("Application", "http://butler.com/ETSDom.xsd"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the ApplicationsLocalType
            /// </summary>
            public ApplicationsLocalType() {
            }
            /// <summary>
            ///  XSD type for Application
            /// </summary>
            public IList<ApplicationProgramType> Application {
                get {
                    if ((ApplicationField == null)) {
                        // The list is bound to the element name Application, while the items are
                        // wrapped as ApplicationProgramType, the type mapped to that name in this
                        // class's dictionary.
                        ApplicationField = new XTypedList<ApplicationProgramType>(this, LinqToXsdTypeManager.Instance,  XName.Get("Application", "http://butler.com/ETSDom.xsd"));
                    }
                    return ApplicationField;
                }
                set {
                    if ((value == null)) {
                        ApplicationField = null;
                    }
                    else {
                        if ((ApplicationField == null)) {
                            // First non-null assignment: builds the bound list from the given
                            // values; later assignments go through SetList and reuse this list.
                            ApplicationField =  XTypedList<ApplicationProgramType>.Initialize(this, LinqToXsdTypeManager.Instance, value,  XName.Get("Application", "http://butler.com/ETSDom.xsd"));
                        }
                        else {
                            XTypedServices.SetList<ApplicationProgramType>(ApplicationField, value);
                        }
                    }
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary< XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return  XName.Get("Applications", "http://butler.com/ETSDom.xsd");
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
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<ApplicationsLocalType>(this);
            }
            private static void BuildElementDictionary() {
                // Maps the Application element name to ApplicationProgramType; this must agree
                // with the name used by the Application list so items get the right wrapper.
                localElementDictionary.Add( XName.Get("Application", "http://butler.com/ETSDom.xsd"), typeof(ApplicationProgramType));
            }
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
    /// <summary>
    /// Holder for a simple-type validator only; the private constructor means it is never
    /// instantiated and just gives the static TypeDefinition a home. This one accepts any xs:string
    /// value, with no facets.
    /// </summary>
    public sealed class KeyType {
        private KeyType() {
        }
        /// <summary>
        /// Type definition for XmlSchemaType KeyType 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), null);
    }
    /// <summary>
    /// Integer validator limited by inclusive maximum and minimum facets with 32767 and -32767 as
    /// the bounds, so for example 32767 passes and 40000 fails. The bounds are stored as decimal
    /// objects because XSD integer values are compared as decimals.
    /// </summary>
    public sealed class NumberType {
        private NumberType() {
        }
        /// <summary>
        /// Type definition for XmlSchemaType NumberType 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), new RestrictionFacets(RestrictionFlags.MaxInclusive | RestrictionFlags.MinInclusive, null, 0, 0, null, ((object)(32767m)), 0, null, ((object)(-32767m)), 0, null, 0, XmlSchemaWhiteSpace.Preserve));
    }
    /// <summary>
    /// Validator over the built-in xs:long type with no extra facets, so any value in that type's
    /// signed 64-bit range passes.
    /// </summary>
    public sealed class UniqueNumberType {
        private UniqueNumberType() {
        }
        /// <summary>
        /// Type definition for XmlSchemaType UniqueNumberType 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Long), null);
    }
    /// <summary>
    /// Plain xs:string validator with no facets, the same definition as KeyType.
    /// </summary>
    public sealed class VariantType {
        private VariantType() {
        }
        /// <summary>
        /// Type definition for XmlSchemaType VariantType 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), null);
    }
    /// <summary>
    /// Integer validator with only the enumeration facet on, listing the values 0 through 5; for
    /// example 3 passes, while 6 and -1 fail even though they are valid integers.
    /// </summary>
    public sealed class EtecBaseType {
        private EtecBaseType() {
        }
        /// <summary>
        /// Type definition for XmlSchemaType EtecBaseType 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                            ((object)(0m)),
                            ((object)(1m)),
                            ((object)(2m)),
                            ((object)(3m)),
                            ((object)(4m)),
                            ((object)(5m))}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
    }
    /// <summary>
    /// XSD type for CatalogEntryType complexType.
    /// </summary>
    public class CatalogEntryType : XTypedElement, IXMetaData {
        /// <summary>
        /// Casts an XElement to an XSD type
        /// </summary>
        /// <param name="xe">XElement</param>
        /// <returns>XSD type</returns>
        public static explicit operator CatalogEntryType(XElement xe) {
            // Wraps an existing XElement as a CatalogEntryType; items in the CatalogEntry list of
            // CatalogEntriesLocalType are wrapped as this type.
            return XTypedServices.ToXTypedElement<CatalogEntryType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the CatalogEntryType
        /// </summary>
        public CatalogEntryType() {
        }
        /// <summary>
        ///  XSD type for required key Attribute
        /// </summary>
        public string key {
            get {
                // All five attributes of this type are required and read with an empty namespace,
                // and a getter throws LinqToXsdException when its attribute is absent.
                XAttribute attr= Attribute( XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required name Attribute
        /// </summary>
        public string name {
            get {
                XAttribute attr= Attribute( XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required text Attribute
        /// </summary>
        public string text {
            get {
                XAttribute attr= Attribute( XName.Get("text", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("text", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required ordernumber Attribute
        /// </summary>
        public string ordernumber {
            get {
                XAttribute attr= Attribute( XName.Get("ordernumber", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("ordernumber", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        ///  XSD type for required desc Attribute
        /// </summary>
        public string desc {
            get {
                XAttribute attr= Attribute( XName.Get("desc", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute( XName.Get("desc", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// Reports the complex type's name, not an element name; the element that actually holds it
        /// in a document is named CatalogEntry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return  XName.Get("CatalogEntryType", "http://butler.com/ETSDom.xsd");
            }
        }
        /// <summary>
        /// Fragment origin: the type only appears nested in other elements, so it has no Load,
        /// Parse or Save.
        /// </summary>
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
        /// Copies the wrapped element through the library so the clone can change on its own.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<CatalogEntryType>(this);
        }
        ContentModelEntity IXMetaData.GetContentModel() {
            // This type has no child elements, and unlike the other types it supplies no
            // dictionary member, so only the default content model is returned.
            return ContentModelEntity.Default;
        }
    }
}
