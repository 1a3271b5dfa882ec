/*
 * Wraps an XML element from the ProjectFileV1 namespace as a typed object, so callers read and
 * write a device's child elements and attributes through properties instead of raw XElement calls.
 * Each property resolves a fixed XName and goes through the XTypedElement base to get or set the
 * underlying XML; required items throw LinqToXsdException when absent. A static constructor builds
 * two per-type tables, a child-name-to-type dictionary and a sequence content model, which the
 * library reads back through the IXMetaData members. The nested CommunicationObjectsLocalType
 * repeats the same pattern for the CommunicationObjects child, which holds a list of
 * CommunicationObject entries.
 */
namespace Butler.ProjectFile.V1.Xml {
    /// <summary>
    /// Typed view over one device element: it holds no data of its own beyond a cached list
    /// wrapper, and every property reads or writes the XML tree the base XTypedElement is attached
    /// to, so changes through properties show up in that tree.
    /// </summary>
    public class ETSDeviceType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ParameterType> ParameterField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Converts a plain XElement into this typed wrapper through the shared type manager, so
        /// the result resolves child types the same way the properties and lists do.
        /// </summary>
        public static explicit operator ETSDeviceType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ETSDeviceType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once per AppDomain before first use; the dictionary must be created before
        /// BuildElementDictionary runs, since that method adds to it and would hit a null reference
        /// otherwise.
        /// </summary>
        static ETSDeviceType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Records the three children as a sequence in this order: ApplicationProgram, then
            // CommunicationObjects, then Parameter; the names here must match the dictionary
            // entries and the property names exactly, namespace included.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV1.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV1.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV1.xsd"))});
        }

        /// <summary>
        /// Adds nothing beyond the base constructor; wrappers over existing XML are obtained
        /// through the explicit conversion instead.
        /// </summary>
        public ETSDeviceType() {
        }

        /// <summary>
        /// Required single child: the getter looks up the ApplicationProgram element in the schema
        /// namespace and converts it to its typed wrapper.
        /// </summary>
        public ApplicationProgramType ApplicationProgram {
            get {
                System.Xml.Linq.XElement element = base.GetElement(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV1.xsd"));
                // A missing child is treated as an error rather than returning null, so callers
                // cannot use this getter to test for presence.
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The cast relies on ApplicationProgramType's own conversion from XElement.
                return ((ApplicationProgramType)(element));
            }
            // Writes through SetElement under the same XName the getter reads, so a value set here
            // is what the next get returns.
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Required single child using the nested local type below; same lookup, throw-on-missing
        /// and cast pattern as ApplicationProgram.
        /// </summary>
        public ETSDeviceType.CommunicationObjectsLocalType CommunicationObjects {
            get {
                System.Xml.Linq.XElement element = base.GetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV1.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ETSDeviceType.CommunicationObjectsLocalType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Repeated Parameter children exposed as a live IList; the wrapper is built on first
        /// access and reused afterwards, so two gets return the same list object.
        /// </summary>
        public System.Collections.Generic.IList<ParameterType> Parameter {
            get {
                // Binds the list to this element, the shared type manager and the Parameter name,
                // so list edits act on the matching child elements.
                if ((this.ParameterField == null)) {
                    this.ParameterField = new Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.ParameterField;
            }
            set {
                // Null only drops the cached wrapper; this code makes no change to existing
                // Parameter children, and the next get builds a fresh wrapper over them.
                if ((value == null)) {
                    this.ParameterField = null;
                }
                else {
                    if ((this.ParameterField == null)) {
                        // No wrapper yet, so Initialize creates one bound to this element and
                        // seeded with the given items.
                        this.ParameterField = Microsoft.Xml.Schema.Linq.XTypedList<ParameterType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        // A wrapper already exists, so its contents are replaced with the given
                        // items while the same list object stays cached.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<ParameterType>(this.ParameterField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Required unqualified attribute (empty namespace); a missing attribute throws instead of
        /// returning null.
        /// </summary>
        public string name {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Parsed with the built-in xs:string datatype, so the text is returned as the
                // attribute carries it.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Written with the same xs:string datatype the getter parses with, under the same
                // unqualified name.
                this.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string manufacturer {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("manufacturer", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("manufacturer", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string key {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Optional attribute: unlike name, the getter does not test for a missing attribute and
        /// passes the lookup result straight to ParseValue.
        /// </summary>
        public string modified {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("modified", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("modified", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Optional like modified: no presence check before parsing.
        /// </summary>
        public string description {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("description", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("description", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Optional like modified: no presence check before parsing.
        /// </summary>
        public string comment {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("comment", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("comment", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required like name: throws LinqToXsdException when the attribute is missing.
        /// </summary>
        public string productName {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("productName", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("productName", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Optional: no presence check before parsing, unlike productName.
        /// </summary>
        public string productFamily {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("productFamily", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("productFamily", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Optional: no presence check before parsing.
        /// </summary>
        public string productType {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("productType", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("productType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required like name: throws when the attribute is missing.
        /// </summary>
        public string catalogEntryKey {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("catalogEntryKey", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("catalogEntryKey", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Optional numeric attribute typed as xs:nonNegativeInteger and surfaced as a nullable
        /// decimal; for example address="12" reads back as 12m.
        /// </summary>
        public System.Nullable<decimal> address {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("address", ""));
                // Absence is reported as null rather than an exception, so callers can test
                // HasValue to see whether the attribute is present.
                if ((attribute == null)) {
                    return null;
                }
                // Parsing uses the nonNegativeInteger datatype while the value travels as decimal,
                // matching the getter's nullable decimal return.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Writes with the same nonNegativeInteger datatype the getter parses with, so
                // reads and writes agree on format.
                this.SetAttribute(System.Xml.Linq.XName.Get("address", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }

        /// <summary>
        /// Kept as a string typed xs:string, not a bool, so the raw attribute text is what callers
        /// see and must compare against.
        /// </summary>
        public string isCoupler {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("isCoupler", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isCoupler", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Same string-typed, optional pattern as isCoupler.
        /// </summary>
        public string isChoke {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("isChoke", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isChoke", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Same string-typed, optional pattern as isCoupler.
        /// </summary>
        public string isAccessory {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("isAccessory", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isAccessory", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Same string-typed, optional pattern as isCoupler.
        /// </summary>
        public string isPowerSupply {
            get {
                System.Xml.Linq.XAttribute attribute = base.Attribute(System.Xml.Linq.XName.Get("isPowerSupply", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isPowerSupply", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Explicit IXMetaData member giving the library the shared child-name-to-type map, which
        /// it uses to pick the wrapper type for a child element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Reports the schema type name ETSDeviceType in the ProjectFileV1 namespace as this
        /// wrapper's identity.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ETSDeviceType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        /// <summary>
        /// Marks the type's origin as Program for the library's metadata.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Program;
            }
        }

        /// <summary>
        /// Returns the same singleton type manager used by the conversion operator and list
        /// wrappers, keeping type resolution consistent across all paths.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies through CloneXTypedElement with this class as the type argument, so the copy is
        /// again an ETSDeviceType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ETSDeviceType>(this);
        }

        /// <summary>
        /// Fills the shared dictionary with one entry per child element; Dictionary.Add throws on a
        /// duplicate name, so each name may appear only once and this runs only from the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationProgram", "http://butler.com/ProjectFileV1.xsd"), typeof(ApplicationProgramType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV1.xsd"), typeof(ETSDeviceType.CommunicationObjectsLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ProjectFileV1.xsd"), typeof(ParameterType));
        }

        /// <summary>
        /// Hands the library the sequence built in the static constructor.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Typed view over the CommunicationObjects child: a container whose only content is the
        /// repeated CommunicationObject elements.
        /// </summary>
        public class CommunicationObjectsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType> CommunicationObjectField;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

            /// <summary>
            /// Converts an XElement through the shared type manager; the outer CommunicationObjects
            /// getter's cast depends on this operator.
            /// </summary>
            public static explicit operator CommunicationObjectsLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CommunicationObjectsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Same ordering rule as the outer static constructor: create the dictionary, fill it,
            /// then build the one-entry content model.
            /// </summary>
            static CommunicationObjectsLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV1.xsd"))});
            }

            public CommunicationObjectsLocalType() {
            }

            /// <summary>
            /// Live list of CommunicationObject children, created on first access and cached; edits
            /// act on the XML under this container.
            /// </summary>
            public System.Collections.Generic.IList<CommunicationObjectType> CommunicationObject {
                get {
                    if ((this.CommunicationObjectField == null)) {
                        this.CommunicationObjectField = new Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    return this.CommunicationObjectField;
                }
                set {
                    // Null drops the cached wrapper only; existing CommunicationObject elements
                    // are left as they are by this code.
                    if ((value == null)) {
                        this.CommunicationObjectField = null;
                    }
                    else {
                        if ((this.CommunicationObjectField == null)) {
                            // First assignment creates the wrapper seeded with the given items;
                            // later assignments replace its contents through SetList.
                            this.CommunicationObjectField = Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV1.xsd"));
                        }
                        else {
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList<CommunicationObjectType>(this.CommunicationObjectField, value);
                        }
                    }
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
    
            /// <summary>
            /// Reports the element name CommunicationObjects, not a separate type name, since this
            /// type is declared locally inside ETSDeviceType.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ProjectFileV1.xsd");
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Program;
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }

            /// <summary>
            /// Copies through CloneXTypedElement so the copy keeps the nested wrapper type.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CommunicationObjectsLocalType>(this);
            }

            /// <summary>
            /// Registers the single child name with its wrapper type; the name must match the
            /// content model entry and the list's XName.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ProjectFileV1.xsd"), typeof(CommunicationObjectType));
            }

            /// <summary>
            /// Returns the one-entry sequence built in this type's static constructor.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
