/*
 * Typed wrappers for four element shapes of version 2 of the project-file XML, built on the LINQ
 * to XSD runtime: ChannelGUIType, its nested PortsLocalType, GUIType, RefPortType and
 * AssociatedDCOsType. Each class wraps an XElement, and its properties read and write that
 * element's children and attributes by qualified name. A getter turns a raw child element into its
 * typed wrapper through the explicit XElement conversion of the target class. Classes with child
 * elements share, per class, a static name-to-type dictionary and a sequence content model that
 * the static constructor builds once and that the runtime reads through IXMetaData. Required
 * children and attributes throw LinqToXsdException when absent; GUIType's x and y are the only
 * optional members and read as null instead.
 */
namespace Butler.ProjectFile.V2.Xml {
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Xml;
    using Microsoft.Xml.Schema.Linq;
    using System;
    using Butler.Channels.Xml;
    
    /// <summary>
    /// Wraps an element that must hold five child elements, each read as its own typed class, plus
    /// three required attributes. A newly constructed instance has none of them, so every getter
    /// throws until the matching setter has run or the instance wraps existing XML.
    /// </summary>
    public class ChannelGUIType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        #region Local Elements Dictionary;
        /// <summary>
        /// Maps each child element name to the CLR class used to wrap it. It is static and shared
        /// by every ChannelGUIType instance, and is filled once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        #endregion;
        
        #region Content Model;
        /// <summary>
        /// Sequence of the five child names in their required order, handed to the runtime by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        #endregion;
        
        #region ChannelGUIType;
        /// <summary>
        /// Wraps an existing XElement as a ChannelGUIType through the shared type manager. Casts
        /// such as (ChannelGUIType.PortsLocalType)(x) in the getters below rely on the same kind of
        /// operator on each child class.
        /// </summary>
        public static explicit operator ChannelGUIType(XElement xe) {
            return (XTypedServices.ToXTypedElement<ChannelGUIType>(xe, LinqToXsdTypeManager.Instance));
        }
        #endregion;
        
        /// <summary>
        /// Steps run in a fixed order: the dictionary must exist before BuildElementDictionary adds
        /// to it, or Add would hit a null field.
        /// </summary>
        static ChannelGUIType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Order matters here: Type, ButlerObject, Name, Help, then Ports. This is the child
            // order the runtime is told to expect for this element.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        #region ChannelGUIType()
        public ChannelGUIType() {
        }
        #endregion;
        
        #region Type;
        /// <summary>
        /// Required child: the getter throws when no Type child exists in the namespace, rather
        /// than returning null. Name, ButlerObject, Help and Ports below follow the same pattern.
        /// </summary>
        public TypeType Type {
            get {
                XElement x = this.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"));
                if (x == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                // The cast goes through TypeType's explicit XElement operator, so the result is a
                // typed view of the child element found above.
                return ((TypeType)(x));
            }
            set {
                this.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        #endregion;
        
        #region ButlerObject;
        public ButlerObjectType ButlerObject {
            get {
                XElement x = this.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"));
                if (x == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(x));
            }
            set {
                this.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        #endregion;
        
        #region Name;
        public NameType Name {
            get {
                XElement x = this.GetElement(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"));
                if (x == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((NameType)(x));
            }
            set {
                this.SetElement(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        #endregion;
        
        #region Help;
        public HelpType Help {
            get {
                XElement x = this.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"));
                if (x == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((HelpType)(x));
            }
            set {
                this.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        #endregion;
        
        #region Ports;
        /// <summary>
        /// Ports is a nested class rather than a shared one, so its wrapper type is
        /// ChannelGUIType.PortsLocalType.
        /// </summary>
        public ChannelGUIType.PortsLocalType Ports {
            get {
                XElement x = this.GetElement(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"));
                if (x == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ChannelGUIType.PortsLocalType)(x));
            }
            set {
                this.SetElement(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        #endregion;
        
        #region Attribute code;
        /// <summary>
        /// Attributes are looked up by a name with no namespace, unlike the child elements, which
        /// carry the project-file namespace.
        /// </summary>
        public string code {
            get {
                XAttribute a = this.Attribute(XName.Get("code"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("code"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion;
        
        #region Attribute id;
        /// <summary>
        /// Read and written as xs:unsignedShort, so only values from 0 to 65535 fit; an attribute
        /// text such as "70000" or "-1" cannot be parsed into the ushort.
        /// </summary>
        public ushort id {
            get {
                XAttribute a = this.Attribute(XName.Get("id"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<ushort>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedShort).Datatype);
            }
        }
        #endregion;
        
        #region Attribute human;
        /// <summary>
        /// Same required-string pattern as code: a missing attribute throws instead of yielding
        /// null or an empty string.
        /// </summary>
        public string human {
            get {
                XAttribute a = this.Attribute(XName.Get("human"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("human"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion;
        
        #region IXMetaData Members
        /// <summary>
        /// Hands the static name-to-type map to the runtime, which uses it to pick the wrapper
        /// class for a child by its name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        /// <summary>
        /// The schema type name reported for this class: the type name itself, in the project-file
        /// namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return XName.Get("ChannelGUIType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        /// <summary>
        /// Passes ChannelGUIType as the type argument, so the result is typed as this class rather
        /// than as a plain XTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return (XTypedServices.CloneXTypedElement<ChannelGUIType>(this));
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each child name may be registered only once.
        /// The five entries match the five names in the content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"), typeof(NameType));
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"), typeof(ChannelGUIType.PortsLocalType));
        }
        
        #region IXMetaData.GetContentModel() Members;
        /// <summary>
        /// Returns the sequence built in the static constructor; the same object is shared by all
        /// instances.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        #endregion;
        
        /// <summary>
        /// Wrapper for the Ports child of a ChannelGUIType, holding any number of Port children.
        /// Each Port child is read and written as a PortType.
        /// </summary>
        public class PortsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            
            #region Local Elements Dictionary;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            #endregion;
            
            #region Content Model;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
            #endregion;
            
            #region Members;
            /// <summary>
            /// List view over the Port children, cached on this instance. It is created lazily by
            /// the Port getter, so it stays null until first use.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private XTypedList<PortType> PortField;
            #endregion;
            
            #region PortsLocalType;
            /// <summary>
            /// Lets ChannelGUIType's Ports getter turn its raw child element into this nested type.
            /// </summary>
            public static explicit operator ChannelGUIType.PortsLocalType(XElement xe) {
                return (XTypedServices.ToXTypedElement<ChannelGUIType.PortsLocalType>(xe, LinqToXsdTypeManager.Instance));
            }
            #endregion;
            
            /// <summary>
            /// Same order as the outer class: create the map, fill it, then build a one-entry
            /// sequence for Port.
            /// </summary>
            static PortsLocalType() {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"))});
            }
            
            #region PortsLocalType()
            public PortsLocalType() {
            }
            #endregion;
            
            #region Port;
            /// <summary>
            /// Returns an IList backed by the Port child elements of this instance rather than a
            /// detached collection, so list changes go through XTypedList.
            /// </summary>
            public IList<PortType> Port {
                get {
                    // First read creates the list view over the Port children; later reads return
                    // that same cached object.
                    if ((this.PortField == null)) {
                        this.PortField = new XTypedList<PortType>(this, LinqToXsdTypeManager.Instance, XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return this.PortField;
                }
                // A null value resets only the cached field, so the next read builds a fresh list
                // view. A non-null value is applied in one of the two ways below.
                set {
                    if ((value == null)) {
                        this.PortField = null;
                    }
                    else {
                        if ((this.PortField == null)) {
                            // No list view exists yet, so one is created and populated from the
                            // supplied items.
                            this.PortField = XTypedList<PortType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                        }
                        else {
                            // A list view already exists, so the supplied items are applied
                            // through it instead of creating a second view.
                            XTypedServices.SetList<PortType>(this.PortField, value);
                        }
                    }
                }
            }
            #endregion;
            
            #region IXMetaData Members
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName IXMetaData.SchemaName {
                // Reports the element name Ports rather than a type name, because this class
                // describes the content of that one element.
                get {
                    return XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd");
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.Fragment;
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            #endregion
            
            /// <summary>
            /// Typed as the nested class, so a copy stays a PortsLocalType.
            /// </summary>
            public override XTypedElement Clone() {
                return (XTypedServices.CloneXTypedElement<ChannelGUIType.PortsLocalType>(this));
            }
            
            /// <summary>
            /// Port is the only child this element knows; it maps to PortType.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"), typeof(PortType));
            }
            
            #region IXMetaData.GetContentModel() Members;
            Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
            #endregion;
        }
    }
    
    /// <summary>
    /// Wraps an element with only attributes: a required string id and optional integer coordinates
    /// x and y. No child elements are defined for it.
    /// </summary>
    public class GUIType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        #region GUIType;
        public static explicit operator GUIType(XElement xe) {
            return (XTypedServices.ToXTypedElement<GUIType>(xe, LinqToXsdTypeManager.Instance));
        }
        #endregion;
        
        #region GUIType()
        public GUIType() {
        }
        #endregion;
        
        #region Attribute id;
        /// <summary>
        /// Unlike ChannelGUIType.id, this id is a string, so any text is accepted, including an
        /// empty attribute value.
        /// </summary>
        public string id {
            get {
                XAttribute a = this.Attribute(XName.Get("id"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion;
        
        #region Attribute x;
        /// <summary>
        /// Optional: a missing attribute reads as null rather than throwing. The value is parsed as
        /// xs:integer into a decimal, which holds whole numbers far beyond the long range; a text
        /// such as "12" reads as 12.
        /// </summary>
        public Nullable<decimal> x {
            get {
                XAttribute a = this.Attribute(XName.Get("x"));
                if ((a == null)) {
                    return null;
                }
                // A fractional text such as "1.5" does not fit xs:integer, so it cannot be parsed
                // here even though decimal could hold it.
                return XTypedServices.ParseValue<decimal>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set {
                // Written with the xs:integer datatype, so a decimal with a fractional part does
                // not match the declared type.
                this.SetAttribute(XName.Get("x"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        #endregion;
        
        #region Attribute y;
        /// <summary>
        /// Same rules as x: absent reads as null, and the value is an xs:integer held in a decimal.
        /// </summary>
        public Nullable<decimal> y {
            get {
                XAttribute a = this.Attribute(XName.Get("y"));
                if ((a == null)) {
                    return null;
                }
                return XTypedServices.ParseValue<decimal>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("y"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        #endregion;
        
        #region IXMetaData Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return XName.Get("GUIType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        public override XTypedElement Clone() {
            return (XTypedServices.CloneXTypedElement<GUIType>(this));
        }
        
        #region IXMetaData.GetContentModel() Members;
        /// <summary>
        /// ContentModelEntity.Default is returned because no child element sequence is defined for
        /// this element.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
        #endregion;
    }
    
    /// <summary>
    /// Wraps an element that identifies a port by two required strings, id and device, and a
    /// required DCO number. AssociatedDCOsType lists these as its Port children.
    /// </summary>
    public class RefPortType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        #region RefPortType;
        public static explicit operator RefPortType(XElement xe) {
            return (XTypedServices.ToXTypedElement<RefPortType>(xe, LinqToXsdTypeManager.Instance));
        }
        #endregion;
        
        #region RefPortType()
        public RefPortType() {
        }
        #endregion;
        
        #region Attribute id;
        public string id {
            get {
                XAttribute a = this.Attribute(XName.Get("id"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion;
        
        #region Attribute device;
        /// <summary>
        /// Required: a missing device attribute throws LinqToXsdException instead of returning
        /// null.
        /// </summary>
        public string device {
            get {
                XAttribute a = this.Attribute(XName.Get("device"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("device"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion;
        
        #region Attribute DCO;
        /// <summary>
        /// Read and written as xs:unsignedInt, so the range is 0 to 4294967295; a text such as "-1"
        /// or "4294967296" does not parse into the uint.
        /// </summary>
        public uint DCO {
            get {
                XAttribute a = this.Attribute(XName.Get("DCO"));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<uint>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("DCO"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedInt).Datatype);
            }
        }
        #endregion;
        
        #region IXMetaData Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return XName.Get("RefPortType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        public override XTypedElement Clone() {
            return (XTypedServices.CloneXTypedElement<RefPortType>(this));
        }
        
        #region IXMetaData.GetContentModel() Members;
        /// <summary>
        /// Attributes only, so the default content model is returned and no element dictionary is
        /// built.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
        #endregion;
    }
    
    /// <summary>
    /// Wraps an element holding a list of Port children, each wrapped as a RefPortType rather than
    /// as the PortType used under ChannelGUIType.Ports. The child name Port is the same; the
    /// dictionary below decides which class wraps it here.
    /// </summary>
    public class AssociatedDCOsType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        #region Local Elements Dictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        #endregion;
        
        #region Content Model;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        #endregion;
        
        #region Members;
        /// <summary>
        /// Cached list view over the Port children, created on first read of Port and otherwise
        /// null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<RefPortType> PortField;
        #endregion;
        
        #region AssociatedDCOsType;
        public static explicit operator AssociatedDCOsType(XElement xe) {
            return (XTypedServices.ToXTypedElement<AssociatedDCOsType>(xe, LinqToXsdTypeManager.Instance));
        }
        #endregion;
        
        /// <summary>
        /// The dictionary is created, then filled, then the one-entry Port sequence is built;
        /// filling before creation would fail on a null field.
        /// </summary>
        static AssociatedDCOsType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        #region AssociatedDCOsType()
        public AssociatedDCOsType() {
        }
        #endregion;
        
        #region Port;
        /// <summary>
        /// Works like PortsLocalType.Port, except that items are RefPortType. An empty element
        /// reads as an empty list, not as null.
        /// </summary>
        public IList<RefPortType> Port {
            get {
                if ((this.PortField == null)) {
                    this.PortField = new XTypedList<RefPortType>(this, LinqToXsdTypeManager.Instance, XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.PortField;
            }
            // A null value only resets the cached view. A non-null value builds a new view from
            // the items or, once a view exists, applies them through it.
            set {
                if ((value == null)) {
                    this.PortField = null;
                }
                else {
                    if ((this.PortField == null)) {
                        this.PortField = XTypedList<RefPortType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList<RefPortType>(this.PortField, value);
                    }
                }
            }
        }
        #endregion;
        
        #region IXMetaData Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Reported schema type name, in the same namespace as the child elements.
                return XName.Get("AssociatedDCOsType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        public override XTypedElement Clone() {
            return (XTypedServices.CloneXTypedElement<AssociatedDCOsType>(this));
        }
        
        /// <summary>
        /// Registers Port with RefPortType, which is what makes list items under this element wrap
        /// as RefPortType.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"), typeof(RefPortType));
        }
        
        #region IXMetaData.GetContentModel() Members;
        /// <summary>
        /// Same shared, static sequence object for every instance, built once in the static
        /// constructor.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        #endregion;
    }
}
