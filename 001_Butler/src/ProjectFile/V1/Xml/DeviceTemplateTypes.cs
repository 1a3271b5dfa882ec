/*
 * Typed wrappers over the device-template part of a project file's XML. Each class sits on an
 * XElement and reads its children and attributes from that element on every access.
 * DeviceTemplatesType holds a list of ETSDeviceTemplateType entries. Each entry holds one
 * ApplicationProgram element, one CommunicationObjects element (the nested
 * CommunicationObjectsLocalType, itself a list of CommunicationObjectType) and a list of
 * ParameterType items that carry attributes only. The three container classes each build a
 * name-to-type table and a content model once in a static constructor and expose them through
 * IXMetaData. Casts, lists, metadata and Clone all use the one shared LinqToXsdTypeManager
 * instance, so every conversion resolves types the same way.
 */
namespace Butler.ProjectFile.V1.Xml
{   /// <summary>
    /// Element that contains the XML representation of ETS device templates
    /// </summary>
    public class DeviceTemplatesType : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData	{
        
        /// <summary>
        /// Backing list for Device, created lazily and bound to this element. It is null until the
        /// getter first runs or a list is assigned, and it goes back to null when null is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceTemplateType> DeviceField;
        
        /// <summary>
        /// Shared by all instances. It maps each allowed child element's qualified name to the
        /// wrapper type used for it; here that is only Device to ETSDeviceTemplateType.
        /// BuildElementDictionary fills it once from the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared description of the allowed child sequence. It is built after the dictionary in
        /// the static constructor and handed out unchanged by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts the XElement to XTypedElement type
        /// </summary>
        public static explicit operator DeviceTemplatesType(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing element as this type through XTypedServices, with the same type
            // manager used everywhere else in these classes, so a loaded element resolves its
            // children through the same table.
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<DeviceTemplatesType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must be created before
        /// BuildElementDictionary adds to it, so the first two steps cannot swap places.
        /// </summary>
        static DeviceTemplatesType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The sequence names the Device element only once. The Device property exposes any
            // number of those children as a list.
            contentModel = new global::Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new global::Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"))
                    });
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public DeviceTemplatesType() {
        }
        
        /// <summary>
        /// Gets Device list
        /// </summary>
        public global::System.Collections.Generic.IList<ETSDeviceTemplateType> Device {
            // The first read creates an XTypedList bound to this element and the Device name, and
            // later reads return that same list object. The getter never returns null, even when
            // the element has no Device children.
            get {
                if ((this.DeviceField == null)) {
                    this.DeviceField = new global::Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceTemplateType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.DeviceField;
            }
            // There are three cases. Null clears only the cached field; this branch touches no
            // child elements, so the next get builds a fresh list over whatever Device children
            // remain. A list assigned before any read goes through XTypedList.Initialize to build
            // the bound list from the given items. Otherwise SetList replaces the contents of the
            // existing bound list with the given items.
            set {
                if ((value == null)) {
                    this.DeviceField = null;
                }
                else {
                    if ((this.DeviceField == null)) {
                        this.DeviceField = global::Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceTemplateType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.DeviceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit interface members let the library read the static tables and schema identity
        /// without adding them to the class's public members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified schema type name. Its local part matches the class name, and it uses
                // the same namespace as the child element names.
                return global::System.Xml.Linq.XName.Get("DeviceTemplatesType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same singleton used by the cast, the Device list and Clone, so metadata and
                // conversions agree on type resolution.
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Passes this type as the generic argument, so the copy is a DeviceTemplatesType even
            // though the return type is the base class.
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DeviceTemplatesType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Adds exactly one entry. Dictionary.Add throws on a duplicate key, so this method
            // must run only once, from the static constructor.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"), typeof(ETSDeviceTemplateType));
        }
        
        /// <summary>
        /// Returns the model built in the static constructor rather than a new one on each call.
        /// </summary>
        global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Represents the schema type 'ETSDeviceTemplateType'.
    /// </summary>
    public class ETSDeviceTemplateType : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData	{
        
        /// <summary>
        /// Backing list for Parameter. It follows the same lazy, null-resettable pattern as
        /// DeviceField in DeviceTemplatesType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Microsoft.Xml.Schema.Linq.XTypedList<ParameterType> ParameterField;
        
        /// <summary>
        /// Per-type table of the three child element names and their wrapper types. All instances
        /// share it, and it is filled once by BuildElementDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the three child names, built once after the dictionary and returned by
        /// GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Casts the XElement to XTypedElement type
        /// </summary>
        public static explicit operator ETSDeviceTemplateType(global::System.Xml.Linq.XElement xe) {
            // Used wherever a plain XElement must be viewed as a device template, for example the
            // items in DeviceTemplatesType.Device. It goes through the shared type manager.
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ETSDeviceTemplateType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// As in the other container classes, the dictionary is created and filled before the
        /// content model is built.
        /// </summary>
        static ETSDeviceTemplateType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The entries give the expected child order: ApplicationProgram, then
            // CommunicationObjects, then Parameter. The dictionary filled just before holds these
            // same three names.
            contentModel = new global::Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new global::Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ApplicationProgram", @"http://butler.com/ProjectFileV1.xsd")),
                        new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("CommunicationObjects", @"http://butler.com/ProjectFileV1.xsd")),
                        new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Parameter", @"http://butler.com/ProjectFileV1.xsd"))
                    });
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public ETSDeviceTemplateType() {
        }
        
        /// <summary>
        /// Gets ApplicationProgram element
        /// </summary>
        public ApplicationProgramType ApplicationProgram {
            // Required child. When no ApplicationProgram child is found, the getter throws
            // LinqToXsdException instead of returning null, so code reading an incomplete template
            // must expect the exception. A found element is converted with
            // ApplicationProgramType's explicit cast.
            get {
                global::System.Xml.Linq.XElement tempElement = this.GetElement(global::System.Xml.Linq.XName.Get("ApplicationProgram", @"http://butler.com/ProjectFileV1.xsd"));
                if ((tempElement == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ApplicationProgramType)(tempElement));
            }
            // Writes through SetElement under the same qualified name the getter looks up, so the
            // getter finds the value afterwards.
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("ApplicationProgram", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Gets CommunicationObjects element
        /// </summary>
        public CommunicationObjectsLocalType CommunicationObjects {
            // Required child, same pattern as ApplicationProgram. A missing element throws, and a
            // found one is converted with the nested CommunicationObjectsLocalType cast defined
            // below.
            get {
                global::System.Xml.Linq.XElement tempElement = this.GetElement(global::System.Xml.Linq.XName.Get("CommunicationObjects", @"http://butler.com/ProjectFileV1.xsd"));
                if ((tempElement == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((CommunicationObjectsLocalType)(tempElement));
            }
            // Writes under the CommunicationObjects name that the getter and the content model
            // both use.
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("CommunicationObjects", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        /// <summary>
        /// Gets Parameter list
        /// </summary>
        public global::System.Collections.Generic.IList<ParameterType> Parameter {
            // Lazily creates and caches a list bound to the Parameter name. The getter never
            // returns null, and a template with no Parameter children gives a list with no items.
            get {
                if ((this.ParameterField == null)) {
                    this.ParameterField = new global::Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Parameter", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.ParameterField;
            }
            // Null clears only the cached field. A first assignment goes through Initialize, and a
            // later one replaces the items of the existing list through SetList.
            set {
                if ((value == null)) {
                    this.ParameterField = null;
                }
                else {
                    if ((this.ParameterField == null)) {
                        this.ParameterField = global::Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Parameter", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.ParameterField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets name attribute
        /// </summary>
        public string name {
            // Required attribute in no namespace. A missing name throws LinqToXsdException;
            // otherwise the text is parsed as xs:string.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("name", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Stored under the unqualified name with the xs:string datatype, which is the same
            // name and type the getter reads.
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("name", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets manufacturer attribute
        /// </summary>
        public string manufacturer {
            // Required like name. A template without a manufacturer attribute throws when this
            // property is read.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("manufacturer", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("manufacturer", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets key attribute
        /// </summary>
        public string key {
            // Optional attribute. Unlike name, manufacturer and catalogEntryKey, this getter has
            // no missing-attribute check and passes whatever Attribute returns straight to
            // ParseValue.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("key", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // This key is an xs:string on templates, while ParameterType.key below is an unsigned
            // short.
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("key", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets modified attribute
        /// </summary>
        public string modified {
            // Same optional pattern as key: there is no null check before ParseValue.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("modified", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("modified", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets description attribute
        /// </summary>
        public string description {
            // Optional string attribute read without a presence check, like key and modified.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("description", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("description", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets comment attribute
        /// </summary>
        public string comment {
            // Optional string attribute with the same unchecked read as description.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("comment", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("comment", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets productName attribute
        /// </summary>
        public string productName {
            // Optional, like the other product attributes that follow, all read as plain
            // xs:string.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("productName", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("productName", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets productFamily attribute
        /// </summary>
        public string productFamily {
            // Optional string attribute, read without a presence check.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("productFamily", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("productFamily", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets productType attribute
        /// </summary>
        public string productType {
            // Optional string attribute, read without a presence check.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("productType", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("productType", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets catalogEntryKey attribute
        /// </summary>
        public string catalogEntryKey {
            // Required. With name and manufacturer, it is one of the three attributes whose
            // getters throw LinqToXsdException when the attribute is absent.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("catalogEntryKey", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("catalogEntryKey", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets address attribute
        /// </summary>
        public System.Nullable<decimal> address {
            // The only attribute here with an explicit absent case: a missing address gives a null
            // decimal?. Otherwise the text is parsed as xs:nonNegativeInteger into decimal,
            // because that schema type has no upper bound; for example, address="12" reads back as
            // 12m.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("address", @""));
                if ((attribute == null)) {
                    return default(global::System.Nullable<decimal>);
                }
                return new global::System.Nullable<decimal>(global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype));
            }
            // Writes the nullable value with the xs:nonNegativeInteger datatype, the same type the
            // getter parses with.
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("address", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// Gets isPowerSupply attribute
        /// </summary>
        public string isPowerSupply {
            // Kept as xs:string rather than parsed as a boolean, so callers get the attribute's
            // raw text and must interpret it themselves. It is optional and has no presence check.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("isPowerSupply", @""));
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("isPowerSupply", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the static three-entry table to the library through the explicit interface
        /// member.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Schema type name. Like DeviceTemplatesType and ParameterType, its local part
                // matches the class name.
                return global::System.Xml.Linq.XName.Get("ETSDeviceTemplateType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same singleton used by every cast and list in this file.
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Passes ETSDeviceTemplateType as the generic argument so the copy keeps this runtime
            // type.
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ETSDeviceTemplateType>(this);
        }
        
        /// <summary>
        /// One entry per name in the content model. These types decide which wrapper each child is
        /// read as, so the keys must stay in step with the sequence built in the static
        /// constructor. A second run would throw on the duplicate keys.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ApplicationProgram", @"http://butler.com/ProjectFileV1.xsd"), typeof(ApplicationProgramType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("CommunicationObjects", @"http://butler.com/ProjectFileV1.xsd"), typeof(CommunicationObjectsLocalType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Parameter", @"http://butler.com/ProjectFileV1.xsd"), typeof(ParameterType));
        }
        
        /// <summary>
        /// Returns the three-entry sequence built once in the static constructor.
        /// </summary>
        global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        /// <summary>
        /// Represents the anonymous schema type 'CommunicationObjectsLocalType'.
        /// </summary>
        public class CommunicationObjectsLocalType : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData		{
            
            /// <summary>
            /// Backing list for CommunicationObject, created on first read and reset to null when
            /// null is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType> CommunicationObjectField;
            
            /// <summary>
            /// Maps the single CommunicationObject child name to CommunicationObjectType. It is
            /// filled once from this nested class's own static constructor, separate from the outer
            /// class's table of the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
            
            /// <summary>
            /// Single-entry sequence, built once and returned by GetContentModel.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Casts the XElement to XTypedElement type
            /// </summary>
            public static explicit operator CommunicationObjectsLocalType(global::System.Xml.Linq.XElement xe) {
                // The ETSDeviceTemplateType.CommunicationObjects getter uses this cast to view its
                // required child through this wrapper.
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CommunicationObjectsLocalType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Same order as the outer classes: the dictionary is created, then filled, then the
            /// content model is built.
            /// </summary>
            static CommunicationObjectsLocalType() {
                localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                BuildElementDictionary();
                // The sequence names CommunicationObject once, and the list property below exposes
                // any number of those children.
                contentModel = new global::Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new global::Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("CommunicationObject", @"http://butler.com/ProjectFileV1.xsd"))
                        });
            }
            
            /// <summary>
            /// Default constructor
            /// </summary>
            public CommunicationObjectsLocalType() {
            }
            
            /// <summary>
            /// Gets CommunicationObject list
            /// </summary>
            public global::System.Collections.Generic.IList<CommunicationObjectType> CommunicationObject {
                // Creates the bound list on first read and returns the same object afterwards, so
                // the getter never returns null.
                get {
                    if ((this.CommunicationObjectField == null)) {
                        this.CommunicationObjectField = new global::Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("CommunicationObject", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    return this.CommunicationObjectField;
                }
                // Null clears only the cached field. A first assignment initialises the bound list
                // from the given items, and a later one replaces its items through SetList.
                set {
                    if ((value == null)) {
                        this.CommunicationObjectField = null;
                    }
                    else {
                        if ((this.CommunicationObjectField == null)) {
                            this.CommunicationObjectField = global::Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("CommunicationObject", @"http://butler.com/ProjectFileV1.xsd"));
                        }
                        else {
                            global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.CommunicationObjectField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Hands the library this nested class's own element table, not the outer class's.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    // Reports the element name CommunicationObjects, not the class name. The other
                    // classes in this file all report a name equal to their class name.
                    return global::System.Xml.Linq.XName.Get("CommunicationObjects", @"http://butler.com/ProjectFileV1.xsd");
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    // The same shared type manager as the outer classes.
                    return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Creates a copy of this instance.
            /// </summary>
            public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                // Passes CommunicationObjectsLocalType as the generic argument, so the copy keeps
                // the nested type.
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CommunicationObjectsLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                // The single entry decides that each CommunicationObject child is read as
                // CommunicationObjectType. It must match the name in the content model.
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("CommunicationObject", @"http://butler.com/ProjectFileV1.xsd"), typeof(CommunicationObjectType));
            }
            
            global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // Returns the single-entry sequence built once in the static constructor.
                return contentModel;
            }
        }
    }
}

namespace Butler.ProjectFile.V1.Xml
{   /// <summary>
    /// Represents the schema type 'ParameterType'.
    /// </summary>
    public class ParameterType : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData	{
        
        /// <summary>
        /// Casts the XElement to XTypedElement type
        /// </summary>
        public static explicit operator ParameterType(global::System.Xml.Linq.XElement xe) {
            // DeviceTemplate parameter lists use this cast to view each Parameter child element as
            // a ParameterType.
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ParameterType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public ParameterType() {
        }
        
        /// <summary>
        /// Gets key attribute
        /// </summary>
        public ushort key {
            // Required, and parsed as xs:unsignedShort into ushort, so the usable range is 0 to
            // 65535; for example, key="300" reads as 300. A missing key throws LinqToXsdException.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("key", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<ushort>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
            set {
                // Written with the xs:unsignedShort datatype, the same type the getter parses
                // with.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("key", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        
        /// <summary>
        /// Gets name attribute
        /// </summary>
        public string name {
            // Required xs:string. All four attributes of this type throw when they are missing,
            // unlike most attributes of ETSDeviceTemplateType.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("name", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("name", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets value attribute
        /// </summary>
        public string value {
            // Required xs:string holding the parameter's current text. It is read and written
            // under the unqualified name value.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("value", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("value", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets defaultValue attribute
        /// </summary>
        public string defaultValue {
            // Required like value. A parameter without a defaultValue attribute throws when this
            // property is read.
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("defaultValue", @""));
                if ((attribute == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("defaultValue", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Schema type name whose local part matches the class name, in the same namespace
                // as the other types here.
                return global::System.Xml.Linq.XName.Get("ParameterType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports the same SchemaOrigin.Fragment value as every other class in this file.
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same singleton used by this class's cast, so metadata and conversion agree.
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Passes ParameterType as the generic argument, so the copy is returned as a
            // ParameterType.
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ParameterType>(this);
        }
        
        global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Parameters have no child elements here. This returns ContentModelEntity.Default
            // instead of a built sequence, and the class keeps no static element table or content
            // model of its own.
            return global::Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
