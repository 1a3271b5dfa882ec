/*
 * Typed LINQ to XSD wrappers over XElement trees for building parts, the device lists they own,
 * and a nested container that lets a building part hold further building parts, so the types form
 * a recursive tree. None of these classes stores XML data of its own; every property reads or
 * writes the underlying element through XTypedElement helpers, and the only instance state is a
 * lazily built list view. Explicit conversions from XElement and the Device or BuildingPart lists
 * all go through LinqToXsdTypeManager.Instance. Each class's static constructor fills a
 * name-to-type dictionary and a sequence content model, which the library reads back through the
 * IXMetaData members. Required children and attributes throw LinqToXsdException when absent
 * instead of returning null.
 */
namespace Butler.ProjectFile.V1.Xml {
    using System;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Wraps an element whose children are repeated Device entries of RefKNXDeviceType and which
    /// carries a required modified attribute; BuildingPartType uses it as the type of its
    /// KnxDevices child.
    /// </summary>
    public class KNXDevicesType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<RefKNXDeviceType> DeviceField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casting an XElement yields a typed view bound to the shared type manager;
        /// BuildingPartType.KnxDevices relies on this cast when it reads its child.
        /// </summary>
        public static explicit operator KNXDevicesType(XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<KNXDevicesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        static KNXDevicesType() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it. Swapping these two lines would throw inside the type initializer
            // and leave the class unusable.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // One-entry sequence: Device is the only child name this element expects.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"))});
        }

        /// <summary>
        /// A new instance has no Device children and no modified attribute, so reading modified
        /// throws until a value has been set.
        /// </summary>
        public KNXDevicesType() {
        }

        public IList<RefKNXDeviceType> Device {
            get {
                // The object cast forces a plain reference comparison. The list is built once, and
                // later reads return the same instance bound to this element and the Device name.
                if ((object)DeviceField == null) {
                    DeviceField = new Microsoft.Xml.Schema.Linq.XTypedList<RefKNXDeviceType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                }
                return DeviceField;
            }
            set {
                // Assigning null only drops the cached list; the next read of Device builds a new
                // list bound to this element again.
                if ((value == null)) {
                    DeviceField = null;
                }
                else {
                    if ((DeviceField == null)) {
                        // First non-null assignment: Initialize creates the list from the supplied
                        // items in one step.
                        DeviceField = Microsoft.Xml.Schema.Linq.XTypedList<RefKNXDeviceType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        // A list already exists, so SetList replaces its contents with the new
                        // items and keeps the same list object that earlier callers may still
                        // hold.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(DeviceField, value);
                    }
                }
            }
        }

        public string modified {
            get {
                // The lookup uses an empty namespace, so only an unqualified attribute named
                // modified is found.
                XAttribute a = base.Attribute(XName.Get("modified", ""));
                if ((a == null)) {
                    // Required attribute: an element without it is treated as an error rather than
                    // yielding null.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    // The attribute text is read through the built-in NMTOKEN datatype and
                    // returned as a string.
                    return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
                }
            }
            set {
                // Writes with the same NMTOKEN datatype the getter uses, so reads and writes agree
                // on the value's type.
                base.SetAttribute(XName.Get("modified", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }

        /// <summary>
        /// The IXMetaData members are explicit interface implementations, hidden from normal
        /// callers. The library reaches them through the interface to learn child types, the schema
        /// name, the origin, the type manager and the content model.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of the schema type this class stands for.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("KNXDevicesType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        /// <summary>
        /// Every class in this namespace reports SchemaOrigin.Fragment here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// The same singleton that the conversion operator and the list views use, so every lookup
        /// goes through one manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Delegates the copy to the library and returns it as the base XTypedElement, so callers
        /// must cast it back to KNXDevicesType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called once from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each child name may be registered only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"), typeof(RefKNXDeviceType));
        }

        /// <summary>
        /// Returns the sequence built in the static constructor; every instance shares that one
        /// object.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Same shape as KNXDevicesType, with a Device list of RefKNXDeviceType, but with no attribute
    /// of its own. BuildingPartType uses it as the type of its LogicDevices child.
    /// </summary>
    public class LogicDevicesType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<RefKNXDeviceType> DeviceField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator LogicDevicesType(XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<LogicDevicesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before the type is first used. The order is the same as in KNXDevicesType:
        /// create the dictionary, fill it, then build the content model.
        /// </summary>
        static LogicDevicesType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"))});
        }

        /// <summary>
        /// A new instance has no children, so Device reads as an empty list.
        /// </summary>
        public LogicDevicesType() {
        }

        public IList<RefKNXDeviceType> Device {
            get {
                // Built on the first read and reused afterwards, so every caller sees the same
                // list object.
                if ((object)DeviceField == null) {
                    DeviceField = new Microsoft.Xml.Schema.Linq.XTypedList<RefKNXDeviceType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                }
                return DeviceField;
            }
            set {
                // A null assignment discards the cached list, and the next read rebuilds it over
                // whatever Device children the element still has.
                if ((value == null)) {
                    DeviceField = null;
                }
                else {
                    if ((DeviceField == null)) {
                        // Initialize is used only the first time; after that, SetList below swaps
                        // the contents of the existing list in place.
                        DeviceField = Microsoft.Xml.Schema.Linq.XTypedList<RefKNXDeviceType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(DeviceField, value);
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema type name differs from the element name LogicDevices, under which
                // BuildingPartType stores this child.
                return XName.Get("LogicDevicesType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies through the library, like every Clone in this namespace, and returns the copy
        /// typed as the base class.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Same single mapping as KNXDevicesType: Device children become RefKNXDeviceType.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Device", "http://butler.com/ProjectFileV1.xsd"), typeof(RefKNXDeviceType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// A building part has nine required child elements in a fixed sequence, plus required type and
    /// uuid attributes. Through BuildingParts it holds further BuildingPartType elements, so parts
    /// can nest to any depth.
    /// </summary>
    public class BuildingPartType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator BuildingPartType(XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<BuildingPartType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        static BuildingPartType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order the sequence content model expects for the children.
            // BuildElementDictionary registers the same nine names with their wrapper types.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd")), 
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd")), 
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd")), 
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd")), 
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("KnxDevices", "http://butler.com/ProjectFileV1.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("KnxDeviceGUIs", "http://butler.com/ProjectFileV1.xsd")), 
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LogicDevices", "http://butler.com/ProjectFileV1.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd")), 
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("BuildingParts", "http://butler.com/ProjectFileV1.xsd"))});
        }

        /// <summary>
        /// A new part has none of its required children or attributes, so each getter throws until
        /// its matching setter has been called.
        /// </summary>
        public BuildingPartType() {
        }

        public NameType Name {
            get {
                // Each element getter in this class follows the same pattern: look up the child by
                // its qualified name, throw LinqToXsdException if it is absent, otherwise cast it
                // through the target type's explicit operator.
                XElement e = base.GetElement(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    // The explicit conversion wraps the found XElement as NameType through the
                    // shared type manager.
                    return ((NameType)(e));
                }
            }
            set {
                // Stores value as the Name child, under the same qualified name the getter reads.
                base.SetElement(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        public HelpType Help {
            get {
                XElement e = base.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((HelpType)(e));
                }
            }
            set {
                base.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Vendor has no specific wrapper class; it is exposed as the base XTypedElement, which
        /// matches its dictionary entry.
        /// </summary>
        public Microsoft.Xml.Schema.Linq.XTypedElement Vendor {
            get {
                XElement e = base.GetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    // The cast targets the base type, so callers receive a generic typed view
                    // without Vendor-specific properties.
                    return ((Microsoft.Xml.Schema.Linq.XTypedElement)(e));
                }
            }
            set {
                base.SetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        public ButlerObjectType ButlerObject {
            get {
                XElement e = base.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((ButlerObjectType)(e));
                }
            }
            set {
                base.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Typed as KNXDevicesType, so that element's Device list and required modified attribute
        /// can be reached from a building part.
        /// </summary>
        public KNXDevicesType KnxDevices {
            get {
                XElement e = base.GetElement(XName.Get("KnxDevices", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((KNXDevicesType)(e));
                }
            }
            set {
                base.SetElement(XName.Get("KnxDevices", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Like Vendor, KnxDeviceGUIs is exposed only as the base XTypedElement.
        /// </summary>
        public Microsoft.Xml.Schema.Linq.XTypedElement KnxDeviceGUIs {
            get {
                XElement e = base.GetElement(XName.Get("KnxDeviceGUIs", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((Microsoft.Xml.Schema.Linq.XTypedElement)(e));
                }
            }
            set {
                base.SetElement(XName.Get("KnxDeviceGUIs", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Typed as LogicDevicesType, whose Device list holds RefKNXDeviceType entries just as
        /// KnxDevices does.
        /// </summary>
        public LogicDevicesType LogicDevices {
            get {
                XElement e = base.GetElement(XName.Get("LogicDevices", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((LogicDevicesType)(e));
                }
            }
            set {
                base.SetElement(XName.Get("LogicDevices", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Reading this property fails with LinqToXsdException on any part that lacks the element,
        /// even if every other child is present.
        /// </summary>
        public RefGroupAddressGUIsType GroupAddressGUIs {
            get {
                XElement e = base.GetElement(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((RefGroupAddressGUIsType)(e));
                }
            }
            set {
                base.SetElement(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Container for nested parts. Its BuildingPart list holds BuildingPartType items, and that
        /// is what makes the structure recursive.
        /// </summary>
        public BuildingPartsLocalType BuildingParts {
            get {
                XElement e = base.GetElement(XName.Get("BuildingParts", "http://butler.com/ProjectFileV1.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                else {
                    return ((BuildingPartsLocalType)(e));
                }
            }
            set {
                base.SetElement(XName.Get("BuildingParts", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Required string attribute in no namespace, read and written with the built-in string
        /// datatype, so, unlike modified, no token rule is attached to it.
        /// </summary>
        public string type {
            get {
                XAttribute a = base.Attribute(XName.Get("type", ""));
                if ((a == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            set {
                base.SetAttribute(XName.Get("type", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Stored and returned as a plain string; nothing in this class checks that the value has
        /// any identifier format.
        /// </summary>
        public string uuid {
            get {
                XAttribute a = base.Attribute(XName.Get("uuid", ""));
                if ((a == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            set {
                base.SetAttribute(XName.Get("uuid", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified schema type name for building parts; each nested entry in
                // BuildingParts carries this same type.
                return XName.Get("BuildingPartType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Returns a library-made copy typed as the base XTypedElement; cast it back to
        /// BuildingPartType before use.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Nine entries, one for each name in the content model. Vendor and KnxDeviceGUIs map to
        /// the base XTypedElement because no specific wrapper exists for them.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Name", "http://butler.com/ProjectFileV1.xsd"), typeof(NameType));
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Vendor", "http://butler.com/ProjectFileV1.xsd"), typeof(Microsoft.Xml.Schema.Linq.XTypedElement));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(XName.Get("KnxDevices", "http://butler.com/ProjectFileV1.xsd"), typeof(KNXDevicesType));
            localElementDictionary.Add(XName.Get("KnxDeviceGUIs", "http://butler.com/ProjectFileV1.xsd"), typeof(Microsoft.Xml.Schema.Linq.XTypedElement));
            localElementDictionary.Add(XName.Get("LogicDevices", "http://butler.com/ProjectFileV1.xsd"), typeof(LogicDevicesType));
            localElementDictionary.Add(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd"), typeof(RefGroupAddressGUIsType));
            localElementDictionary.Add(XName.Get("BuildingParts", "http://butler.com/ProjectFileV1.xsd"), typeof(BuildingPartsLocalType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Nested type for the container held in a part's BuildingParts child. Its only children
        /// are repeated BuildingPart elements, each wrapped as the enclosing BuildingPartType.
        /// </summary>
        public class BuildingPartsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<BuildingPartType> BuildingPartField;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

            public static explicit operator BuildingPartsLocalType(XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<BuildingPartsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Registers BuildingPart as the single expected child. The dictionary must exist
            /// before BuildElementDictionary adds to it.
            /// </summary>
            static BuildingPartsLocalType() {
                localElementDictionary = new Dictionary<XName, Type>();
                BuildElementDictionary();
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(XName.Get("BuildingPart", "http://butler.com/ProjectFileV1.xsd"))});
            }

            /// <summary>
            /// Starts empty, so BuildingPart reads as an empty list until items are added.
            /// </summary>
            public BuildingPartsLocalType() {
            }

            /// <summary>
            /// Each item is a full BuildingPartType that can hold its own BuildingParts, so a walk
            /// over this list may have to recurse.
            /// </summary>
            public IList<BuildingPartType> BuildingPart {
                get {
                    if ((object)BuildingPartField == null) {
                        BuildingPartField = new Microsoft.Xml.Schema.Linq.XTypedList<BuildingPartType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("BuildingPart", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    return BuildingPartField;
                }
                set {
                    // Null clears only the cached view; the next read builds a new list bound to
                    // this element and the BuildingPart name.
                    if ((value == null)) {
                        BuildingPartField = null;
                    }
                    else {
                        if ((BuildingPartField == null)) {
                            // On the first assignment the list is built directly from value; later
                            // assignments go through SetList and keep the existing list object.
                            BuildingPartField = Microsoft.Xml.Schema.Linq.XTypedList<BuildingPartType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("BuildingPart", "http://butler.com/ProjectFileV1.xsd"));
                        }
                        else {
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(BuildingPartField, value);
                        }
                    }
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    // Reports the element name BuildingParts rather than a type name, which
                    // matches the name under which BuildingPartType stores this child.
                    return XName.Get("BuildingParts", "http://butler.com/ProjectFileV1.xsd");
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }

            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }

            private static void BuildElementDictionary() {
                // Maps BuildingPart children back to the enclosing BuildingPartType, which closes
                // the recursion between the two classes.
                localElementDictionary.Add(XName.Get("BuildingPart", "http://butler.com/ProjectFileV1.xsd"), typeof(BuildingPartType));
            }

            /// <summary>
            /// Returns the one-entry sequence built by the static constructor; every instance
            /// shares it.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
