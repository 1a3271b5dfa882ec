/*
 * Wraps a device-template element of the project-file XML in a typed LinqToXsd class, with a
 * nested class for its CommunicationObjects child. Properties go straight to the underlying
 * XElement. Single children are fetched by qualified name and cast to their wrapper types. The
 * repeated Parameter and CommunicationObject children are exposed as lazily built lists.
 * Attributes are parsed from text with built-in XML Schema datatypes; the required children and
 * most attributes throw LinqToXsdException when absent, while address yields null. Each class
 * fills its static element dictionary and content model in its static constructor, and the library
 * reads them back through the explicit IXMetaData members.
 */
namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    ///There are no comments for ETSDeviceTemplateType in the schema.
    ///</summary>
    public class ETSDeviceTemplateType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list over the Parameter children. It stays null until the Parameter getter first
        /// builds it, and the setter can reset it to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ParameterType> ParameterField;
        
        /// <summary>
        /// Maps each child element name this type allows to its wrapper class, so
        /// ApplicationProgram, CommunicationObjects and Parameter children come back as typed
        /// objects. It is static, so one table serves every instance and is filled only once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model that lists the three child names in order. GetContentModel returns it to
        /// the library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit cast from a raw XElement to this wrapper, done by the library with the shared
        /// type manager. It lets callers write (ETSDeviceTemplateType)element for an element taken
        /// from a loaded document.
        /// </summary>
        public static explicit operator ETSDeviceTemplateType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ETSDeviceTemplateType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static ETSDeviceTemplateType() {
            // The dictionary has to exist before BuildElementDictionary runs, because that method
            // only adds to it. Swapping these two lines would throw a NullReferenceException
            // inside the static constructor and leave the type unusable.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order here is ApplicationProgram, then CommunicationObjects, then Parameter. It
            // is the same order in which BuildElementDictionary registers the three names.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public ETSDeviceTemplateType() {
        }
        
        /// <summary>
        ///There are no comments for ApplicationProgram in the schema.
        ///</summary>
        public ApplicationProgramType ApplicationProgram {
            // Looks up the ApplicationProgram child by its qualified name. There is no fallback
            // value, so a template without this child throws instead of returning null.
            get {
                System.Xml.Linq.XElement element = base.GetElement(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The cast runs ApplicationProgramType's explicit conversion from XElement and
                // yields the typed wrapper for the child that was found.
                return ((ApplicationProgramType)(element));
            }
            // Passes value to the library's SetElement under the same qualified ApplicationProgram
            // name that the getter reads back.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///There are no comments for CommunicationObjects in the schema.
        ///</summary>
        public CommunicationObjectsLocalType CommunicationObjects {
            // Same lookup as ApplicationProgram. The found element is converted with the explicit
            // operator of the nested CommunicationObjectsLocalType defined below.
            get {
                System.Xml.Linq.XElement element = base.GetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // A missing CommunicationObjects child has already thrown above, so this cast
                // always receives a non-null element.
                return ((CommunicationObjectsLocalType)(element));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///There are no comments for ParameterType in the schema.
        ///</summary>
        public System.Collections.Generic.IList<ParameterType> Parameter {
            // Built on first access and then reused, so every read returns the same list object
            // until the setter replaces or clears it. The list is bound to this element and the
            // qualified Parameter name.
            get {
                if ((this.ParameterField == null)) {
                    this.ParameterField = new Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.ParameterField;
            }
            set {
                // Assigning null clears only the cached list field. The next get builds a fresh
                // list over whatever Parameter children the element then holds.
                if ((value == null)) {
                    this.ParameterField = null;
                }
                else {
                    // With no cached list yet, Initialize creates one bound to this element and
                    // loads it from value. Otherwise SetList replaces the contents of the existing
                    // list with value, keeping the same list object.
                    if ((ParameterField == null)) {
                        this.ParameterField = Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.ParameterField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute name in the schema.
        ///</summary>
        public string name {
            // Attributes are looked up with an empty namespace, so they are unqualified, unlike
            // the child elements, which carry the schema namespace. A missing name throws
            // LinqToXsdException. A present name is parsed as xs:string.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Stores value as the name attribute, typed as xs:string. The getter reads the same
            // attribute back.
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute manufacturer in the schema.
        ///</summary>
        public string manufacturer {
            // Required like name: reading a template that lacks manufacturer throws rather than
            // yielding null or an empty string.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("manufacturer", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("manufacturer", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute key in the schema.
        ///</summary>
        public string key {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute modified in the schema.
        ///</summary>
        public string modified {
            // modified is kept as an xs:string. No date parsing happens here, so its text comes
            // back as stored in the file.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("modified", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("modified", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute description in the schema.
        ///</summary>
        public string description {
            // description and comment follow the same rule. Both are required, so reading either
            // one from an element without it throws.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("description", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("description", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute comment in the schema.
        ///</summary>
        public string comment {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("comment", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("comment", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute productName in the schema.
        ///</summary>
        public string productName {
            // productName, productFamily and productType are separate required xs:string
            // attributes. A missing one throws only when its own property is read, so the others
            // can still be read.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("productName", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("productName", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute productFamily in the schema.
        ///</summary>
        public string productFamily {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("productFamily", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("productFamily", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute productType in the schema.
        ///</summary>
        public string productType {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("productType", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("productType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute catalogEntryKey in the schema.
        ///</summary>
        public string catalogEntryKey {
            // catalogEntryKey is also read as plain xs:string text. The getter does not compare or
            // resolve it against anything.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("catalogEntryKey", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("catalogEntryKey", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///There are no comments for Attribute address in the schema.
        ///</summary>
        public System.Nullable<decimal> address {
            // address is optional: its type is nullable, and a missing attribute is not an error.
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("address", ""));
                // No attribute means null, so callers must handle a template that has no address.
                if ((attribute == null)) {
                    return null;
                }
                // The text is parsed with the xs:nonNegativeInteger datatype and returned as
                // decimal. decimal can hold values larger than long's maximum. For address="12"
                // the getter returns 12m.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            // The setter writes with the same nonNegativeInteger datatype, so the stored text and
            // the getter agree on format.
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("address", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the static name-to-type table to the library. The member is implemented
        /// explicitly, so it is reachable only through an IXMetaData reference.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the qualified schema type name of this wrapper, in the same namespace as its
        /// child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ETSDeviceTemplateType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        /// <summary>
        /// Reports SchemaOrigin.Fragment, the same origin the other wrapper classes here return.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager instance that the conversions and lists above use.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Delegates to the library's CloneXTypedElement and returns the result as the base
        /// XTypedElement type, so callers cast it back to ETSDeviceTemplateType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called once, from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each child name can be registered only one time.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd"), typeof(ApplicationProgramType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd"), typeof(CommunicationObjectsLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"), typeof(ParameterType));
        }
        
        /// <summary>
        /// Returns the three-entry sequence model built in the static constructor.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        
        /// <summary>
        ///There are no comments for anonymous complexType in schema.
        ///</summary>
        public class CommunicationObjectsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list over the CommunicationObject children, created lazily by the property
            /// below.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType> CommunicationObjectField;
            
            /// <summary>
            /// Separate from the outer class's field of the same name. This one holds only the
            /// CommunicationObject entry.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Explicit cast that the outer CommunicationObjects getter uses to turn the found
            /// child element into this wrapper.
            /// </summary>
            public static explicit operator CommunicationObjectsLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CommunicationObjectsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Same order as the outer static constructor: create the dictionary, fill it, then
            /// build the one-entry sequence model.
            /// </summary>
            static CommunicationObjectsLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"))});
            }
            
            public CommunicationObjectsLocalType() {
            }
            
            /// <summary>
            ///There are no comments for CommunicationObjectType in the schema.
            ///</summary>
            public System.Collections.Generic.IList<CommunicationObjectType> CommunicationObject {
                // Builds a list bound to this element and the CommunicationObject name on first
                // read. Repeated reads return the same list object.
                get {
                    if ((this.CommunicationObjectField == null)) {
                        this.CommunicationObjectField = new Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return this.CommunicationObjectField;
                }
                set {
                    // null drops only the cached list. The CommunicationObject children in the XML
                    // are left as they are.
                    if ((value == null)) {
                        this.CommunicationObjectField = null;
                    }
                    else {
                        // The first assignment initializes a new list from value. Later ones
                        // replace the existing list's contents through SetList.
                        if ((CommunicationObjectField == null)) {
                            this.CommunicationObjectField = Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"));
                        }
                        else {
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.CommunicationObjectField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Exposes this nested type's own one-entry dictionary to the library through
            /// IXMetaData.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Unlike the other wrappers, the schema name here is the element name
            /// CommunicationObjects, because this anonymous type has no type name of its own.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd");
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
            
            /// <summary>
            /// Clones through the library in the same way as the outer class and returns the base
            /// type.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Registers the single child name this anonymous type allows, mapped to
            /// CommunicationObjectType.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"), typeof(CommunicationObjectType));
            }
            
            /// <summary>
            /// Returns the one-entry sequence model set up in the static constructor.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
