/*
 * Typed wrappers over XElement nodes for two records of the ProjectFileV2 namespace, a port and a
 * parameter, built on the LINQ to XSD runtime. An XElement becomes a wrapper through the explicit
 * cast operator, which hands it to XTypedServices together with the shared LinqToXsdTypeManager
 * instance. Each property then reads or writes a child element or attribute of the underlying
 * element by its qualified name. Each class's static constructor fills a name-to-type dictionary
 * and a sequence content model once, and the IXMetaData members hand these, with the schema name
 * and type manager, to the runtime. Getters of required parts throw LinqToXsdException when the
 * node is absent, while optional ones return null.
 */
#pragma warning disable 1591

using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Collections.Generic;
using Microsoft.Xml.Schema.Linq;

namespace Butler.ProjectFile.V2.Xml {
    
    
    /// <summary>
    ///  Definition of Port element
    /// </summary>
    public class PortType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name in the project namespace to the CLR type used to wrap it.
        /// It is filled once by BuildElementDictionary and shared by every PortType instance
        /// through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence of the seven child element names in schema order. It is assigned in the static
        /// constructor and only read afterwards, through GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator PortType(XElement xe) {
            // Uses the same type manager instance that IXMetaData.TypeManager returns, so the cast
            // and the metadata lookups agree on which wrapper types exist.
            return XTypedServices.ToXTypedElement<PortType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static PortType() {
            // The field initializer has already created the dictionary when this body runs, so the
            // Add calls have a target. A static constructor runs once per type, so the keys cannot
            // be added twice.
            BuildElementDictionary();
            // Entry order is the element order of the sequence: WSType, Type, ButlerObject, Name,
            // Help, Vendor, Link. Reordering these entries changes the content model even though
            // the property declarations stay the same.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Link", "http://butler.com/ProjectFileV2.xsd"))});
        }

        /// <summary>
        ///  Definition of WSType element
        /// 
        ///  Schema Name: WSType
        /// </summary>
        public WSTypeType WSType {
            get {
                // WSType is required, so a missing child is treated as an error rather than mapped
                // to null.
                XElement _WSType = this.GetElement(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd"));
                if ((_WSType == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                // The cast runs WSTypeType's explicit XElement conversion, so the caller gets a
                // typed wrapper around the found child.
                return ((WSTypeType)(_WSType));
            }
            set {
                // Writes through the base class under the same qualified name that the getter
                // reads.
                this.SetElement(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of Type element
        /// 
        ///  Schema Name: Type
        /// </summary>
        public TypeType Type {
            get {
                // Type is required like WSType and throws when absent.
                XElement _Type = this.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Type == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((TypeType)(_Type));
            }
            set {
                this.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of ButlerObject element
        /// 
        ///  Schema Name: ButlerObject
        /// </summary>
        public ButlerObjectType ButlerObject {
            get {
                // ButlerObject is the third required child of the sequence.
                XElement _ButlerObject = this.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"));
                if ((_ButlerObject == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(_ButlerObject));
            }
            set {
                this.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of Name element
        /// 
        ///  Schema Name: Name
        ///  Minimum Occurrences: 0
        /// </summary>
        public NameType Name {
            get {
                // Name has minimum occurrences 0, so unlike WSType, Type and ButlerObject, an
                // absent child yields null, and callers must check before dereferencing.
                XElement _Name = this.GetElement(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Name == null)) {
                    return null;
                }
                return ((NameType)(_Name));
            }
            set {
                this.SetElement(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of Help element
        /// 
        ///  Schema Name: Help
        ///  Minimum Occurrences: 0
        /// </summary>
        public HelpType Help {
            get {
                // Help is optional in a port and returns null when absent. ParamType treats the
                // same element as required.
                XElement _Help = this.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Help == null)) {
                    return null;
                }
                return ((HelpType)(_Help));
            }
            set {
                this.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of vendor element
        /// 
        ///  Schema Name: Vendor
        /// </summary>
        public XTypedElement Vendor {
            get {
                // Vendor has no dedicated wrapper class. The dictionary and this getter both use
                // the XTypedElement base type, so callers receive the base wrapper rather than a
                // specific one.
                XElement _Vendor = this.GetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Vendor == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((XTypedElement)(_Vendor));
            }
            set {
                this.SetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of link element
        /// 
        ///  Schema Name: Link
        /// </summary>
        public LinkType Link {
            get {
                // Link is required even though it comes after the two optional children in the
                // sequence.
                XElement _Link = this.GetElement(XName.Get("Link", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Link == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((LinkType)(_Link));
            }
            set {
                this.SetElement(XName.Get("Link", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Schema Name: direction
        /// 
        /// </summary>
        public string direction {
            get {
                // The attribute is looked up with an empty namespace. A direction attribute
                // qualified with the project namespace would not match, and the getter would
                // throw.
                XAttribute attr_direction = this.Attribute(XName.Get("direction", ""));
                if ((attr_direction == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // The value is parsed against the built-in NMTOKEN datatype, the same datatype the
                // setter passes, so reads and writes follow one rule.
                return XTypedServices.ParseValue<string>(attr_direction, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("direction", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        ///  Schema Name: connectioncode
        /// 
        /// </summary>
        public string connectioncode {
            get {
                // connectioncode is required, like direction, and is looked up unqualified in the
                // same way.
                XAttribute attr_connectioncode = this.Attribute(XName.Get("connectioncode", ""));
                if ((attr_connectioncode == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // Unlike direction, the value is parsed as plain xs:string, so whitespace inside
                // the value is accepted where NMTOKEN would reject it.
                return XTypedServices.ParseValue<string>(attr_connectioncode, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("connectioncode", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The explicit interface implementation keeps runtime metadata off the public surface, and
        /// DebuggerBrowsable hides it from debugger views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Returns the qualified schema type name for this class, in the same namespace as
                // its child elements.
                return XName.Get("PortType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports this type's schema origin to the runtime as a fragment.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Must stay the same instance that the explicit cast uses; otherwise conversion
                // and metadata would consult different managers.
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            // Cloning is delegated to XTypedServices, which receives this instance with its
            // metadata.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. A second call would throw ArgumentException,
        /// because Dictionary.Add rejects keys that are already present.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd"), typeof(WSTypeType));
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(XName.Get("Name", "http://butler.com/ProjectFileV2.xsd"), typeof(NameType));
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), typeof(HelpType));
            // Vendor maps to the base XTypedElement type, matching the property's declared type.
            localElementDictionary.Add(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"), typeof(XTypedElement));
            localElementDictionary.Add(XName.Get("Link", "http://butler.com/ProjectFileV2.xsd"), typeof(LinkType));
        }
        
        /// <summary>
        /// Hands out the shared model built once in the static constructor. All instances get the
        /// same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
namespace Butler.ProjectFile.V2.Xml {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Microsoft.Xml.Schema.Linq;
    
    
    /// <summary>
    ///  Definition of Param element
    /// </summary>
    public class ParamType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Separate from PortType's dictionary even though the element names overlap. It holds only
        /// ParamType's five children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence of ParamType's five child names, set once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ParamType(XElement xe) {
            // Converts through the same shared type manager as PortType, so both classes resolve
            // wrappers from one instance.
            return XTypedServices.ToXTypedElement<ParamType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static ParamType() {
            // The dictionary already exists from its field initializer, and the static constructor
            // runs once, so the five Add calls see no duplicates.
            BuildElementDictionary();
            // Order here is Help, Vendor, WSType, Type, ButlerObject, which differs from PortType,
            // where WSType comes first and Help follows Name. Each class keeps its own schema
            // order.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd")), 
                            new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"))});
        }

        /// <summary>
        ///  Definition of Help element
        /// 
        ///  Schema Name: Help
        /// </summary>
        public HelpType Help {
            get {
                // In a parameter, Help is required and throws when absent, whereas PortType's Help
                // getter returns null.
                XElement _Help = this.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Help == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((HelpType)(_Help));
            }
            set {
                this.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of vendor element
        /// 
        ///  Schema Name: Vendor
        /// </summary>
        public XTypedElement Vendor {
            get {
                // Vendor is required here as well and uses the XTypedElement base type, as in
                // PortType.
                XElement _Vendor = this.GetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Vendor == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((XTypedElement)(_Vendor));
            }
            set {
                this.SetElement(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of WSType element
        /// 
        ///  Schema Name: WSType
        /// </summary>
        public WSTypeType WSType {
            get {
                // WSType is required in a parameter, just as in a port.
                XElement _WSType = this.GetElement(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd"));
                if ((_WSType == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((WSTypeType)(_WSType));
            }
            set {
                this.SetElement(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of Type element
        /// 
        ///  Schema Name: Type
        /// </summary>
        public TypeType Type {
            get {
                // Type is required, and the getter throws instead of returning null.
                XElement _Type = this.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"));
                if ((_Type == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((TypeType)(_Type));
            }
            set {
                this.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        ///  Definition of ButlerObject element
        /// 
        ///  Schema Name: ButlerObject
        /// </summary>
        public ButlerObjectType ButlerObject {
            get {
                // ButlerObject is the last element of the sequence and is required.
                XElement _ButlerObject = this.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"));
                if ((_ButlerObject == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(_ButlerObject));
            }
            set {
                this.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Exposes the shared static dictionary to the runtime through the interface only.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // ParamType's qualified schema name, in the same namespace as PortType's.
                return XName.Get("ParamType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Same origin value as PortType.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Must match the instance used by the explicit cast operator.
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            // Delegates to XTypedServices, the same way PortType does.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// A new child element needs an entry here, a matching entry in the content model and a
        /// property. Missing any one of them leaves the three out of step.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Vendor", "http://butler.com/ProjectFileV2.xsd"), typeof(XTypedElement));
            localElementDictionary.Add(XName.Get("WSType", "http://butler.com/ProjectFileV2.xsd"), typeof(WSTypeType));
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), typeof(ButlerObjectType));
        }
        
        /// <summary>
        /// Returns the single model object shared by all ParamType instances.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
