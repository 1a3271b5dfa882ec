/*
 * Gives typed C# access to parts of a project file's XML: a group address paired with its GUI
 * elements, a reference to a group address GUI by id, a real device GUI made of a GUI, a device
 * reference and a channel GUI, and a list wrapper for each. Every class wraps an XElement rather
 * than copying data out of it, so reading or writing a property reads or edits the underlying XML
 * directly. Each class's static constructor fills a shared map from child element name to wrapper
 * type, and for the list types it also builds a one-entry sequence content model. The project's
 * LinqToXsdTypeManager singleton uses that map to pick the C# type for each child element. All
 * child elements live in the schema namespace, while the attributes (address, id) use the empty
 * namespace.
 */
#pragma warning disable 1591

namespace Butler.ProjectFile.V2.Xml {
    
    /// <summary>
    ///<para>Defines a Group-Address GUI</para>
    ///  </summary>
    public class GroupAddressGUIType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the GUI children. It stays null until the GUI getter runs or a
        /// non-null value is assigned. The GUI elements themselves live in the XML tree, not in
        /// this field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<GUIType> GUIField;
        
        /// <summary>
        /// One map shared by all instances, keyed by child element name. The static constructor
        /// fills it once. It is handed to the type manager through LocalElementsDictionary so that
        /// GUI children are wrapped as GUIType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Sequence content model with a single named entry for GUI. It is assigned once in the
        /// static constructor and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type through the project's type manager. It does not
        /// build a new element, so later edits through the wrapper change the element that was
        /// passed in.
        /// </summary>
        public static explicit operator GroupAddressGUIType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<GroupAddressGUIType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static GroupAddressGUIType() {
            // The dictionary already exists at this point, because static field initializers run
            // before the static constructor body. Dictionary.Add would throw on a repeated key,
            // but the static constructor runs only once per type.
            GroupAddressGUIType.BuildElementDictionary();
            // The model lists exactly one named entity, GUI. It must use the same XName that the
            // GUI property and BuildElementDictionary use.
            GroupAddressGUIType.contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        ///<para>Default constructor of GroupAddressGUIType which intializes an empty instance</para>
        ///  </summary>
        public GroupAddressGUIType() {
        }
        
        /// <summary>
        ///<para>Get or set Element GUI</para>
        ///  </summary>
        public System.Collections.Generic.IList<GUIType> GUI {
            get {
                // Builds the wrapper lazily and binds it to this element and the GUI name. Later
                // gets return the same list object until a null assignment clears it.
                if ((GUIField == null)) {
                    GUIField = new Microsoft.Xml.Schema.Linq.XTypedList<GUIType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"));
                }
                // The list reflects the element's GUI children. For an element with three GUI
                // children, Count is 3, and adding a GUIType through the list adds a child element
                // here.
                return GUIField;
            }
            set {
                // A null assignment only drops the cached wrapper. The next get builds a fresh
                // wrapper over the element's current GUI children.
                if ((value == null)) {
                    GUIField = null;
                }
                else {
                    if ((GUIField == null)) {
                        // On the first non-null assignment, Initialize builds a bound wrapper and
                        // fills it from value.
                        GUIField = Microsoft.Xml.Schema.Linq.XTypedList<GUIType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // On later assignments, the existing wrapper is reused and SetList
                        // replaces its contents with value.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<GUIType>(GUIField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///<para>Get or set Attribute address</para>
        ///  </summary>
        public string address {
            get {
                // The attribute is looked up in the empty namespace, not in the schema namespace
                // that the child elements use.
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("address", ""));
                if ((attribute == null)) {
                    // address is treated as required. When the attribute is absent, reading throws
                    // LinqToXsdException instead of returning null, so code handling partial
                    // documents must catch this or check for the attribute itself.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException(@"Missing required Attribute");
                }
                // Parses the value with the built-in xs:string datatype, so the attribute text
                // comes back as a string.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the attribute with the xs:string datatype. The setter never checks
                // whether the attribute already exists.
                this.SetAttribute(System.Xml.Linq.XName.Get("address", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This explicit interface implementation keeps the metadata off the public surface. It
        /// returns the static map, so every instance reports the same entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema type name, placed in the same namespace as the child elements.
                return System.Xml.Linq.XName.Get("GroupAddressGUIType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks this type as coming from a schema fragment, not from a global element.
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same manager singleton serves the cast operator and the list wrappers, so
                // every child is resolved against one set of mappings.
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///<para>Creates a deep copy of the current GroupAddressGUIType object</para>
        ///<returns>A new XTypedElement which is a deep copy of the current instance</returns>
        ///  </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // The declared return type is the base XTypedElement, so callers must cast the copy
            // back to GroupAddressGUIType.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<GroupAddressGUIType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps the GUI name to GUIType. If this name differs from the one used in the GUI
            // property and the content model, children would not be resolved to GUIType.
            GroupAddressGUIType.localElementDictionary.Add(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"), typeof(GUIType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the single static sequence model built in the static constructor.
            return GroupAddressGUIType.contentModel;
        }
    }
    
    /// <summary>
    ///<para>Unbounded list of Group-Address GUIs</para>
    ///  </summary>
    public class GroupAddressGUIsType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper over the GroupAddressGUI children. It is null until first read or first
        /// non-null assignment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<GroupAddressGUIType> GroupAddressGUIField;
        
        /// <summary>
        /// Map shared by all instances that sends GroupAddressGUI children to GroupAddressGUIType.
        /// It is filled by the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The conversion used when an XElement is cast to this type. It wraps the element in
        /// place.
        /// </summary>
        public static explicit operator GroupAddressGUIsType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<GroupAddressGUIsType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static GroupAddressGUIsType() {
            // Fills the map first and then builds a one-entry sequence model for GroupAddressGUI.
            GroupAddressGUIsType.BuildElementDictionary();
            GroupAddressGUIsType.contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        ///<para>Default constructor of GroupAddressGUIsType which intializes an empty instance</para>
        ///  </summary>
        public GroupAddressGUIsType() {
        }
        
        /// <summary>
        ///<para>Get or set Element GroupAddressGUI</para>
        ///  </summary>
        public System.Collections.Generic.IList<GroupAddressGUIType> GroupAddressGUI {
            get {
                // Lazily binds the list to this element under the GroupAddressGUI name. Each item
                // it yields is a GroupAddressGUIType that carries its own address and GUI
                // children.
                if ((GroupAddressGUIField == null)) {
                    GroupAddressGUIField = new Microsoft.Xml.Schema.Linq.XTypedList<GroupAddressGUIType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"));
                }
                // An element with two GroupAddressGUI children yields Count 2, and index 0 is the
                // first child in document order.
                return GroupAddressGUIField;
            }
            set {
                // Clears only the cached wrapper. The next read rebuilds it over whatever children
                // are present then.
                if ((value == null)) {
                    GroupAddressGUIField = null;
                }
                else {
                    if ((GroupAddressGUIField == null)) {
                        // The first non-null assignment builds the wrapper and fills it from value
                        // through Initialize.
                        GroupAddressGUIField = Microsoft.Xml.Schema.Linq.XTypedList<GroupAddressGUIType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // Later assignments hand value to SetList on the existing wrapper, which
                        // replaces the list contents.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<GroupAddressGUIType>(GroupAddressGUIField, value);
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
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema type name reported to the type manager.
                return System.Xml.Linq.XName.Get("GroupAddressGUIsType", "http://butler.com/ProjectFileV2.xsd");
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
        ///<para>Creates a deep copy of the current GroupAddressGUIsType object</para>
        ///<returns>A new XTypedElement which is a deep copy of the current instance</returns>
        ///  </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<GroupAddressGUIsType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps the element name GroupAddressGUI to GroupAddressGUIType.
            // RefGroupAddressGUIsType maps the same name to a different type, so the containing
            // wrapper decides how such a child is read.
            GroupAddressGUIsType.localElementDictionary.Add(System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"), typeof(GroupAddressGUIType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return GroupAddressGUIsType.contentModel;
        }
    }
    
    /// <summary>
    ///<para>A reference to a global Group-Address GUI</para>
    ///  </summary>
    public class RefGroupAddressGUIType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an XElement as a reference type. The element carries only an id attribute and no
        /// child elements.
        /// </summary>
        public static explicit operator RefGroupAddressGUIType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RefGroupAddressGUIType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///<para>Default constructor of RefGroupAddressGUIType which intializes an empty instance</para>
        ///  </summary>
        public RefGroupAddressGUIType() {
        }
        
        /// <summary>
        ///<para>Get or set Attribute id</para>
        ///  </summary>
        public string id {
            // Looks up id in the empty namespace.
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("id", ""));
                if ((attribute == null)) {
                    // id is required. Reading it from an element without the attribute throws
                    // LinqToXsdException.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException(@"Missing required Attribute");
                }
                // Returns the attribute text parsed with the xs:string datatype.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Sets the id attribute as an xs:string.
                this.SetAttribute(System.Xml.Linq.XName.Get("id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The schema type name for the reference form.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RefGroupAddressGUIType", "http://butler.com/ProjectFileV2.xsd");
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
        ///<para>Creates a deep copy of the current RefGroupAddressGUIType object</para>
        ///<returns>A new XTypedElement which is a deep copy of the current instance</returns>
        ///  </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RefGroupAddressGUIType>(this);
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // With no child elements, there is no static map or sequence model, and the library's
            // default content model is returned.
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///<para>Unbounded list of references to global Group-Address GUIs</para>
    ///  </summary>
    public class RefGroupAddressGUIsType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list of reference wrappers. It uses the same GroupAddressGUI element name as
        /// GroupAddressGUIsType but yields RefGroupAddressGUIType items.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressGUIType> GroupAddressGUIField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator RefGroupAddressGUIsType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RefGroupAddressGUIsType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static RefGroupAddressGUIsType() {
            RefGroupAddressGUIsType.BuildElementDictionary();
            // The map is filled first, then a one-entry sequence model is built for the shared
            // GroupAddressGUI name.
            RefGroupAddressGUIsType.contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        ///<para>Default constructor of RefGroupAddressGUIsType which intializes an empty instance</para>
        ///  </summary>
        public RefGroupAddressGUIsType() {
        }
        
        /// <summary>
        ///<para>Get or set Element GroupAddressGUI</para>
        ///  </summary>
        public System.Collections.Generic.IList<RefGroupAddressGUIType> GroupAddressGUI {
            get {
                if ((GroupAddressGUIField == null)) {
                    // Binds the list lazily to this element. Each GroupAddressGUI child is exposed
                    // through its id only, not through address or GUI children.
                    GroupAddressGUIField = new Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressGUIType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"));
                }
                return GroupAddressGUIField;
            }
            set {
                if ((value == null)) {
                    GroupAddressGUIField = null;
                }
                else {
                    if ((GroupAddressGUIField == null)) {
                        // The first non-null assignment builds and fills the wrapper through
                        // Initialize.
                        GroupAddressGUIField = Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressGUIType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // Later assignments replace the existing wrapper's contents through
                        // SetList.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<RefGroupAddressGUIType>(GroupAddressGUIField, value);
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
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RefGroupAddressGUIsType", "http://butler.com/ProjectFileV2.xsd");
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
        ///<para>Creates a deep copy of the current RefGroupAddressGUIsType object</para>
        ///<returns>A new XTypedElement which is a deep copy of the current instance</returns>
        ///  </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RefGroupAddressGUIsType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Under this container, GroupAddressGUI children are resolved to
            // RefGroupAddressGUIType. This is what separates a reference list from a full group
            // address GUI list that uses the same element name.
            RefGroupAddressGUIsType.localElementDictionary.Add(System.Xml.Linq.XName.Get("GroupAddressGUI", "http://butler.com/ProjectFileV2.xsd"), typeof(RefGroupAddressGUIType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return RefGroupAddressGUIsType.contentModel;
        }
    }
    
    /// <summary>
    ///<para>A GUI referencing a KNXDevice and a ChannelGUI.</para>
    ///  </summary>
    public class RealDeviceGUIType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Map of the three child element names to their wrapper types. The static constructor
        /// fills it and the type manager reads it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Wraps an XElement as a real device GUI in place.
        /// </summary>
        public static explicit operator RealDeviceGUIType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RealDeviceGUIType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static RealDeviceGUIType() {
            // Only the element map is built here. This type has no contentModel field, and
            // GetContentModel returns the library default.
            RealDeviceGUIType.BuildElementDictionary();
        }
        
        /// <summary>
        ///<para>Default constructor of RealDeviceGUIType which intializes an empty instance</para>
        ///  </summary>
        public RealDeviceGUIType() {
        }
        
        /// <summary>
        ///<para>Get or set Element GUI</para>
        ///  </summary>
        public GUIType GUI {
            get {
                // Fetches the single GUI child by name in the schema namespace. There is no list
                // and no caching, so every read looks the element up again.
                System.Xml.Linq.XElement xelem = this.GetElement(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"));
                if ((xelem == null)) {
                    // GUI is required. If the child is missing, reading throws instead of
                    // returning null.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException(@"Missing required Element");
                }
                // The cast converts the raw XElement to the GUIType wrapper.
                return ((GUIType)(xelem));
            }
            set {
                // SetElement writes the GUI child under the schema name.
                this.SetElement(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///<para>Get or set Element Device</para>
        ///  </summary>
        public RefKNXDeviceType Device {
            get {
                // Fetches the Device child, which is read as a RefKNXDeviceType reference.
                System.Xml.Linq.XElement xelem = this.GetElement(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                if ((xelem == null)) {
                    // Device is required, so reading it throws when the child is missing.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException(@"Missing required Element");
                }
                return ((RefKNXDeviceType)(xelem));
            }
            set {
                // SetElement writes the Device child under the schema name.
                this.SetElement(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///<para>Get or set Element Channel</para>
        ///  </summary>
        public ChannelGUIType Channel {
            get {
                // Fetches the Channel child and returns it as a ChannelGUIType.
                System.Xml.Linq.XElement xelem = this.GetElement(System.Xml.Linq.XName.Get("Channel", "http://butler.com/ProjectFileV2.xsd"));
                if ((xelem == null)) {
                    // Channel is required, so reading it throws when the child is missing.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException(@"Missing required Element");
                }
                return ((ChannelGUIType)(xelem));
            }
            set {
                // SetElement writes the Channel child under the schema name.
                this.SetElement(System.Xml.Linq.XName.Get("Channel", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RealDeviceGUIType", "http://butler.com/ProjectFileV2.xsd");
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
        ///<para>Creates a deep copy of the current RealDeviceGUIType object</para>
        ///<returns>A new XTypedElement which is a deep copy of the current instance</returns>
        ///  </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RealDeviceGUIType>(this);
        }
        
        private static void BuildElementDictionary() {
            // These three names must match the XNames used by the GUI, Device and Channel
            // properties.
            RealDeviceGUIType.localElementDictionary.Add(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"), typeof(GUIType));
            RealDeviceGUIType.localElementDictionary.Add(System.Xml.Linq.XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), typeof(RefKNXDeviceType));
            RealDeviceGUIType.localElementDictionary.Add(System.Xml.Linq.XName.Get("Channel", "http://butler.com/ProjectFileV2.xsd"), typeof(ChannelGUIType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the library's default content model rather than a sequence built in the
            // static constructor.
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///<para>Unbounded list of RealDeviceGUIs</para>
    ///  </summary>
    public class RealDeviceGUIsType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the RealDeviceGUI children. It stays null until first read or
        /// first non-null assignment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<RealDeviceGUIType> RealDeviceGUIField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator RealDeviceGUIsType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RealDeviceGUIsType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static RealDeviceGUIsType() {
            RealDeviceGUIsType.BuildElementDictionary();
            // Builds the name map and a one-entry sequence model for RealDeviceGUI.
            RealDeviceGUIsType.contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RealDeviceGUI", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        ///<para>Default constructor of RealDeviceGUIsType which intializes an empty instance</para>
        ///  </summary>
        public RealDeviceGUIsType() {
        }
        
        /// <summary>
        ///<para>Get or set Element RealDeviceGUI</para>
        ///  </summary>
        public System.Collections.Generic.IList<RealDeviceGUIType> RealDeviceGUI {
            get {
                if ((RealDeviceGUIField == null)) {
                    // Lazily binds the list to this element. Each item's GUI, Device and Channel
                    // getters throw if that item lacks the child.
                    RealDeviceGUIField = new Microsoft.Xml.Schema.Linq.XTypedList<RealDeviceGUIType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("RealDeviceGUI", "http://butler.com/ProjectFileV2.xsd"));
                }
                return RealDeviceGUIField;
            }
            set {
                if ((value == null)) {
                    // A null assignment drops only the cached wrapper, and the next read builds a
                    // new one over the current children.
                    RealDeviceGUIField = null;
                }
                else {
                    if ((RealDeviceGUIField == null)) {
                        // The first non-null assignment builds and fills the wrapper through
                        // Initialize.
                        RealDeviceGUIField = Microsoft.Xml.Schema.Linq.XTypedList<RealDeviceGUIType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("RealDeviceGUI", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // Later assignments reuse the wrapper and replace its contents through
                        // SetList.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<RealDeviceGUIType>(RealDeviceGUIField, value);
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
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RealDeviceGUIsType", "http://butler.com/ProjectFileV2.xsd");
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
        ///<para>Creates a deep copy of the current RealDeviceGUIsType object</para>
        ///<returns>A new XTypedElement which is a deep copy of the current instance</returns>
        ///  </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RealDeviceGUIsType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps RealDeviceGUI children to RealDeviceGUIType, matching the name used in the
            // property and in the content model.
            RealDeviceGUIsType.localElementDictionary.Add(System.Xml.Linq.XName.Get("RealDeviceGUI", "http://butler.com/ProjectFileV2.xsd"), typeof(RealDeviceGUIType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the static sequence model from the static constructor.
            return RealDeviceGUIsType.contentModel;
        }
    }
}

#pragma warning restore 1591
