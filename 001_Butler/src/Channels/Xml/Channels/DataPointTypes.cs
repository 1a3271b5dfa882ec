/*
 * Defines typed wrappers over XML elements in the Channels schema namespace, plus value validators
 * for that schema's simple types, all built on the LINQ to XSD runtime. HumanType and HelpType
 * each wrap an element whose only content is a sequence of Language children, and
 * FunctionalBlockType wraps a sequence of DataPoint children plus Name and ID attributes.
 * DataPointType carries only attributes. Each element class fills its static name-to-type
 * dictionary and content model once, in its static constructor. It hands both, along with the
 * shared LinqToXsdTypeManager instance, to the runtime through IXMetaData, which lets the runtime
 * turn matching child elements into the right wrapper class.
 */
namespace Butler.Channels.Xml.Channels {
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Xml.Schema;
    
    
    public class HumanType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<LanguageType> LanguageField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement rather than copying its content into a new tree, resolving
        /// the wrapper class through the shared type manager.
        /// </summary>
        public static explicit operator HumanType(XElement xe) {
            return XTypedServices.ToXTypedElement<HumanType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, so these two lines
        /// cannot swap; the content model needs neither and could be built in either position.
        /// </summary>
        static HumanType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Language", "http://butler.com/Channels.xsd"))});
        }

        public HumanType() {
        }
        
        /// <summary>
        /// The list is bound to this element and to the qualified Language name, so adding or
        /// removing items reads and writes Language child elements of the underlying XML.
        /// </summary>
        public IList<LanguageType> Language {
            get {
                if ((LanguageField == null)) {
                    LanguageField = new XTypedList<LanguageType>(this, LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/Channels.xsd"));
                }
                return LanguageField;
            }
            // Null only drops the cached wrapper, and the next get builds a fresh one over the
            // same element. Otherwise the first assignment creates the list from the given values,
            // and later assignments pass them to XTypedServices.SetList on the existing list.
            set {
                if ((value == null)) {
                    LanguageField = null;
                }
                else {
                    if ((LanguageField == null)) {
                        LanguageField = XTypedList<LanguageType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/Channels.xsd"));
                    }
                    else {
                        XTypedServices.SetList(LanguageField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            // The name is the schema type name, distinct from the names of the elements this type
            // is used for.
            get {
                return XName.Get("HumanType", "http://butler.com/Channels.xsd");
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
        /// Delegates to the runtime, which yields a new wrapper of this same class.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called once, from the static constructor; a second call would throw, because
        /// Dictionary.Add rejects a duplicate key.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Language", "http://butler.com/Channels.xsd"), typeof(LanguageType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Same layout and behaviour as HumanType: a single repeated Language child, with its own
    /// static dictionary and content model and a different schema type name.
    /// </summary>
    public class HelpType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<LanguageType> LanguageField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator HelpType(XElement xe) {
            return XTypedServices.ToXTypedElement<HelpType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary before filling it, then builds a one-entry sequence model for
        /// Language.
        /// </summary>
        static HelpType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Language", "http://butler.com/Channels.xsd"))});
        }

        public HelpType() {
        }

        public IList<LanguageType> Language {
            get {
                if ((LanguageField == null)) {
                    LanguageField = new XTypedList<LanguageType>(this, LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/Channels.xsd"));
                }
                return LanguageField;
            }
            // Null clears the cached list; otherwise the first assignment initializes the list
            // from value and any later one goes through SetList.
            set {
                if ((value == null)) {
                    LanguageField = null;
                }
                else {
                    if ((LanguageField == null)) {
                        LanguageField = XTypedList<LanguageType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/Channels.xsd"));
                    }
                    else {
                        XTypedServices.SetList(LanguageField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("HelpType", "http://butler.com/Channels.xsd");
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
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Language", "http://butler.com/Channels.xsd"), typeof(LanguageType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Holds only a validator and cannot be instantiated, because its constructor is private.
    /// </summary>
    public sealed class ClassificationType {
        
        /// <summary>
        /// A string counts as valid only when it equals one of the four listed values exactly. The
        /// facets keep whitespace as given, so a padded value such as " sensor" is not trimmed to
        /// match.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                        "sensor",
                        "actuator",
                        "controller",
                        "system"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
        
        private ClassificationType() {
        }
    }
    
    public sealed class AccessType {
        
        /// <summary>
        /// Exactly two allowed strings; as with the other enumerations, the match is on the exact,
        /// case-sensitive value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                        "input",
                        "output"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
        
        private AccessType() {
        }
    }
    
    public sealed class CCType {
        
        /// <summary>
        /// Enumeration of twenty allowed string values, kept in whitespace-preserving mode and
        /// compared as written.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                        "CC_Switch_OnOff",
                        "CC_Switch_OnOff_Status",
                        "CC_Timed",
                        "CC_Forced",
                        "CC_Dimming_Ctrl",
                        "CC_Dimming_Value",
                        "CC_Dimming_Value_Status",
                        "CC_Illumination",
                        "CC_Scene_Numbered",
                        "CC_Event",
                        "CC_Learn",
                        "CC_Move_UpDown",
                        "CC_Step_Up_Down",
                        "CC_Move_UpDown_Status",
                        "CC_Wind",
                        "CC_Rain",
                        "CC_Enable",
                        "CC_Frost",
                        "CC_Operation_Mode",
                        "CC_Logical"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
        
        private CCType() {
        }
    }
    
    public sealed class DPAbbrType {
        
        /// <summary>
        /// Enumeration of nineteen allowed string values, compared as written; the listed tokens
        /// are the whole allowed set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                        "LV",
                        "DC",
                        "DV",
                        "IDV",
                        "IMUD",
                        "MUD",
                        "SA",
                        "SL",
                        "SSUD",
                        "WA",
                        "FO",
                        "IOO",
                        "OO",
                        "TSS",
                        "SN",
                        "RI",
                        "RLS",
                        "LAM",
                        "STOP"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
        
        private DPAbbrType() {
        }
    }
    
    public sealed class IDType {
        
        /// <summary>
        /// Unsigned-short base type with the inclusive bounds set to 0 and 65535, which is the full
        /// range of ushort. The bounds therefore reject nothing that already parses as an unsigned
        /// short, while something like "70000" fails at the base type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort), new RestrictionFacets(RestrictionFlags.MinInclusive | RestrictionFlags.MaxInclusive, null, 0, 0, null, 65535, 0, null, 0, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
        
        private IDType() {
        }
    }

    /// <summary>
    /// No static dictionary or sequence model here: this element has no typed children, and
    /// GetContentModel returns the runtime's default model.
    /// </summary>
    public class DataPointType : XTypedElement, IXMetaData {
        
        public static explicit operator DataPointType(XElement xe) {
            return XTypedServices.ToXTypedElement<DataPointType>(xe, LinqToXsdTypeManager.Instance);
        }

        public DataPointType() {
        }
        
        /// <summary>
        /// The attribute name has an empty namespace, so it is read unqualified even though the
        /// element itself sits in the schema namespace.
        /// </summary>
        public string Name {
            get {
                XAttribute attribute = Attribute(XName.Get("Name", ""));
                // Name is treated as required: reading it on an element without the attribute
                // throws instead of returning null.
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("Name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Read as a plain string, so any text is accepted here; the getter throws only when the
        /// attribute is absent.
        /// </summary>
        public string Access {
            get {
                XAttribute attribute = Attribute(XName.Get("Access", ""));
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("Access", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required string attribute, read and written with the built-in string datatype like Name
        /// and Access.
        /// </summary>
        public string DPTID {
            get {
                XAttribute attribute = Attribute(XName.Get("DPTID", ""));
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("DPTID", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required like the others; the value passes through as a string with no check against the
        /// abbreviation list above.
        /// </summary>
        public string Abbr {
            get {
                XAttribute attribute = Attribute(XName.Get("Abbr", ""));
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("Abbr", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The only optional attribute on this element: there is no missing-attribute check, and
        /// the lookup result, which may be null, goes straight to ParseValue.
        /// </summary>
        public string Description {
            get {
                XAttribute attribute = Attribute(XName.Get("Description", ""));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("Description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("DataPointType", "http://butler.com/Channels.xsd");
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
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Attributes are the whole content of this element, so no child sequence is described.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps a block element with a repeated DataPoint child sequence plus required Name and ID
    /// attributes.
    /// </summary>
    public class FunctionalBlockType : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<DataPointType> DataPointField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator FunctionalBlockType(XElement xe) {
            return XTypedServices.ToXTypedElement<FunctionalBlockType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Fills the dictionary only after creating it, and then builds the one-entry DataPoint
        /// sequence model.
        /// </summary>
        static FunctionalBlockType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("DataPoint", "http://butler.com/Channels.xsd"))});
        }

        public FunctionalBlockType() {
        }
        
        /// <summary>
        /// Edits to the returned list act on DataPoint child elements. Setting null discards the
        /// cached list, the first non-null set initializes it, and later sets go through SetList.
        /// </summary>
        public IList<DataPointType> DataPoint {
            get {
                if ((DataPointField == null)) {
                    DataPointField = new XTypedList<DataPointType>(this, LinqToXsdTypeManager.Instance, XName.Get("DataPoint", "http://butler.com/Channels.xsd"));
                }
                return DataPointField;
            }
            set {
                if ((value == null)) {
                    DataPointField = null;
                }
                else {
                    if ((DataPointField == null)) {
                        DataPointField = XTypedList<DataPointType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("DataPoint", "http://butler.com/Channels.xsd"));
                    }
                    else {
                        XTypedServices.SetList(DataPointField, value);
                    }
                }
            }
        }
        
        public string Name {
            get {
                XAttribute attribute = Attribute(XName.Get("Name", ""));
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("Name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed as an unsigned short, so the value falls in 0 to 65535. For example, ID="12"
        /// reads as 12, and a missing ID throws.
        /// </summary>
        public ushort ID {
            get {
                XAttribute attribute = Attribute(XName.Get("ID", ""));
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<ushort>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
            // Writes the number back through the unsigned-short datatype, so the stored text is
            // its XML form, for example 12 becomes "12".
            set {
                SetAttribute(XName.Get("ID", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("FunctionalBlockType", "http://butler.com/Channels.xsd");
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
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Runs once, from the static constructor, adding one entry.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("DataPoint", "http://butler.com/Channels.xsd"), typeof(DataPointType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
