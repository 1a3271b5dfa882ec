#pragma warning disable 1591

namespace Butler.Channels.Xml.ETSDom {
    
    
    /// <summary>
    /// There are no comments for ApplicationProgramType in the schema.
    /// </summary>
    public class ApplicationProgramType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance: maps each of the four child element names, all in the schema
        /// namespace, to the nested class that wraps it. It is filled once in the static
        /// constructor and only exposed read-side through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement instead of copying it, so a later change through the typed
        /// object shows up in the original tree and the other way round. The shared type manager is
        /// passed so that nested children resolve to the types registered for this schema.
        /// </summary>
        public static explicit operator ApplicationProgramType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ApplicationProgramType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The static constructor runs before any instance or static member is used, so the
        /// dictionary is always populated by the time the runtime asks for it.
        /// </summary>
        static ApplicationProgramType() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it; swapping these two lines would throw a NullReferenceException
            // during type initialization.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// An instance built this way holds no children or attributes yet, so reading any of the
        /// required properties below throws until the matching setter has been called.
        /// </summary>
        public ApplicationProgramType() {
        }
        
        /// <summary>
        /// Required child section; the getter finds the first child with this name in the schema
        /// namespace and converts it through the nested type's explicit operator.
        /// </summary>
        public ApplicationProgramType.TopLevelParametersLocalType TopLevelParameters {
            get {
                // GetElement returns null when the child is absent, which the next check turns
                // into an exception instead of a null result.
                System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("TopLevelParameters", "http://butler.com/ETSDom.xsd"));
                // A missing child counts as invalid input here: reading TopLevelParameters on an
                // element with no such child throws LinqToXsdException rather than returning null.
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The cast calls the nested type's explicit operator, which wraps the found
                // XElement through the type manager.
                return ((ApplicationProgramType.TopLevelParametersLocalType)(e));
            }
            // SetElement hands the value to the base class, which places it as this element's
            // child under the given name; the name passed here matches the getter's lookup and the
            // dictionary entry.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("TopLevelParameters", "http://butler.com/ETSDom.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as TopLevelParameters: required, throws when the child is absent, and wraps
        /// the child in TopLevelCommunicationObjectsLocalType.
        /// </summary>
        public ApplicationProgramType.TopLevelCommunicationObjectsLocalType TopLevelCommunicationObjects {
            get {
                System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("TopLevelCommunicationObjects", "http://butler.com/ETSDom.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ApplicationProgramType.TopLevelCommunicationObjectsLocalType)(e));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("TopLevelCommunicationObjects", "http://butler.com/ETSDom.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required Parameters section, read and written the same way as the two top-level
        /// sections; its wrapper lists UIParameterType children.
        /// </summary>
        public ApplicationProgramType.ParametersLocalType Parameters {
            get {
                System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("Parameters", "http://butler.com/ETSDom.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ApplicationProgramType.ParametersLocalType)(e));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Parameters", "http://butler.com/ETSDom.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required CommunicationObjects section; its wrapper lists CommunicationObjectType
        /// children, the same item type as the top-level communication objects section.
        /// </summary>
        public ApplicationProgramType.CommunicationObjectsLocalType CommunicationObjects {
            get {
                System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ETSDom.xsd"));
                if ((e == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ApplicationProgramType.CommunicationObjectsLocalType)(e));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ETSDom.xsd"), value);
            }
        }
        
        /// <summary>
        /// Attribute key has type xs:string.
        /// </summary>
        /// <remarks>
        /// There are no comments for key in the schema.
        /// </remarks>
        public string key {
            // Attribute lookup uses an empty namespace, so an attribute named key but qualified
            // with the schema namespace is not found and triggers the exception below.
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                // A missing key attribute is treated as an error; callers that must handle
                // incomplete input have to catch LinqToXsdException or check the raw XElement
                // first.
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // The text is parsed against the built-in xs:string datatype, so the value comes
                // back as the attribute's string content.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // The setter uses the same unqualified name and xs:string datatype as the getter, so a
            // value written here can be read back through the same property.
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Attribute name has type xs:string.
        /// </summary>
        /// <remarks>
        /// There are no comments for name in the schema.
        /// </remarks>
        public string name {
            // Read exactly like key: unqualified attribute name, exception when absent, value
            // parsed as xs:string.
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface implementation, so this table is reachable only through IXMetaData;
        /// the runtime reads it to pick the CLR type when wrapping a child element by name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the schema type name this class stands for, qualified with the same namespace as
        /// its child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ApplicationProgramType", "http://butler.com/ETSDom.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema fragment, the same value each of the five classes
        /// here reports.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Points the runtime at the same shared type manager the explicit operators use, keeping
        /// conversion and metadata lookups consistent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Delegates the copy to XTypedServices, which works on this typed wrapper; the result is
        /// typed as the base class, so callers cast it back to ApplicationProgramType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers each of the four child names exactly once; Dictionary.Add throws
        /// ArgumentException on a duplicate key, so adding a name twice fails type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            // Each key must match the name used by the property getter and setter, or the runtime
            // would wrap that child with a different type than the property's cast expects.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TopLevelParameters", "http://butler.com/ETSDom.xsd"), typeof(ApplicationProgramType.TopLevelParametersLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TopLevelCommunicationObjects", "http://butler.com/ETSDom.xsd"), typeof(ApplicationProgramType.TopLevelCommunicationObjectsLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Parameters", "http://butler.com/ETSDom.xsd"), typeof(ApplicationProgramType.ParametersLocalType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ETSDom.xsd"), typeof(ApplicationProgramType.CommunicationObjectsLocalType));
        }
        
        /// <summary>
        /// The outer type declares no sequence of its own and returns the library default, unlike
        /// the four nested types, which each return a one-entry sequence built in their static
        /// constructor.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
        
        /// <summary>
        /// There are no comments for ApplicationProgramType/TopLevelParameters in the schema.
        /// </summary>
        public class TopLevelParametersLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list wrapper over the TopParameter children; it stays null until the property
            /// is first read or assigned.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.UIParameterType> TopParameterField;
            
            /// <summary>
            /// Per-class table, separate from the outer type's table of the same name, mapping the
            /// single TopParameter child name to UIParameterType.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Describes the expected child order for the runtime; it is built once in the static
            /// constructor and returned by GetContentModel.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Used by the outer TopLevelParameters getter; wraps the given XElement in place
            /// through the shared type manager.
            /// </summary>
            public static explicit operator ApplicationProgramType.TopLevelParametersLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ApplicationProgramType.TopLevelParametersLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Builds the dictionary before filling it, then the content model; both are static, so
            /// every instance shares them.
            /// </summary>
            static TopLevelParametersLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                // The sequence holds one named entry, TopParameter, matching the only element
                // registered in the dictionary above.
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TopParameter", "http://butler.com/ETSDom.xsd"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the TopLevelParametersLocalType class.
            /// </summary>
            public TopLevelParametersLocalType() {
            }
            
            /// <summary>
            /// Returns a list bound to this element, so adding or removing items is meant to act on
            /// the TopParameter children of the underlying XElement.
            /// </summary>
            public System.Collections.Generic.IList<Butler.Channels.Xml.ETSDom.UIParameterType> TopParameter {
                get {
                    // Lazy creation: the first read builds the list wrapper and later reads reuse
                    // it.
                    if ((this.TopParameterField == null)) {
                        this.TopParameterField = new Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.UIParameterType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TopParameter", "http://butler.com/ETSDom.xsd"));
                    }
                    return this.TopParameterField;
                }
                // Assigning replaces the list contents through the library rather than storing the
                // caller's list object.
                set {
                    // A null value only discards the cached wrapper; the next read builds a new
                    // one over whatever TopParameter children the element then holds.
                    if ((value == null)) {
                        this.TopParameterField = null;
                    }
                    else {
                        // With no cached wrapper yet, Initialize creates one bound to this element
                        // and loads it from the given items.
                        if ((this.TopParameterField == null)) {
                            this.TopParameterField = Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.UIParameterType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TopParameter", "http://butler.com/ETSDom.xsd"));
                        }
                        else {
                            // With a wrapper already cached, SetList writes the new items through
                            // the existing wrapper, so the same list object stays in this field.
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.TopParameterField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Exposes this class's one-entry name-to-type table to the runtime.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// The reported name is the child element name TopLevelParameters, the same name the
            /// outer class looks up for this section.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("TopLevelParameters", "http://butler.com/ETSDom.xsd");
                }
            }
            
            /// <summary>
            /// Fragment origin, matching the outer type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            /// <summary>
            /// Same shared type manager instance as the explicit operator and the list wrappers
            /// use.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copies this section through XTypedServices; the caller casts the result back to
            /// TopLevelParametersLocalType.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Single entry; its name must match the name given to the XTypedList and to the
            /// content model, or the list items would not resolve to UIParameterType.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("TopParameter", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.UIParameterType));
            }
            
            /// <summary>
            /// Hands the runtime the sequence built in the static constructor.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
        /// <summary>
        /// There are no comments for ApplicationProgramType/TopLevelCommunicationObjects in the schema.
        /// </summary>
        public class TopLevelCommunicationObjectsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list over the TopCommunicationObject children, created on first access to the
            /// property.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.CommunicationObjectType> TopCommunicationObjectField;
            
            /// <summary>
            /// Maps the one child name TopCommunicationObject to CommunicationObjectType for this
            /// class only.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Single-entry sequence content model, set once when the class is first used.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Called by the outer TopLevelCommunicationObjects getter to wrap the located child
            /// element.
            /// </summary>
            public static explicit operator ApplicationProgramType.TopLevelCommunicationObjectsLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ApplicationProgramType.TopLevelCommunicationObjectsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Same ordering as the other nested types: dictionary created, then filled, then the
            /// content model built.
            /// </summary>
            static TopLevelCommunicationObjectsLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                // The sequence names only TopCommunicationObject, mirroring the dictionary entry.
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TopCommunicationObject", "http://butler.com/ETSDom.xsd"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the TopLevelCommunicationObjectsLocalType class.
            /// </summary>
            public TopLevelCommunicationObjectsLocalType() {
            }
            
            /// <summary>
            /// List view of the TopCommunicationObject children of this element, each wrapped as
            /// CommunicationObjectType.
            /// </summary>
            public System.Collections.Generic.IList<Butler.Channels.Xml.ETSDom.CommunicationObjectType> TopCommunicationObject {
                get {
                    // First read creates the wrapper; an element with no such children yields an
                    // empty list, not null.
                    if ((this.TopCommunicationObjectField == null)) {
                        this.TopCommunicationObjectField = new Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.CommunicationObjectType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TopCommunicationObject", "http://butler.com/ETSDom.xsd"));
                    }
                    return this.TopCommunicationObjectField;
                }
                set {
                    // Null drops the cached wrapper; this code removes no child elements itself.
                    if ((value == null)) {
                        this.TopCommunicationObjectField = null;
                    }
                    else {
                        // No wrapper yet: Initialize binds a new one to this element and fills it
                        // from the given items.
                        if ((this.TopCommunicationObjectField == null)) {
                            this.TopCommunicationObjectField = Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.CommunicationObjectType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TopCommunicationObject", "http://butler.com/ETSDom.xsd"));
                        }
                        else {
                            // Existing wrapper: SetList replaces its contents, keeping the same
                            // list instance in the field.
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.TopCommunicationObjectField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Gives the runtime this class's name-to-type table so TopCommunicationObject children
            /// become CommunicationObjectType.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// The reported name matches the child name the outer class uses for this section.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("TopLevelCommunicationObjects", "http://butler.com/ETSDom.xsd");
                }
            }
            
            /// <summary>
            /// Fragment origin, as for every class here.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            /// <summary>
            /// Returns the shared type manager, consistent with the cast operator.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copy through XTypedServices, typed as the base class.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// One registration; the name has to stay identical to the list and content model
            /// names.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("TopCommunicationObject", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.CommunicationObjectType));
            }
            
            /// <summary>
            /// Returns the static sequence built in the static constructor.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
        /// <summary>
        /// There are no comments for ApplicationProgramType/Parameters in the schema.
        /// </summary>
        public class ParametersLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list over the Parameter children, null until the property is first used.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.UIParameterType> ParameterField;
            
            /// <summary>
            /// Maps Parameter to UIParameterType, the same item type as the top-level parameter
            /// list, under a different element name.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// One-entry sequence content model for this section.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Wraps the Parameters child found by the outer class, using the shared type manager.
            /// </summary>
            public static explicit operator ApplicationProgramType.ParametersLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ApplicationProgramType.ParametersLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Initialization order matters here as in the other classes: the Add call needs the
            /// dictionary already created.
            /// </summary>
            static ParametersLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                // Names Parameter as the single sequence member, matching the registered element.
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ETSDom.xsd"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the ParametersLocalType class.
            /// </summary>
            public ParametersLocalType() {
            }
            
            /// <summary>
            /// Live list of Parameter children; for example, an element holding three Parameter
            /// children yields a list of Count 3 on first read.
            /// </summary>
            public System.Collections.Generic.IList<Butler.Channels.Xml.ETSDom.UIParameterType> Parameter {
                get {
                    // Builds the wrapper lazily and caches it for later reads.
                    if ((this.ParameterField == null)) {
                        this.ParameterField = new Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.UIParameterType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ETSDom.xsd"));
                    }
                    return this.ParameterField;
                }
                set {
                    // Null clears only the cached wrapper, so a following read rebuilds it from
                    // the element.
                    if ((value == null)) {
                        this.ParameterField = null;
                    }
                    else {
                        // First assignment with no wrapper goes through Initialize, which binds
                        // the new list to this element.
                        if ((this.ParameterField == null)) {
                            this.ParameterField = Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.UIParameterType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ETSDom.xsd"));
                        }
                        else {
                            // Later assignments go through SetList on the existing wrapper instead
                            // of replacing the field.
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.ParameterField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Exposes the Parameter-to-UIParameterType mapping to the runtime.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Reports Parameters as this type's schema name, the child name the outer class uses.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("Parameters", "http://butler.com/ETSDom.xsd");
                }
            }
            
            /// <summary>
            /// Fragment origin.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            /// <summary>
            /// Same shared type manager instance as everywhere else in this file.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copy through XTypedServices; cast back to ParametersLocalType.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Single registration, which must agree with the list and content model names.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Parameter", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.UIParameterType));
            }
            
            /// <summary>
            /// Returns the sequence built once in the static constructor.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
        
        /// <summary>
        /// There are no comments for ApplicationProgramType/CommunicationObjects in the schema.
        /// </summary>
        public class CommunicationObjectsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list over the CommunicationObject children, created on demand.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.CommunicationObjectType> CommunicationObjectField;
            
            /// <summary>
            /// Maps CommunicationObject to CommunicationObjectType for this class.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// One-entry sequence content model, built once.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Wraps the CommunicationObjects child found by the outer getter.
            /// </summary>
            public static explicit operator ApplicationProgramType.CommunicationObjectsLocalType(System.Xml.Linq.XElement xe) {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ApplicationProgramType.CommunicationObjectsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Dictionary first, then its entry, then the content model, as in the other nested
            /// types.
            /// </summary>
            static CommunicationObjectsLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                // The sequence's only member is CommunicationObject, matching the dictionary.
                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                            new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"))});
            }
            
            /// <summary>
            /// Initializes a new instance of the CommunicationObjectsLocalType class.
            /// </summary>
            public CommunicationObjectsLocalType() {
            }
            
            /// <summary>
            /// List of CommunicationObject children wrapped as CommunicationObjectType; an element
            /// with none gives an empty list.
            /// </summary>
            public System.Collections.Generic.IList<Butler.Channels.Xml.ETSDom.CommunicationObjectType> CommunicationObject {
                get {
                    // Lazy creation on first read, then reused.
                    if ((this.CommunicationObjectField == null)) {
                        this.CommunicationObjectField = new Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.CommunicationObjectType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"));
                    }
                    return this.CommunicationObjectField;
                }
                set {
                    // Null discards the cached wrapper without touching the element's children in
                    // this code.
                    if ((value == null)) {
                        this.CommunicationObjectField = null;
                    }
                    else {
                        // No wrapper yet: Initialize creates one bound to this element and loads
                        // the given items.
                        if ((this.CommunicationObjectField == null)) {
                            this.CommunicationObjectField = Microsoft.Xml.Schema.Linq.XTypedList<Butler.Channels.Xml.ETSDom.CommunicationObjectType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"));
                        }
                        else {
                            // Wrapper present: SetList replaces its contents and keeps the same
                            // list instance.
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.CommunicationObjectField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Supplies this class's table so the runtime wraps CommunicationObject children as
            /// CommunicationObjectType.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Reports CommunicationObjects as the schema name, the same child name the outer class
            /// looks up.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("CommunicationObjects", "http://butler.com/ETSDom.xsd");
                }
            }
            
            /// <summary>
            /// Fragment origin, as for the other four classes.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            /// <summary>
            /// Shared type manager, the same one the explicit operator and list wrapper use.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copy through XTypedServices; cast back to CommunicationObjectsLocalType.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Single entry; renaming the element here without renaming the list and content model
            /// names would make them disagree.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.CommunicationObjectType));
            }
            
            /// <summary>
            /// Returns the static sequence content model.
            /// </summary>
            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
#pragma warning restore 1591
