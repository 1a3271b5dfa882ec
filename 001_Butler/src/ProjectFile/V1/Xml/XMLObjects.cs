/*
 * Typed wrappers over the XML elements of a project file, where each class reads and writes its
 * XML through the LINQ to XSD base XTypedElement and holds no separate copies of the values. An
 * XElement becomes a wrapper through each class's explicit conversion, which passes it to
 * XTypedServices with the shared LinqToXsdTypeManager.Instance. Child element properties wrap the
 * child they find in the same way, so PropertiesType leads to CommunicationType, RedundancyType
 * and GroupAddressGenerationType, and KNXPortsType leads to a list of KNXPortType. Each class with
 * child elements fills a per-type map from child name to wrapper type in its static constructor,
 * and classes with a sequence of children also build a content model naming those children.
 * Required getters throw LinqToXsdException when their element or attribute is absent, so a new
 * instance must be populated before it is read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
using Butler.Channels.Xml;

namespace Butler.ProjectFile.V1.Xml {
    /// <summary>
    /// Wraps an element with one required Port child and a required address attribute. Unlike its
    /// siblings that have child elements, it keeps no stored sequence model and reports
    /// ContentModelEntity.Default.
    /// </summary>
    public class KNXPortType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps child element name to wrapper type. It is shared by all instances, filled once by
        /// the static constructor and exposed through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Converts an untyped XElement into this wrapper through XTypedServices, using the same
        /// type manager as every other class in this namespace.
        /// </summary>
        public static explicit operator KNXPortType(XElement xe) {
            return XTypedServices.ToXTypedElement<KNXPortType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary has to exist before
        /// BuildElementDictionary adds to it, otherwise the Add call would hit a null reference.
        /// </summary>
        static KNXPortType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// A new instance has neither a Port child nor an address attribute, so reading either
        /// before setting it throws LinqToXsdException.
        /// </summary>
        public KNXPortType() {
        }
        
        public PortType Port {
            get {
                // Element names carry the schema namespace. A Port element in another namespace,
                // or in none, is not found and counts as missing.
                XElement element = base.GetElement(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"));
                if (element == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                // This cast relies on PortType's own explicit conversion from XElement, because
                // XElement has no built-in conversion to that type.
                return (PortType)element;
            }
            set {
                base.SetElement(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        public string address {
            get {
                // Attributes are looked up with an empty namespace, unlike child elements, so only
                // an unqualified address attribute matches.
                XAttribute attribute = base.Attribute(XName.Get("address", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // The attribute text is parsed against the built-in xs:string datatype, so no
                // pattern or format is checked on the address here.
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("KNXPortType", "http://butler.com/ProjectFileV1.xsd");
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
        /// Copies through XTypedServices with the concrete type argument, so the result can be cast
        /// back to KNXPortType even though the override returns the base type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<KNXPortType>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so a
        /// second call would fail on the Port entry.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"), typeof(PortType));
        }
        
        /// <summary>
        /// No sequence model is stored for this type, so the library's default model is returned.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Holds any number of KNXPort children and exposes them as a list bound to this element.
    /// </summary>
    public class KNXPortsType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<KNXPortType> kNXPortField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Declared order of the child elements. It is built once in the static constructor and
        /// returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KNXPortsType(XElement xe) {
            return XTypedServices.ToXTypedElement<KNXPortsType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KNXPortsType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence names KNXPort as its only entry. It is built after the element
            // dictionary, and both use the same qualified name.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("KNXPort", "http://butler.com/ProjectFileV1.xsd"))
            });
        }
        
        public KNXPortsType() {
        }
        
        public IList<KNXPortType> KNXPort {
            get {
                // On the first read, a wrapper is built over this element for the KNXPort name.
                // Later reads return that same instance, so a caller that holds the list keeps
                // working with the field's object.
                if (this.kNXPortField == null) {
                    this.kNXPortField = new XTypedList<KNXPortType>(this, LinqToXsdTypeManager.Instance, XName.Get("KNXPort", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.kNXPortField;
            }
            set {
                // Assigning null only clears the cached field here. The next read then builds a
                // new wrapper over the element.
                if (value == null) {
                    this.kNXPortField = null;
                }
                else if (this.kNXPortField == null) {
                    // When no wrapper exists yet, Initialize builds one from the given items,
                    // bound to this element and the KNXPort name.
                    this.kNXPortField = XTypedList<KNXPortType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("KNXPort", "http://butler.com/ProjectFileV1.xsd"));
                }
                else {
                    // An existing wrapper is reused and SetList replaces its contents with the
                    // given items, so a list reference obtained earlier is still the one in the
                    // field.
                    XTypedServices.SetList<KNXPortType>(this.kNXPortField, value);
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("KNXPortsType", "http://butler.com/ProjectFileV1.xsd");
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
            return XTypedServices.CloneXTypedElement<KNXPortsType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("KNXPort", "http://butler.com/ProjectFileV1.xsd"), typeof(KNXPortType));
        }
        
        /// <summary>
        /// Returns the single-entry sequence built in the static constructor rather than the
        /// default model.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps an element that has only attributes and no child elements. commType, ip and
    /// routerNumber are all required, and each getter throws if its attribute is missing.
    /// </summary>
    public class CommunicationType : XTypedElement, IXMetaData {
        
        public static explicit operator CommunicationType(XElement xe) {
            return XTypedServices.ToXTypedElement<CommunicationType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public CommunicationType() {
        }
        
        public string commType {
            get {
                XAttribute attribute = base.Attribute(XName.Get("commType", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("commType", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// ip is read and written as a plain xs:string, so this class applies no address format
        /// check.
        /// </summary>
        public string ip {
            get {
                XAttribute attribute = base.Attribute(XName.Get("ip", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("ip", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed as xs:unsignedByte into a C# byte, which limits the value to 0 through 255. For
        /// example, an attribute value of "3" reads back as the byte 3.
        /// </summary>
        public byte routerNumber {
            get {
                XAttribute attribute = base.Attribute(XName.Get("routerNumber", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<byte>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
            }
            set {
                // The setter writes the byte with the same unsignedByte datatype that the getter
                // parses with, so a written value reads back unchanged.
                base.SetAttribute(XName.Get("routerNumber", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("CommunicationType", "http://butler.com/ProjectFileV1.xsd");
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
            return XTypedServices.CloneXTypedElement<CommunicationType>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps an element with three required attributes: two group addresses kept as plain strings,
    /// and CheckTime. This class checks neither address against the other.
    /// </summary>
    public class RedundancyType : XTypedElement, IXMetaData {
        
        public static explicit operator RedundancyType(XElement xe) {
            return XTypedServices.ToXTypedElement<RedundancyType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public RedundancyType() {
        }
        
        /// <summary>
        /// Read as xs:string, like SlaveGroupAddress below, so any text is accepted as a group
        /// address at this level.
        /// </summary>
        public string MasterGroupAddress {
            get {
                XAttribute attribute = base.Attribute(XName.Get("MasterGroupAddress", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("MasterGroupAddress", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string SlaveGroupAddress {
            get {
                XAttribute attribute = base.Attribute(XName.Get("SlaveGroupAddress", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("SlaveGroupAddress", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// CheckTime maps to xs:unsignedShort and a C# ushort, so it holds 0 through 65535. For
        /// example, "500" reads back as 500.
        /// </summary>
        public ushort CheckTime {
            get {
                XAttribute attribute = base.Attribute(XName.Get("CheckTime", ""));
                if (attribute == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<ushort>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("CheckTime", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("RedundancyType", "http://butler.com/ProjectFileV1.xsd");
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
            return XTypedServices.CloneXTypedElement<RedundancyType>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps one required MainGroup child, whose wrapper type is the nested MainGroupLocalType.
    /// </summary>
    public class GroupAddressGenerationType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator GroupAddressGenerationType(XElement xe) {
            return XTypedServices.ToXTypedElement<GroupAddressGenerationType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary, fills it, and then builds a one-entry sequence naming MainGroup,
        /// in that order.
        /// </summary>
        static GroupAddressGenerationType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"))
            });
        }
        
        public GroupAddressGenerationType() {
        }
        
        /// <summary>
        /// Throws when MainGroup is absent. Otherwise the child is wrapped through
        /// MainGroupLocalType's explicit conversion.
        /// </summary>
        public MainGroupLocalType MainGroup {
            get {
                XElement element = base.GetElement(XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"));
                if (element == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (MainGroupLocalType)element;
            }
            set {
                base.SetElement(XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("GroupAddressGenerationType", "http://butler.com/ProjectFileV1.xsd");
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
            return XTypedServices.CloneXTypedElement<GroupAddressGenerationType>(this);
        }
        
        /// <summary>
        /// Maps MainGroup to the nested type. Duplicate keys throw in Add, so this runs only from
        /// the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd"), typeof(MainGroupLocalType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// Wraps the MainGroup element itself, which carries one required address attribute.
        /// </summary>
        public class MainGroupLocalType : XTypedElement, IXMetaData {
            
            public static explicit operator MainGroupLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<MainGroupLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            public MainGroupLocalType() {
            }
            
            /// <summary>
            /// Here address is an unsigned byte from 0 through 255. This differs from
            /// KNXPortType.address, which is an unchecked string.
            /// </summary>
            public byte address {
                get {
                    XAttribute attribute = base.Attribute(XName.Get("address", ""));
                    if (attribute == null) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<byte>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
                }
                set {
                    base.SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("MainGroup", "http://butler.com/ProjectFileV1.xsd");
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
            /// Clones with the nested type as the argument, so the copy keeps the
            /// MainGroupLocalType wrapper.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<MainGroupLocalType>(this);
            }
            
            ContentModelEntity IXMetaData.GetContentModel() {
                return ContentModelEntity.Default;
            }
        }
    }
    
    /// <summary>
    /// Groups three required children: the communication settings, the redundancy settings and the
    /// group address generation settings.
    /// </summary>
    public class PropertiesType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator PropertiesType(XElement xe) {
            return XTypedServices.ToXTypedElement<PropertiesType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static PropertiesType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence lists Communication, Redundancy and GroupAddressGeneration in that
            // order. The same three qualified names appear in the element dictionary and in the
            // property accessors, so renaming one means changing all three places.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("Communication", "http://butler.com/ProjectFileV1.xsd")),
                new NamedContentModelEntity(XName.Get("Redundancy", "http://butler.com/ProjectFileV1.xsd")),
                new NamedContentModelEntity(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV1.xsd"))
            });
        }
        
        public PropertiesType() {
        }
        
        /// <summary>
        /// On a new instance, reading any of the three properties throws until the matching child
        /// has been set.
        /// </summary>
        public CommunicationType Communication {
            get {
                XElement element = base.GetElement(XName.Get("Communication", "http://butler.com/ProjectFileV1.xsd"));
                if (element == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                // Wrapped through CommunicationType's explicit conversion, so the result uses the
                // same type manager as the parent.
                return (CommunicationType)element;
            }
            set {
                base.SetElement(XName.Get("Communication", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        public RedundancyType Redundancy {
            get {
                XElement element = base.GetElement(XName.Get("Redundancy", "http://butler.com/ProjectFileV1.xsd"));
                if (element == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (RedundancyType)element;
            }
            set {
                base.SetElement(XName.Get("Redundancy", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Returns the wrapper for the nested MainGroup structure, which in turn throws if its own
        /// MainGroup child is missing.
        /// </summary>
        public GroupAddressGenerationType GroupAddressGeneration {
            get {
                XElement element = base.GetElement(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV1.xsd"));
                if (element == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (GroupAddressGenerationType)element;
            }
            set {
                base.SetElement(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("PropertiesType", "http://butler.com/ProjectFileV1.xsd");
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
            return XTypedServices.CloneXTypedElement<PropertiesType>(this);
        }
        
        /// <summary>
        /// Adds one entry per child. These three keys are the only child names this class maps to
        /// wrapper types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Communication", "http://butler.com/ProjectFileV1.xsd"), typeof(CommunicationType));
            localElementDictionary.Add(XName.Get("Redundancy", "http://butler.com/ProjectFileV1.xsd"), typeof(RedundancyType));
            localElementDictionary.Add(XName.Get("GroupAddressGeneration", "http://butler.com/ProjectFileV1.xsd"), typeof(GroupAddressGenerationType));
        }
        
        /// <summary>
        /// Returns the three-entry sequence built once in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
