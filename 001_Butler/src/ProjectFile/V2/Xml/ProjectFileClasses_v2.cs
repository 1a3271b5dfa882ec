using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
using Butler.Channels.Xml;

namespace Butler.ProjectFile.V2.Xml {
    /// <summary>
    /// A line inside an area, carrying five required attributes (address, name, description,
    /// comment, key) and an ordered list of Device child elements typed as the nested
    /// DeviceLocalType.
    /// </summary>
    public class LineType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over this element's Device children, held per instance; it stays
        /// null until the Device getter first runs or the setter assigns a list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<DeviceLocalType> DeviceField;
        
        /// <summary>
        /// Maps the qualified child name Device to DeviceLocalType; it is static, so every LineType
        /// shares it, and it is filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence content model naming the single child element Device, shared by all instances
        /// and handed out by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets an existing XElement be cast to LineType, for example (LineType)element, by binding
        /// it through the type manager instead of copying its content by hand.
        /// </summary>
        public static explicit operator LineType(XElement xe) {
            return XTypedServices.ToXTypedElement<LineType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method adds
        /// to it and would hit a null reference otherwise; the content model is built last and
        /// names only Device.
        /// </summary>
        static LineType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Device", "http://butler.com/ProjectFileV2.xsd")));
        }

        /// <summary>
        /// Creates a LineType with no attributes set, so reading any attribute property before
        /// assigning it throws.
        /// </summary>
        public LineType() {
        }

        /// <summary>
        /// Exposes the Device children as a list tied to this element, so code can add or enumerate
        /// devices without touching XElement directly.
        /// </summary>
        public IList<DeviceLocalType> Device {
            get {
                    // Lazily binds the wrapper to this element and the qualified name Device, so a
                    // fresh LineType with no devices yields an empty list rather than null.
                    if ((DeviceField == null)) {
                        DeviceField = new XTypedList<DeviceLocalType>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return DeviceField;
                }
            set {
                // A null assignment only clears the cached wrapper field; the next read of Device
                // builds a new wrapper.
                if ((value == null)) {
                    DeviceField = null;
                }
                else {
                    // The first non-null assignment creates the wrapper from the given items, and
                    // later assignments replace the existing wrapper's contents through SetList
                    // instead of creating a second wrapper.
                    if ((DeviceField == null)) {
                        DeviceField = XTypedList<DeviceLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList(DeviceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The address uses xs:nonNegativeInteger, which has no upper bound, so it is exposed as
        /// decimal rather than a fixed-size integer; an attribute text of "12" reads back as 12m.
        /// </summary>
        public decimal address {
            get {
                XAttribute attr = Attribute(XName.Get("address", ""));
                if ((attr == null)) {
                    // Every attribute of this type is required, so an absent one raises an
                    // exception instead of returning a default; code that must test for presence
                    // can call Attribute with the name first.
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Writes with the same xs:nonNegativeInteger datatype used for reading, so a value
                // set here parses back the same way in the getter.
                SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// The name, description, comment and key properties follow the address pattern, but they
        /// parse as xs:string, so the attribute text is returned as it stands.
        /// </summary>
        public string name {
            get {
                XAttribute attr = Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string description {
            get {
                XAttribute attr = Attribute(XName.Get("description", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string comment {
            get {
                XAttribute attr = Attribute(XName.Get("comment", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("comment", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Key of the line; like the other string attributes it is required, so a line without one
        /// throws on read.
        /// </summary>
        public string key {
            get {
                XAttribute attr = Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the shared child-name map to IXMetaData callers; it names Device as this type's
        /// only local element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // This is the schema type name LineType, which differs from the element name Line
                // under which AreaType holds these items.
                return XName.Get("LineType", "http://butler.com/ProjectFileV2.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a schema fragment; every class in this file
                // returns the same value.
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Produces a copy typed as LineType, so callers get back the concrete class rather than a
        /// bare XTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<LineType>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; Dictionary.Add throws on a duplicate key, so
        /// this must run exactly once per type.
        /// </summary>
        private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), typeof(DeviceLocalType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Type of each Device child of a line; it carries only a required key attribute and no
        /// child elements, so it has no element dictionary and no list fields.
        /// </summary>
        public class DeviceLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Casting an XElement here binds it as a Device entry, as in
            /// (LineType.DeviceLocalType)element.
            /// </summary>
            public static explicit operator DeviceLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<DeviceLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            public DeviceLocalType() {
            }
            
            /// <summary>
            /// The device's key, read as xs:string; an absent key attribute throws rather than
            /// returning null.
            /// </summary>
            public string key {
                get {
                    XAttribute attr = Attribute(XName.Get("key", ""));
                    if ((attr == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    // Reports the element name Device as its schema name, matching the local
                    // element this nested type describes.
                    return XName.Get("Device", "http://butler.com/ProjectFileV2.xsd");
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.Fragment;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<DeviceLocalType>(this);
            }
            
            ContentModelEntity IXMetaData.GetContentModel() {
                    // With no child elements to order, the default content model is returned
                    // instead of a cached sequence.
                    return ContentModelEntity.Default;
            }
        }
    }
    
    /// <summary>
    /// An area holding the same five required attributes as LineType, plus an ordered list of Line
    /// children, each typed as LineType.
    /// </summary>
    public class AreaType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Per-instance cached wrapper over the Line children; it stays null until Line is first
        /// read or assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LineType> LineField;
        
        /// <summary>
        /// Shared map from the qualified child name Line to LineType, filled once in the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence content model naming only Line, shared by every AreaType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator AreaType(XElement xe) {
            return XTypedServices.ToXTypedElement<AreaType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creates the dictionary before filling it, for the same reason as in LineType:
        /// BuildElementDictionary adds to an existing instance.
        /// </summary>
        static AreaType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Line", "http://butler.com/ProjectFileV2.xsd")));
        }
        
        public AreaType() {
        }
        
        /// <summary>
        /// Lines of this area in document order; a getter on an area with no lines gives an empty
        /// list.
        /// </summary>
        public IList<LineType> Line {
            get {
                    if ((LineField == null)) {
                        LineField = new XTypedList<LineType>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Line", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return LineField;
                }
            set {
                // Null clears only the cached field; a later read of Line creates a fresh wrapper.
                if ((value == null)) {
                    LineField = null;
                }
                else {
                    // The first assignment builds the wrapper from the given lines, and later ones
                    // overwrite its contents through SetList.
                    if ((LineField == null)) {
                        LineField = XTypedList<LineType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Line", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList(LineField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Area address as xs:nonNegativeInteger mapped to decimal; "0" reads as 0m, and the schema
        /// type admits no negative value.
        /// </summary>
        public decimal address {
            get {
                XAttribute attr = Attribute(XName.Get("address", ""));
                // Required attribute: reading it while absent throws LinqToXsdException, and so do
                // name, description, comment and key below.
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        public string name {
            get {
                XAttribute attr = Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string description {
            get {
                XAttribute attr = Attribute(XName.Get("description", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string comment {
            get {
                XAttribute attr = Attribute(XName.Get("comment", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("comment", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Key of the area, read as plain string text.
        /// </summary>
        public string key {
            get {
                XAttribute attr = Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name AreaType; the element holding it is named Area inside
                // AreasType.
                return XName.Get("AreaType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            // Returns a copy typed as AreaType rather than as the base class.
            return XTypedServices.CloneXTypedElement<AreaType>(this);
        }
        
        /// <summary>
        /// Registers Line as the only local child element; as with LineType, this runs once from
        /// the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Line", "http://butler.com/ProjectFileV2.xsd"), typeof(LineType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Container of areas: it has no attributes and holds only an ordered list of Area children,
    /// each typed as AreaType.
    /// </summary>
    public class AreasType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached wrapper over the Area children, created on first use of the Area property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<AreaType> AreaField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator AreasType(XElement xe) {
            return XTypedServices.ToXTypedElement<AreasType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds the shared dictionary and then the sequence model for Area; this order is
        /// required, since BuildElementDictionary writes into the dictionary.
        /// </summary>
        static AreasType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Area", "http://butler.com/ProjectFileV2.xsd")));
        }
        
        public AreasType() {
        }
        
        /// <summary>
        /// All areas under this container in document order; reading it never returns null, though
        /// assigning null clears the cached wrapper.
        /// </summary>
        public IList<AreaType> Area {
            get {
                    // Binds the wrapper to this element and the qualified name Area on first read.
                    if ((AreaField == null)) {
                        AreaField = new XTypedList<AreaType>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Area", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return AreaField;
                }
            set {
                if ((value == null)) {
                    AreaField = null;
                }
                else {
                    // The first non-null assignment creates the wrapper from the given areas, and
                    // later ones replace its contents with SetList.
                    if ((AreaField == null)) {
                        AreaField = XTypedList<AreaType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Area", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList(AreaField, value);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema type name is AreasType, with a trailing s, and is distinct from
                // AreaType used for each child.
                return XName.Get("AreasType", "http://butler.com/ProjectFileV2.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            // Returns a copy of this container typed as AreasType.
            return XTypedServices.CloneXTypedElement<AreasType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Area is the only child name registered, so Area is the only child element that gets
            // a typed mapping here.
            localElementDictionary.Add(XName.Get("Area", "http://butler.com/ProjectFileV2.xsd"), typeof(AreaType));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Describes an application program through five required attributes (key, name, description,
    /// deviceType, version) and has no child elements, so it keeps no list fields, dictionary or
    /// sequence model.
    /// </summary>
    public class ApplicationProgramType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Lets an XElement be cast to ApplicationProgramType through the type manager.
        /// </summary>
        public static explicit operator ApplicationProgramType(XElement xe) {
            return XTypedServices.ToXTypedElement<ApplicationProgramType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ApplicationProgramType() {
        }
        
        /// <summary>
        /// The key, name and description of the program parse as xs:string, and each throws if its
        /// attribute is absent.
        /// </summary>
        public string key {
            get {
                XAttribute attr = Attribute(XName.Get("key", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string name {
            get {
                XAttribute attr = Attribute(XName.Get("name", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string description {
            get {
                XAttribute attr = Attribute(XName.Get("description", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The device type is xs:unsignedShort, held as ushort with the range 0 to 65535; "300"
        /// reads back as 300, a value that would not fit the byte used for version.
        /// </summary>
        public ushort deviceType {
            get {
                XAttribute attr = Attribute(XName.Get("deviceType", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<ushort>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
            set {
                SetAttribute(XName.Get("deviceType", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        
        /// <summary>
        /// The version is xs:unsignedByte, held as byte with the range 0 to 255, so a text such as
        /// "3" reads as 3.
        /// </summary>
        public byte version {
            get {
                XAttribute attr = Attribute(XName.Get("version", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<byte>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
            }
            set {
                SetAttribute(XName.Get("version", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name for this class, used in place of an element name since the
                // element holding it is declared elsewhere in the schema.
                return XName.Get("ApplicationProgramType", "http://butler.com/ProjectFileV2.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns a copy typed as ApplicationProgramType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ApplicationProgramType>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // With attributes only and no child sequence, the default content model is returned.
            return ContentModelEntity.Default;
        }
    }
}
