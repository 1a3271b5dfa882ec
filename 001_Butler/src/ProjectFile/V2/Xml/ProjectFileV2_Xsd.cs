/*
 * Maps three XML schema types onto typed LINQ to XSD wrappers, so code can read and write
 * project-file XML through properties instead of raw XElement lookups. BuildingPartType and
 * DataBuffersType each build, in a static constructor, a name-to-CLR-type dictionary and a
 * sequence content model that the library consults for child elements. Property getters find the
 * child element or attribute by qualified name and throw LinqToXsdException when a required one is
 * missing. BuildingPartType nests a BuildingParts element holding further BuildingPartType items,
 * so building parts form a tree. WSTypeType carries only attributes, and every wrapper hands
 * conversions to the same LinqToXsdTypeManager.Instance.
 */
using System.Diagnostics;
using Microsoft.Xml.Schema.Linq;

namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    /// Typed view of one building part element: a fixed sequence of eight namespaced child elements
    /// plus the unqualified attributes type and uuid, each required by its accessor.
    /// </summary>
    public class BuildingPartType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Shared by all instances and filled once by BuildElementDictionary; it maps each child
        /// element name to the CLR type the library should wrap that child in.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Assigned in the static constructor and returned unchanged by GetContentModel; it lists
        /// the children in schema order (Name, Help, Vendor, ButlerObject, KnxDevices,
        /// LogicDevices, GroupAddressGUIs, BuildingParts).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit cast from XML to BuildingPartType.
        ///</summary>
        public static explicit operator BuildingPartType(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement rather than building a new one, using the same type
            // manager that the TypeManager property reports so nested children resolve to the same
            // generated types.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<BuildingPartType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The static field initializer for localElementDictionary runs before this body, so the
        /// dictionary exists when BuildElementDictionary adds to it; running the static constructor
        /// a second time would never happen, which matters because Add throws on a duplicate key.
        /// </summary>
        static BuildingPartType() {
            BuildElementDictionary();
            // The order of entries here is the schema sequence order; reordering them changes
            // where newly set children are placed relative to existing ones.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KnxDevices", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LogicDevices", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BuildingParts", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        /// Creates an empty wrapper; every required getter throws until the matching child or
        /// attribute has been set.
        /// </summary>
        public BuildingPartType() {
        }
        
        /// <summary>
        ///Element Name of type NameType.
        ///</summary>
        public NameType Name {
            get {
                System.Xml.Linq.XElement element;
                // Element names are qualified with the project-file namespace, so a Name child
                // written without that namespace is not found here and the getter throws.
                element = this.GetElement(System.Xml.Linq.XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"));
                // A missing child is treated as an error instead of returning null, because the
                // schema declares Name required.
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The conversion goes through NameType's explicit cast from XElement, which wraps
                // the found child in its typed class.
                return ((NameType)(element));
            }
            set {
                // Writes through the library with the same qualified name the getter reads, so a
                // value set here is what the next get returns.
                this.SetElement(System.Xml.Linq.XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element Help of type HelpType.
        ///</summary>
        public HelpType Help {
            get {
                System.Xml.Linq.XElement element;
                // Same pattern as Name: look up the qualified child, throw when absent, then cast
                // to the typed wrapper.
                element = this.GetElement(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((HelpType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element Vendor.
        ///</summary>
        public XTypedElement Vendor {
            get {
                System.Xml.Linq.XElement element;
                // Vendor has no dedicated generated type, so it is exposed and registered in the
                // dictionary as a plain XTypedElement and callers must inspect its content
                // themselves.
                element = this.GetElement(System.Xml.Linq.XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((XTypedElement)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element ButlerObject of type ButlerObjectType.
        ///</summary>
        public ButlerObjectType ButlerObject {
            get {
                System.Xml.Linq.XElement element;
                // Required child; reading it on a part without ButlerObject throws
                // LinqToXsdException rather than yielding null.
                element = this.GetElement(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element KnxDevices of type KNXDevicesType.
        ///</summary>
        public KNXDevicesType KnxDevices {
            get {
                System.Xml.Linq.XElement element;
                // The XML name is KnxDevices while the CLR type is KNXDevicesType; keep both
                // spellings as they are when editing the name string or the dictionary entry.
                element = this.GetElement(System.Xml.Linq.XName.Get("KnxDevices", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((KNXDevicesType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("KnxDevices", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element LogicDevices of type LogicDevicesType.
        ///</summary>
        public LogicDevicesType LogicDevices {
            get {
                System.Xml.Linq.XElement element;
                // Required child read exactly like the other element properties.
                element = this.GetElement(System.Xml.Linq.XName.Get("LogicDevices", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((LogicDevicesType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("LogicDevices", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element GroupAddressGUIs of type RefGroupAddressGUIsType.
        ///</summary>
        public RefGroupAddressGUIsType GroupAddressGUIs {
            get {
                System.Xml.Linq.XElement element;
                // Required child; the element name GroupAddressGUIs maps to the
                // RefGroupAddressGUIsType wrapper registered in BuildElementDictionary.
                element = this.GetElement(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((RefGroupAddressGUIsType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Element BuildingParts.
        ///</summary>
        public BuildingPartsLocalType BuildingParts {
            get {
                System.Xml.Linq.XElement element;
                // This child holds the nested parts, so following BuildingParts.BuildingPart walks
                // one level down the building tree.
                element = this.GetElement(System.Xml.Linq.XName.Get("BuildingParts", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((BuildingPartsLocalType)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("BuildingParts", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///Attribute type.
        ///</summary>
        public string type {
            get {
                System.Xml.Linq.XAttribute att;
                // Attributes use an empty namespace, unlike the child elements, so the attribute
                // must appear without a prefix on the element.
                att = this.Attribute(System.Xml.Linq.XName.Get("type", ""));
                if ((att == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // The raw attribute text is converted through the built-in xs:string datatype; for
                // a string this returns the text, as in type="Floor" giving "Floor".
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(att, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The value is written through the same xs:string datatype used by the getter,
                // keeping reads and writes symmetric.
                this.SetAttribute(System.Xml.Linq.XName.Get("type", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute uuid.
        ///</summary>
        public string uuid {
            get {
                System.Xml.Linq.XAttribute att;
                // Like type, uuid is required and unqualified; the getter does no format check
                // beyond the xs:string parse, so any text is accepted.
                att = this.Attribute(System.Xml.Linq.XName.Get("uuid", ""));
                if ((att == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(att, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("uuid", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the shared static dictionary to the library through the interface only, keeping
        /// it out of the public surface.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name is the named complex type BuildingPartType, not an element name;
                // compare the nested class, which reports the element name BuildingParts.
                return System.Xml.Linq.XName.Get("BuildingPartType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as coming from a schema fragment rather than a whole document
                // root.
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Must be the same manager used by the explicit cast and lists, otherwise
                // conversions and metadata could resolve to different type maps.
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Element BuildingParts of type BuildingPartsLocalType.
        ///</summary>
        public class BuildingPartsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            /// <summary>
            /// Lazily created list wrapper over the BuildingPart children; null until the getter or
            /// setter first needs it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<BuildingPartType> BuildingPartField;
            
            /// <summary>
            /// Separate static dictionary from the outer class, holding only the BuildingPart
            /// entry.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            ///Explicit cast from XML to BuildingPartsLocalType.
            ///</summary>
            public static explicit operator BuildingPartsLocalType(System.Xml.Linq.XElement xe) {
                // Wraps an existing BuildingParts element using the shared type manager.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<BuildingPartsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Same initialization order as the outer class: the static dictionary initializer runs
            /// first, then the single entry is added, then the content model is built.
            /// </summary>
            static BuildingPartsLocalType() {
                BuildElementDictionary();
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BuildingPart", "http://butler.com/ProjectFileV2.xsd"))});
            }
            
            public BuildingPartsLocalType() {
            }
            
            /// <summary>
            ///Element BuildingPart of type BuildingPartType.
            ///</summary>
            public System.Collections.Generic.IList<BuildingPartType> BuildingPart {
                get {
                    // Creating the wrapper on first access means callers always get a non-null
                    // list, even when the element has no BuildingPart children yet; for a part
                    // with three children the list has Count 3.
                    if ((this.BuildingPartField == null)) {
                        this.BuildingPartField = new Microsoft.Xml.Schema.Linq.XTypedList<BuildingPartType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("BuildingPart", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    // The same wrapper instance is returned on later calls, so edits made through
                    // it accumulate on one object.
                    return this.BuildingPartField;
                }
                set {
                    // In the shown code, assigning null only drops the cached wrapper; the next
                    // get builds a fresh list over whatever BuildingPart children are present.
                    if ((value == null)) {
                        this.BuildingPartField = null;
                    }
                    else {
                        if ((this.BuildingPartField == null)) {
                            // First assignment creates the wrapper and fills it from the given
                            // items through the library's Initialize helper.
                            this.BuildingPartField = Microsoft.Xml.Schema.Linq.XTypedList<BuildingPartType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("BuildingPart", "http://butler.com/ProjectFileV2.xsd"));
                        }
                        else {
                            // When a wrapper already exists, its contents are replaced from the
                            // given items instead of creating a second wrapper.
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList<BuildingPartType>(this.BuildingPartField, value);
                        }
                    }
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    // Reports the element name because this type has no named schema type of its
                    // own.
                    return System.Xml.Linq.XName.Get("BuildingParts", "http://butler.com/ProjectFileV2.xsd");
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
                // Uses the nested type's full name as the generic argument so the clone helper
                // yields a BuildingPartsLocalType.
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BuildingPartType.BuildingPartsLocalType>(this);
            }
            
            private static void BuildElementDictionary() {
                // BuildingPart children wrap as BuildingPartType, which is what makes the
                // structure recursive.
                localElementDictionary.Add(System.Xml.Linq.XName.Get("BuildingPart", "http://butler.com/ProjectFileV2.xsd"), typeof(BuildingPartType));
            }
            
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // Returns the one-entry sequence model built in the static constructor.
                return contentModel;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Clone is routed through the library helper with this class as the type argument, so
            // the result is a BuildingPartType.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BuildingPartType>(this);
        }
        
        /// <summary>
        /// Called once from the static constructor; each of the eight names appears once, since a
        /// repeated key would make Add throw and break type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"), typeof(NameType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), typeof(HelpType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"), typeof(XTypedElement));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KnxDevices", "http://butler.com/ProjectFileV2.xsd"), typeof(KNXDevicesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LogicDevices", "http://butler.com/ProjectFileV2.xsd"), typeof(LogicDevicesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd"), typeof(RefGroupAddressGUIsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BuildingParts", "http://butler.com/ProjectFileV2.xsd"), typeof(BuildingPartsLocalType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Hands the library the sequence model built in the static constructor; it is shared
            // by every instance.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a list of DataBuffer elements, with the same lazy-list and static-metadata
    /// pattern as BuildingPartsLocalType.
    /// </summary>
    public class DataBuffersType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<DataBufferType> DataBufferField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit cast from XML to DataBuffersType.
        ///</summary>
        public static explicit operator DataBuffersType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<DataBuffersType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static DataBuffersType() {
            // The dictionary is filled before the content model is assigned; both are static and
            // shared by every DataBuffersType instance.
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public DataBuffersType() {
        }
        
        /// <summary>
        ///Element DataBuffer of type DataBufferType.
        ///</summary>
        public System.Collections.Generic.IList<DataBufferType> DataBuffer {
            get {
                if ((this.DataBufferField == null)) {
                    // Returns an empty but usable list when the element has no DataBuffer
                    // children, so callers need not check for null.
                    this.DataBufferField = new Microsoft.Xml.Schema.Linq.XTypedList<DataBufferType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.DataBufferField;
            }
            set {
                // Clearing with null only resets the cached wrapper here; a later get rebuilds it
                // over the children that remain.
                if ((value == null)) {
                    this.DataBufferField = null;
                }
                else {
                    if ((this.DataBufferField == null)) {
                        // On first assignment the wrapper is created from the given items; later
                        // assignments replace the contents of the existing wrapper.
                        this.DataBufferField = Microsoft.Xml.Schema.Linq.XTypedList<DataBufferType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<DataBufferType>(this.DataBufferField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Named complex type DataBuffersType in the project-file namespace.
                return System.Xml.Linq.XName.Get("DataBuffersType", "http://butler.com/ProjectFileV2.xsd");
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
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DataBuffersType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Only one child name is registered, mapping DataBuffer to DataBufferType.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"), typeof(DataBufferType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Attribute-only type: it has no child elements, no element dictionary and no static
    /// constructor, and its three attributes are each required by their getters.
    /// </summary>
    public class WSTypeType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        ///Explicit cast from XML to WSTypeType.
        ///</summary>
        public static explicit operator WSTypeType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<WSTypeType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public WSTypeType() {
        }
        
        /// <summary>
        ///Attribute maintype.
        ///</summary>
        public decimal maintype {
            get {
                System.Xml.Linq.XAttribute att;
                // Unqualified attribute name, looked up without a namespace like the other
                // attributes in this file.
                att = this.Attribute(System.Xml.Linq.XName.Get("maintype", ""));
                if ((att == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // xs:nonNegativeInteger is read into decimal because that schema type has no upper
                // bound; text such as "-1" fails the datatype parse rather than returning a value.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(att, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("maintype", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute subtype.
        ///</summary>
        public short subtype {
            get {
                System.Xml.Linq.XAttribute att;
                // Required attribute; a WSTypeType element without subtype throws on read.
                att = this.Attribute(System.Xml.Linq.XName.Get("subtype", ""));
                if ((att == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Parsed as xs:short into a C# short, so subtype="5" gives 5 while "40000" lies
                // outside -32768..32767 and fails the parse.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<short>(att, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Short).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("subtype", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Short).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute serverType.
        ///</summary>
        public string serverType {
            get {
                System.Xml.Linq.XAttribute att;
                att = this.Attribute(System.Xml.Linq.XName.Get("serverType", ""));
                if ((att == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // xs:NMTOKEN restricts the text to name characters with no spaces, so a value like
                // "a b" does not parse as a token.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(att, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                // Written through the NMTOKEN datatype, matching the getter's parse.
                this.SetAttribute(System.Xml.Linq.XName.Get("serverType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Reports the named complex type WSTypeType for library metadata.
                return System.Xml.Linq.XName.Get("WSTypeType", "http://butler.com/ProjectFileV2.xsd");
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
            // Clones through the library helper, typed as WSTypeType.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<WSTypeType>(this);
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // With no child elements there is no sequence to describe, so the library's default
            // content model is returned instead of a stored field.
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
