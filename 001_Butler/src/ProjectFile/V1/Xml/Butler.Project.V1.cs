/*
 * Maps two XML element types from a project-file schema onto typed C# objects that read and write
 * straight through to an underlying XElement. CommunicationObjectType carries many scalar
 * attributes and a repeated Association child, and each child is wrapped as a RefGroupAddressType
 * holding a single group address string. Both classes expose schema metadata through explicit
 * IXMetaData members, which the LinqToXsd library uses to name the type, list the permitted child
 * elements and find the shared type manager. CommunicationObjectType builds its child-name table
 * and content model once, in its static constructor, before any instance is used.
 */
using System;
using System.Collections.Generic;
namespace Butler.ProjectFile.V1.Xml {
    /// <summary>
    /// Wraps an Association element, whose only data is the required groupAddress attribute; it has
    /// no child elements of its own.
    /// </summary>
    public class RefGroupAddressType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an existing XElement rather than copying it out, so later property writes change
        /// that same element; the shared type manager supplies the schema type mappings.
        /// </summary>
        public static explicit operator RefGroupAddressType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RefGroupAddressType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public RefGroupAddressType() {
        }
        
        /// <summary>
        /// Looks the attribute up by a name in no namespace, so an attribute qualified with the
        /// schema namespace is not found. Reading it when absent throws LinqToXsdException instead
        /// of returning null.
        /// </summary>
        public string groupAddress {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("groupAddress", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // The string datatype is handed to ParseValue so the raw attribute text is
                // interpreted under the schema's string rules.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writes the value onto this element, validated against the same string datatype the
            // getter reads with.
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("groupAddress", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The schema type name reported to the library is qualified with the schema's target
        /// namespace, unlike the attribute names above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RefGroupAddressType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        /// <summary>
        /// Fragment is reported as the origin, so the library treats this as a schema type used
        /// inside other elements rather than as a standalone document root.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same singleton instance the conversion operator uses, keeping type lookups
        /// consistent between creation and metadata queries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Produces an independent typed copy, so edits to the clone do not reach this element.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RefGroupAddressType>(this);
        }
        
        /// <summary>
        /// The default content model declares no ordered children, which matches a type that
        /// carries only an attribute.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps one communication object: a fixed set of attributes plus zero or more Association
    /// children, each pointing at a group address.
    /// </summary>
    public class CommunicationObjectType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached typed view over the Association children, created on first access rather than in
        /// the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressType> AssociationField;
        
        /// <summary>
        /// Static table from child element name to wrapper type; every instance shares it, and the
        /// library reads it to decide which class wraps each child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static description of the permitted child order, shared by all instances and returned
        /// from GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts by wrapping, so the typed object and the source XElement refer to the same XML.
        /// </summary>
        public static explicit operator CommunicationObjectType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CommunicationObjectType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters here: the dictionary must exist before BuildElementDictionary adds to it,
        /// or that call fails with a NullReferenceException.
        /// </summary>
        static CommunicationObjectType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence holds one named entry, so Association is the only child the content
            // model recognises for ordering.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public CommunicationObjectType() {
        }
        
        /// <summary>
        /// Exposes the Association children as a live list tied to this element, so adding to or
        /// removing from it edits the XML directly.
        /// </summary>
        public System.Collections.Generic.IList<RefGroupAddressType> Association {
            get {
                // Lazy creation: the first read builds the list bound to this element and to the
                // namespace-qualified Association name; later reads reuse it.
                if ((this.AssociationField == null)) {
                    this.AssociationField = new Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.AssociationField;
            }
            // Assigning a list either starts a fresh bound list or refills the existing one, so
            // callers holding the old list see the new contents.
            set {
                // A null assignment only drops the cached list reference; the next read builds a
                // new bound list.
                if ((value == null)) {
                    this.AssociationField = null;
                }
                else {
                    if ((this.AssociationField == null)) {
                        // No cached list yet, so Initialize creates one bound to this element,
                        // seeded from the given items.
                        this.AssociationField = Microsoft.Xml.Schema.Linq.XTypedList<RefGroupAddressType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        // A cached list already exists, so SetList replaces its contents in place
                        // instead of swapping the reference.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.AssociationField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Read as text under the NMTOKEN datatype, not as a boolean, so callers compare the token
        /// string themselves; the same holds for the other NMTOKEN flags below.
        /// </summary>
        public string visible {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("visible", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("visible", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        /// Exposed as decimal while parsed and written under the nonNegativeInteger datatype, so no
        /// fractional part or sign is expected in the text; for example, attribute text 12 reads
        /// back as 12m.
        /// </summary>
        public decimal number {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("number", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("number", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        public string key {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Like the other required attributes, a missing name makes the getter throw rather than
        /// return null or an empty string.
        /// </summary>
        public string name {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string function {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("function", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("function", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The one optional attribute in this class: the getter skips the presence check the other
        /// getters make and passes the lookup result straight to ParseValue.
        /// </summary>
        public string description {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("description", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("description", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string transPrio {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("transPrio", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("transPrio", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This and the other enabled flags follow the visible pattern: a required NMTOKEN string
        /// that throws LinqToXsdException when the attribute is missing.
        /// </summary>
        public string writeEnabled {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("writeEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("writeEnabled", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string readEnabled {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("readEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("readEnabled", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string transEnabled {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("transEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("transEnabled", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string updateEnabled {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("updateEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("updateEnabled", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string commEnabled {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("commEnabled", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("commEnabled", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string readOnInit {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("readOnInit", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("readOnInit", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed under unsignedByte, which covers 0 through 255, matching the range of the C# byte
        /// type; for example, text 200 reads as 200.
        /// </summary>
        public byte dataLength {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("dataLength", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<byte>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("dataLength", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
        }
        
        public string dataType {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("dataType", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("dataType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed under the signed xs:byte type, which covers -128 through 127, so a value such as
        /// 200 that fits dataLength cannot be held here.
        /// </summary>
        public sbyte dataSubType {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("dataSubType", ""));
                if ((attr == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<sbyte>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Byte).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("dataSubType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Byte).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the library the static name-to-type table, so each Association child it meets is
        /// wrapped as a RefGroupAddressType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema type name is qualified with the target namespace, matching the namespace used
        /// for the Association child name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("CommunicationObjectType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        /// <summary>
        /// Fragment origin: this type appears nested inside other elements rather than as a
        /// document root.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same singleton used by the conversion operator and the Association list, so
        /// every path resolves types the same way.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies into a new typed instance, so changes made through the clone stay separate from
        /// this one.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CommunicationObjectType>(this);
        }
        
        /// <summary>
        /// Registers the single child mapping, Association to RefGroupAddressType; a new child
        /// element in this type needs an entry here and in the content model built in the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Association", "http://butler.com/ProjectFileV1.xsd"), typeof(RefGroupAddressType));
        }
        
        /// <summary>
        /// Returns the sequence built once in the static constructor rather than building one on
        /// each call.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
