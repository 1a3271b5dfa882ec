/*
 * Maps one device entry of the project file onto typed C# properties over an XML element, so
 * callers read and write the device through properties instead of raw XML. Each property reads or
 * writes the wrapped element directly: single children and attributes are looked up again on every
 * call, and repeated children are exposed as cached typed lists bound to this element. Static
 * lookup tables built once per type tell the library which CLR type belongs to each child element
 * name and the order in which the children must appear. An XElement becomes an instance through
 * the explicit cast operator, which also wires in the shared type manager.
 */
namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    /// Wraps the element whose schema type is ETSDeviceType. Child elements are named in the
    /// schema's target namespace, while all attributes are read and written with an empty
    /// namespace, so an attribute carrying a prefix would not be found.
    /// </summary>
    public class ETSDeviceType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Required single child; reading it when absent throws instead of returning null, so
        /// callers that may see incomplete documents must catch LinqToXsdException.
        /// </summary>
        public ApplicationProgramType ApplicationProgram {
            get {
                // The element is looked up afresh on every get, so changes made to the underlying
                // XML elsewhere are seen at once.
                System.Xml.Linq.XElement c = base.GetElement(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd"));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The explicit cast turns the raw child XElement into the typed wrapper.
                return ((ApplicationProgramType)(c));
            }
            set {
                // Writing goes straight to the underlying XML; the getter keeps no cache, so there
                // is nothing else to update.
                base.SetElement(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Typed wrapper for the CommunicationObjects child, whose only content is a run of
        /// CommunicationObject elements. It is nested here because the schema defines its type
        /// inline under the device, so it has no top-level type name of its own.
        /// </summary>
        public class CommunicationObjectsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Lazily creates the typed list on first read and then hands back the same list
            /// object, so items added through it land as CommunicationObject children of this
            /// element.
            /// </summary>
            public System.Collections.Generic.IList<CommunicationObjectType> CommunicationObject {
                get {
                    if ((CommunicationObjectField == null)) {
                        CommunicationObjectField = new Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>(((Microsoft.Xml.Schema.Linq.XTypedElement)(this)), ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(Butler.Channels.Xml.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return CommunicationObjectField;
                }
                // A null value only discards the cached list object; the next get builds a fresh
                // list over this element.
                set {
                    if ((value == null)) {
                        CommunicationObjectField = null;
                    }
                    else {
                        // With no cached list yet, Initialize binds a new list to this element and
                        // fills it from the given items; otherwise SetList replaces the contents
                        // of the existing list, so references to it held by callers stay valid.
                        if ((CommunicationObjectField == null)) {
                            CommunicationObjectField = Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>.Initialize(((Microsoft.Xml.Schema.Linq.XTypedElement)(this)), ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(Butler.Channels.Xml.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"));
                        }
                        else {
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(CommunicationObjectField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Cache behind the CommunicationObject property, created on first access and reset by
            /// assigning null.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType> CommunicationObjectField;
            
            /// <summary>
            /// Shared by all instances: maps each allowed child element name to the CLR type used
            /// to wrap it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Shared description of the allowed children: a sequence holding only
            /// CommunicationObject.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// The dictionary must exist before BuildElementDictionary runs, because that method
            /// adds to it and would fail on a null field.
            /// </summary>
            static CommunicationObjectsLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"))});
            }
            
            /// <summary>
            /// Creates an empty wrapper; the list property still works on it because it is bound to
            /// this instance's own element.
            /// </summary>
            public CommunicationObjectsLocalType() {
            }
            
            /// <summary>
            /// Converts a parsed XElement into this wrapper using the shared type manager, which
            /// resolves child elements to their typed classes.
            /// </summary>
            public static explicit operator CommunicationObjectsLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CommunicationObjectsLocalType>(xe, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(Butler.Channels.Xml.LinqToXsdTypeManager.Instance)));
            }
            
            /// <summary>
            /// Lets the library find the CLR type for a child element by its name.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Reports the element name CommunicationObjects rather than a type name, since the
            /// type is defined inline and has no name of its own.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd");
                }
            }
            
            /// <summary>
            /// Marks the type as coming from a schema fragment and not from a global top-level
            /// element.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Clones through the library so the copy is a separate CommunicationObjectsLocalType
            /// over its own element.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CommunicationObjectsLocalType>(this);
            }
            
            /// <summary>
            /// Runs once from the static constructor; Dictionary.Add throws on a repeated key, so
            /// each child name may appear only once here.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV2.xsd"), typeof(CommunicationObjectType));
            }
            
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
        /// <summary>
        /// Required child holding the communication-object list; like ApplicationProgram it throws
        /// when absent rather than returning null.
        /// </summary>
        public CommunicationObjectsLocalType CommunicationObjects {
            get {
                System.Xml.Linq.XElement c = base.GetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd"));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The cast goes through the nested type's explicit operator above.
                return ((CommunicationObjectsLocalType)(c));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Repeated Parameter children, handled with the same lazy cached list as
        /// CommunicationObject: the list is created on first read and stays bound to this element.
        /// </summary>
        public System.Collections.Generic.IList<ParameterType> Parameter {
            get {
                if ((ParameterField == null)) {
                    ParameterField = new Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>(((Microsoft.Xml.Schema.Linq.XTypedElement)(this)), ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(Butler.Channels.Xml.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"));
                }
                return ParameterField;
            }
            // A null value clears only the cache; a non-null value either initializes a new list
            // or replaces the contents of the cached one.
            set {
                if ((value == null)) {
                    ParameterField = null;
                }
                else {
                    if ((ParameterField == null)) {
                        ParameterField = Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>.Initialize(((Microsoft.Xml.Schema.Linq.XTypedElement)(this)), ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(Butler.Channels.Xml.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(ParameterField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Required string attribute; a missing attribute throws, while an empty attribute value is
        /// returned as an empty string.
        /// </summary>
        public string name {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Parses with the built-in xs:string datatype, so the value comes back as stored,
                // without whitespace collapsing.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The setter uses the same datatype as the getter, so a value written and then
                // read returns the same string.
                base.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same required-attribute pattern as name: read on every access, throws when absent.
        /// </summary>
        public string manufacturer {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("manufacturer", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("manufacturer", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required string attribute read and written with the same pattern; its content is not
        /// checked for uniqueness or format here.
        /// </summary>
        public string key {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Kept as a plain string, not a date type, so no date parsing or validation happens on
        /// read or write.
        /// </summary>
        public string modified {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("modified", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("modified", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required like the other string attributes, so a device without a description throws on
        /// read instead of giving null.
        /// </summary>
        public string description {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("description", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("description", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required string attribute with the same throw-on-missing rule.
        /// </summary>
        public string comment {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("comment", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("comment", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same required-attribute pattern; the value is kept as plain text.
        /// </summary>
        public string productName {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("productName", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("productName", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same required-attribute pattern; the value is kept as plain text.
        /// </summary>
        public string productFamily {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("productFamily", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("productFamily", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same required-attribute pattern; the value is kept as plain text.
        /// </summary>
        public string productType {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("productType", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("productType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same required-attribute pattern; the value is kept as plain text.
        /// </summary>
        public string catalogEntryKey {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("catalogEntryKey", ""));
                if ((c == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("catalogEntryKey", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The only optional attribute of the device: unlike the string attributes it returns null
        /// instead of throwing when missing.
        /// </summary>
        public System.Nullable<decimal> address {
            get {
                System.Xml.Linq.XAttribute c = base.Attribute(System.Xml.Linq.XName.Get("address", ""));
                // A missing attribute gives an empty Nullable, so callers test HasValue instead of
                // catching an exception.
                if ((c == null)) {
                    return new System.Nullable<decimal>();
                }
                // Parsed as xs:nonNegativeInteger into decimal, which holds integers too large for
                // int or long; for example the text 17 gives 17m, while a negative or non-numeric
                // value fails inside ParseValue.
                return new System.Nullable<decimal>(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(c, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype));
            }
            set {
                // The nullable value is passed as-is, and the nonNegativeInteger datatype is the
                // one used for reading, so values are written and read back under the same rule.
                base.SetAttribute(System.Xml.Linq.XName.Get("address", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// Cache behind the Parameter property; null until first read or after a null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ParameterType> ParameterField;
        
        /// <summary>
        /// Shared by all instances: links the three child names to the CLR types that wrap them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model in schema order: ApplicationProgram, then CommunicationObjects,
        /// then Parameter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Runs once per type before first use, filling both static tables that the IXMetaData
        /// members return.
        /// </summary>
        static ETSDeviceType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Must run after the dictionary is created, since it only adds entries to it.
            BuildElementDictionary();
            // The order of the entries here is the order the schema sequence needs; changing it
            // changes where the library places children.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        /// Creates an empty device with none of its required children or attributes, so the getters
        /// for those throw until they are set.
        /// </summary>
        public ETSDeviceType() {
        }
        
        /// <summary>
        /// Entry point for wrapping existing XML: pass the device XElement and receive a typed view
        /// over that element.
        /// </summary>
        public static explicit operator ETSDeviceType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ETSDeviceType>(xe, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(Butler.Channels.Xml.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// Exposes the static name-to-type table to the library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema type name ETSDeviceType in the project-file namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ETSDeviceType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        /// <summary>
        /// Reports the same Fragment origin as the nested type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Uses the type manager from the Butler.Channels.Xml namespace, the same instance passed
        /// when creating lists and when casting.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clones through the library so the copy is typed as ETSDeviceType over its own element.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ETSDeviceType>(this);
        }
        
        /// <summary>
        /// Each child name is added once; a repeat would make Add throw and abort the static
        /// constructor, leaving the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV2.xsd"), typeof(ApplicationProgramType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV2.xsd"), typeof(CommunicationObjectsLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV2.xsd"), typeof(ParameterType));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor; all instances share
        /// this one object.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
