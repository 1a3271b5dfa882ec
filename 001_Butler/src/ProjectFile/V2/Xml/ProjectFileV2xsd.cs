/*
 * Wraps project-file XML elements in typed objects whose properties read and write attributes and
 * child elements directly on the underlying element. The only per-instance state kept beside the
 * XML is a lazily built list wrapper. An XElement enters through each class's explicit cast
 * operator, which passes it to XTypedServices together with the shared LinqToXsdTypeManager
 * instance. The IXMetaData members then give the library each type's schema name, its expected
 * child-element sequence and a map from child name to wrapper type. Disables compiler warning 1591
 * (missing XML doc comments) for the classes below; the matching restore sits after the namespace.
 */
#pragma warning disable 1591

namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    /// Element type with a single required groupAddress attribute and no child elements, which is
    /// why its content model below is the Default entity and it has no element dictionary.
    /// </summary>
    public class RefGroupAddressType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        ///Casts the XElement to XTypedElement
        ///</summary>
        public static explicit operator RefGroupAddressType(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as this type through the shared type manager, the same
            // instance that the TypeManager member returns, so wrapping and metadata lookups
            // agree.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RefGroupAddressType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Sets no attribute, so groupAddress must be assigned before it is read or the getter
        /// throws LinqToXsdException.
        /// </summary>
        public RefGroupAddressType() {
        }
        
        public string groupAddress {
            get {
                // The attribute name uses the empty namespace, unlike child elements in this
                // document, which are qualified by the schema namespace; a namespaced attribute of
                // the same local name would not be found here.
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("groupAddress", ""));
                if ((attr == null)) {
                    // The attribute is required, so a missing one throws instead of yielding null;
                    // callers that read an element of unknown shape must catch LinqToXsdException
                    // or check the attribute first.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Converts the attribute text through the built-in xs:string datatype; the setter
                // uses the same datatype so values round-trip.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes through the base SetAttribute with the same xs:string datatype the getter
                // parses with.
                this.SetAttribute(System.Xml.Linq.XName.Get("groupAddress", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Schema type name, qualified by the schema namespace, that the library uses to
                // identify this wrapper type.
                return System.Xml.Linq.XName.Get("RefGroupAddressType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Every class in this document reports SchemaOrigin.Fragment here.
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Returns the same singleton that the cast operator passes, keeping all type
                // resolution on one manager.
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Clones through CloneXTypedElement with the concrete type argument so the copy is
            // again a RefGroupAddressType, not a bare XTypedElement.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::Butler.ProjectFile.V2.Xml.RefGroupAddressType>(this);
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // No child sequence is declared because this type carries only an attribute.
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Element type with the child sequence AssociatedDCO, GroupAddresses, DataBuffer; the first
    /// two are exposed as single typed children and DataBuffer as a list.
    /// </summary>
    public class LinkType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<global::Butler.ProjectFile.V2.Xml.DataBufferType> DataBufferField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Casts the XElement to XTypedElement
        ///</summary>
        public static explicit operator LinkType(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as LinkType through the shared type manager.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<LinkType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static LinkType() {
            // The dictionary must exist before BuildElementDictionary runs, since that method only
            // adds to it; reversing these two lines would throw NullReferenceException inside the
            // type initializer and make the class unusable.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Entries appear in the order AssociatedDCO, GroupAddresses, DataBuffer, matching the
            // order of the three properties and of the dictionary entries.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AssociatedDCO", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GroupAddresses", "http://butler.com/ProjectFileV2.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        /// Sets no child; the single-child getters simply cast whatever GetElement returns for
        /// their name.
        /// </summary>
        public LinkType() {
        }
        
        public RefCommunicationObjectType AssociatedDCO {
            get {
                // Looks up the child by its namespace-qualified name; a child with the same local
                // name in another namespace is not matched.
                System.Xml.Linq.XElement elem = this.GetElement(System.Xml.Linq.XName.Get("AssociatedDCO", "http://butler.com/ProjectFileV2.xsd"));
                // The cast runs RefCommunicationObjectType's explicit operator, which wraps the
                // raw child element through the shared type manager.
                return ((RefCommunicationObjectType)(elem));
            }
            set {
                // Stores value as the AssociatedDCO child through the base SetElement.
                this.SetElement(System.Xml.Linq.XName.Get("AssociatedDCO", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public GroupAddressesType GroupAddresses {
            get {
                System.Xml.Linq.XElement elem = this.GetElement(System.Xml.Linq.XName.Get("GroupAddresses", "http://butler.com/ProjectFileV2.xsd"));
                // The cast runs GroupAddressesType's explicit operator to wrap the raw child
                // element.
                return ((GroupAddressesType)(elem));
            }
            set {
                // Stores value as the GroupAddresses child through the base SetElement.
                this.SetElement(System.Xml.Linq.XName.Get("GroupAddresses", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public System.Collections.Generic.IList<DataBufferType> DataBuffer {
            get {
                // Builds the wrapper only on first access and reuses it afterwards, so repeated
                // reads return the same list object.
                if ((this.DataBufferField == null)) {
                    // The wrapper is bound to this element, the shared type manager and the
                    // DataBuffer name, so it works on DataBuffer children of this element.
                    this.DataBufferField = new Microsoft.Xml.Schema.Linq.XTypedList<DataBufferType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.DataBufferField;
            }
            set {
                if ((value == null)) {
                    // Only drops the cached wrapper; this branch touches no XML child, and the
                    // next read builds a fresh wrapper over whatever DataBuffer children the
                    // element still has.
                    this.DataBufferField = null;
                }
                else {
                    if ((this.DataBufferField == null)) {
                        // With no wrapper cached yet, Initialize creates one bound to this element
                        // and loads the items of value into it.
                        this.DataBufferField = Microsoft.Xml.Schema.Linq.XTypedList<DataBufferType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // With a wrapper already cached, SetList replaces its contents with the
                        // items of value, keeping the same wrapper object.
                        global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.DataBufferField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Hands the library the static map built in the static constructor; all instances
                // share it.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Schema type name for LinkType, qualified by the schema namespace.
                return System.Xml.Linq.XName.Get("LinkType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Clones with the concrete type argument so the copy is a LinkType.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::Butler.ProjectFile.V2.Xml.LinkType>(this);
        }
        
        /// <summary>
        /// Adds one entry per child kind; Dictionary.Add throws on a duplicate key, so this must
        /// run only once, which the static constructor guarantees.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AssociatedDCO", "http://butler.com/ProjectFileV2.xsd"), typeof(global::Butler.ProjectFile.V2.Xml.RefCommunicationObjectType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GroupAddresses", "http://butler.com/ProjectFileV2.xsd"), typeof(global::Butler.ProjectFile.V2.Xml.GroupAddressesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DataBuffer", "http://butler.com/ProjectFileV2.xsd"), typeof(global::Butler.ProjectFile.V2.Xml.DataBufferType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the sequence model created in the static constructor.
            return contentModel;
        }
    }

    /// <summary>
    /// Element type with a list of Association children and sixteen attributes, each required:
    /// every getter throws LinqToXsdException when its attribute is absent, so a freshly
    /// constructed instance must have each attribute set before it is read.
    /// </summary>
    public class CommunicationObjectType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<global::Butler.ProjectFile.V2.Xml.RefGroupAddressType> AssociationField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Casts the XElement to XTypedElement
        ///</summary>
        public static explicit operator CommunicationObjectType(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as CommunicationObjectType through the shared type
            // manager.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CommunicationObjectType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static CommunicationObjectType() {
            // Created before BuildElementDictionary fills it; the reverse order would fail inside
            // the type initializer.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence has one entry, so Association is the only declared child element.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        /// <summary>
        /// Sets no attribute and no child, so every attribute getter throws until its attribute is
        /// written.
        /// </summary>
        public CommunicationObjectType() {
        }
        
        public System.Collections.Generic.IList<RefGroupAddressType> Association {
            get {
                if ((this.AssociationField == null)) {
                    // Built on first read and reused afterwards; the wrapper reads and writes
                    // Association children of this element by their namespace-qualified name.
                    this.AssociationField = new Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.AssociationField;
            }
            set {
                if ((value == null)) {
                    // Only clears the cached wrapper; no Association child is touched here, and
                    // the next read wraps the children still present.
                    this.AssociationField = null;
                }
                else {
                    if ((this.AssociationField == null)) {
                        // With no wrapper cached, Initialize creates one and loads the items of
                        // value into it.
                        this.AssociationField = Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // With a wrapper cached, SetList replaces its contents with value while
                        // keeping the same wrapper object.
                        global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.AssociationField, value);
                    }
                }
            }
        }
        
        public string visible {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("visible", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Parsed with the xs:NMTOKEN datatype but returned as a string, so this and the
                // other NMTOKEN flags below are plain text, not bool, and callers must compare the
                // string.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("visible", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public decimal number {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("number", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // xs:nonNegativeInteger is surfaced as decimal; the datatype admits only whole
                // values of zero or more, so "42" gives 42m, while a text such as "-1" falls
                // outside it.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Writes the decimal through the same nonNegativeInteger datatype that the getter
                // parses with.
                this.SetAttribute(System.Xml.Linq.XName.Get("number", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// RefCommunicationObjectType exposes an attribute with this same name and xs:string
        /// datatype.
        /// </summary>
        public string key {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Parsed with the xs:string datatype, as the name, function, description,
                // transPrio and dataType attributes below also are.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string name {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string function {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("function", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("function", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string description {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("description", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Held as xs:string, not NMTOKEN, unlike the enable flags that follow.
        /// </summary>
        public string transPrio {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("transPrio", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("transPrio", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This and the following enable and readOnInit attributes all share one pattern: required,
        /// parsed as xs:NMTOKEN, returned as a string.
        /// </summary>
        public string writeEnabled {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("writeEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("writeEnabled", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string readEnabled {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("readEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("readEnabled", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string transEnabled {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("transEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("transEnabled", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string updateEnabled {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("updateEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("updateEnabled", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string commEnabled {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("commEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("commEnabled", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string readOnInit {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("readOnInit", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("readOnInit", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        /// Length held as xs:unsignedByte, which maps to byte and so spans 0 to 255.
        /// </summary>
        public byte dataLength {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("dataLength", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // A missing attribute throws; a present one is converted through the unsignedByte
                // datatype, so text such as "8" gives 8.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<byte>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("dataLength", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
        }
        
        public string dataType {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("dataType", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("dataType", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// xs:byte is the signed 8-bit type, so it maps to sbyte and spans -128 to 127, unlike
        /// dataLength above, which is unsigned.
        /// </summary>
        public sbyte dataSubType {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("dataSubType", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Converted through the signed xs:byte datatype; the setter writes through the
                // same datatype.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<sbyte>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Byte).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("dataSubType", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Byte).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static map holding the single Association entry.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Schema type name for CommunicationObjectType, qualified by the schema namespace.
                return System.Xml.Linq.XName.Get("CommunicationObjectType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Clones with the concrete type argument so the copy keeps this type and all its
            // attribute accessors.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::Butler.ProjectFile.V2.Xml.CommunicationObjectType>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; Dictionary.Add would throw if Association were
        /// added a second time.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV2.xsd"), typeof(global::Butler.ProjectFile.V2.Xml.RefGroupAddressType));
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the single-entry sequence model built in the static constructor.
            return contentModel;
        }
    }

    /// <summary>
    /// Element type with a single required key attribute and no child elements; LinkType's
    /// AssociatedDCO property returns this type.
    /// </summary>
    public class RefCommunicationObjectType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        ///Casts the XElement to XTypedElement
        ///</summary>
        public static explicit operator RefCommunicationObjectType(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as RefCommunicationObjectType; LinkType's AssociatedDCO
            // getter reaches this operator through its cast.
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RefCommunicationObjectType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Sets no attribute, so key must be assigned before it is read or the getter throws.
        /// </summary>
        public RefCommunicationObjectType() {
        }
        
        public string key {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Parses key with the same xs:string datatype that CommunicationObjectType.key
                // uses, so both return the attribute text in the same form.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Schema type name for RefCommunicationObjectType, qualified by the schema
                // namespace.
                return System.Xml.Linq.XName.Get("RefCommunicationObjectType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            // Clones with the concrete type argument so the copy keeps its key accessor.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::Butler.ProjectFile.V2.Xml.RefCommunicationObjectType>(this);
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // No child sequence is declared because this type carries only the key attribute.
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}

#pragma warning restore 1591
