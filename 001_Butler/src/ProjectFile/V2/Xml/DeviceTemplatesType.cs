/*
 * Maps two parts of the project-file XML onto typed LinqToXsd wrappers. The first is a container
 * whose repeated Device children are read and written as ETSDeviceTemplateType objects. The second
 * is a parameter element that carries only four attributes. Each class wraps an XElement, and its
 * properties read from and write to that element directly. Both classes pass one shared type
 * manager instance into every conversion and list. The static constructor must finish the
 * name-to-type dictionary and the content model before the library asks for them through
 * IXMetaData.
 */
namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    ///There are no comments for DeviceTemplatesType in the schema.
    ///</summary>
    public class DeviceTemplatesType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list over the Device children. It stays null until the Device getter first runs,
        /// and goes back to null when null is assigned to Device.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceTemplateType> DeviceField;
        
        /// <summary>
        /// Static table that maps the Device element name to ETSDeviceTemplateType, so the library
        /// can hand back typed objects for those children. It is filled once and shared by every
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// One-entry sequence model that names the Device child. GetContentModel returns it to the
        /// library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns a raw XElement into this wrapper through the library and the shared type manager,
        /// for example (DeviceTemplatesType)element on an element taken from a loaded document.
        /// </summary>
        public static explicit operator DeviceTemplatesType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<DeviceTemplatesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static DeviceTemplatesType() {
            // This line must come before BuildElementDictionary, which only calls Add on this
            // field. In the reverse order the static constructor throws a NullReferenceException
            // and the type cannot be initialized at all.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public DeviceTemplatesType() {
        }
        
        /// <summary>
        ///There are no comments for ETSDeviceTemplateType in the schema.
        ///</summary>
        public System.Collections.Generic.IList<ETSDeviceTemplateType> Device {
            // Builds the list on first access and returns that same object on later reads. The
            // list is bound to this element and the qualified Device name, so it works on this
            // element's Device children.
            get {
                if ((this.DeviceField == null)) {
                    this.DeviceField = new Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceTemplateType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.DeviceField;
            }
            set {
                // Assigning null clears only the cached field. Existing Device children stay in
                // the element, and a later get wraps them again in a fresh list.
                if ((value == null)) {
                    this.DeviceField = null;
                }
                else {
                    // If no list exists yet, Initialize builds one bound to this element and fills
                    // it from value. If one already exists, SetList swaps its contents for value
                    // and keeps the same list object.
                    if ((DeviceField == null)) {
                        this.DeviceField = Microsoft.Xml.Schema.Linq.XTypedList<ETSDeviceTemplateType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.DeviceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit interface member, so it is reachable only through an IXMetaData reference. It
        /// exposes the static table that the static constructor built.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema type name, in the same namespace that the Device elements use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DeviceTemplatesType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager instance that the cast and the Device list above
        /// are given.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Hands copying to the library and returns the result typed as the base XTypedElement, so
        /// callers cast it back.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Runs once, from the static constructor. A second Add for Device would throw, because
        /// Dictionary rejects duplicate keys.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), typeof(ETSDeviceTemplateType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///There are no comments for ParameterType in the schema.
    ///</summary>
    public class ParameterType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cast from XElement for a parameter element. ParameterType declares no child elements, so
        /// it keeps no list field or element dictionary.
        /// </summary>
        public static explicit operator ParameterType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ParameterType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public ParameterType() {
        }
        
        /// <summary>
        ///There are no comments for Attribute key in the schema.
        ///</summary>
        public ushort key {
            // Attributes are looked up with an empty namespace, unlike the qualified child
            // elements. A missing key throws LinqToXsdException. Otherwise the text is parsed as
            // xs:unsignedShort, whose range of 0 to 65535 matches ushort, so key="42" returns 42.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<ushort>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
            // Writes the number back with the same unsignedShort datatype that the getter parses
            // with, so a value round-trips unchanged.
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute name in the schema.
        ///</summary>
        public string name {
            // name, value and defaultValue are all required xs:string attributes. Each one throws
            // only when its own property is read on an element that lacks it.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute value in the schema.
        ///</summary>
        public string value {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("value", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("value", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute defaultValue in the schema.
        ///</summary>
        public string defaultValue {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("defaultValue", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("defaultValue", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ParameterType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// This type declares no child elements, so it returns the library's default content model
        /// instead of a static sequence.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
