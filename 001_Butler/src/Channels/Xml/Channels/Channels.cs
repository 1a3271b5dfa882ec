/*
 * Gives typed access to LINQ to XML elements in the Channels schema namespace.
 * ButlerEasySpecification is a document-level element with three required children. Each child is
 * found by its qualified name and turned into its typed class through an explicit XElement cast.
 * LanguageType is a fragment that carries a plain value attribute and an xml:lang attribute. Both
 * classes convert through LinqToXsdTypeManager.Instance, and their IXMetaData members give the
 * LINQ to XSD runtime each class's schema name, origin and child-type map. Reading a required
 * child or attribute that is absent throws LinqToXsdException rather than returning null.
 */
namespace Butler.Channels.Xml.Channels {
    
    
    /// <summary>
    /// Typed wrapper for the root-capable element of the Channels schema; it can load, parse, save
    /// and clone itself, and each of its three child properties reads or replaces a single child
    /// element of the wrapped XElement.
    /// </summary>
    public class ButlerEasySpecification : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an XElement that already exists instead of parsing text, so the same cast serves
        /// elements reached by navigation as well as loaded ones.
        /// </summary>
        public static explicit operator ButlerEasySpecification(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<ButlerEasySpecification>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary has to be allocated before BuildElementDictionary runs, because that
        /// method calls Add on the static field and would throw NullReferenceException if the field
        /// were still null.
        /// </summary>
        static ButlerEasySpecification() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public ButlerEasySpecification() {
        }
        
        public ChannelsType Channels {
            get {
                // The lookup matches both local name and namespace, so a Channels child in any
                // other namespace counts as missing and the getter throws.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Channels", "http://butler.com/Channels.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                // The conversion goes through ChannelsType's own explicit XElement operator, so
                // the result is a typed view over the found child element.
                return ((ChannelsType)(element));
            }
            set {
                // Hands the typed value to the base SetElement under the same qualified name that
                // the getter and the element dictionary use, so all three must stay in step.
                SetElement(System.Xml.Linq.XName.Get("Channels", "http://butler.com/Channels.xsd"), value);
            }
        }
        
        public FunctionalBlocksType FunctionalBlocks {
            get {
                // The required-element rule here matches Channels: if FunctionalBlocks is absent
                // the read throws instead of returning null.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("FunctionalBlocks", "http://butler.com/Channels.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((FunctionalBlocksType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("FunctionalBlocks", "http://butler.com/Channels.xsd"), value);
            }
        }
        
        public ConnectionCodesType ConnectionCodes {
            get {
                // ConnectionCodes follows the same rule, so a document that lacks any one of the
                // three children cannot be read fully through this wrapper.
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("ConnectionCodes", "http://butler.com/Channels.xsd"));
                if ((element == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ConnectionCodesType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("ConnectionCodes", "http://butler.com/Channels.xsd"), value);
            }
        }
        
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IXMetaData interface; it
        /// returns the static map so all instances share one child-type table.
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
                return System.Xml.Linq.XName.Get("ButlerEasySpecification", "http://butler.com/Channels.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serialises the wrapped Untyped element, so any edits made through the typed properties
        /// appear in the output.
        /// </summary>
        public void Save(string xmlFile) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a file and types its root as ButlerEasySpecification; Parse does the same for an
        /// in-memory XML string.
        /// </summary>
        public static ButlerEasySpecification Load(string xmlFile) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<ButlerEasySpecification>(xmlFile);
        }
        
        public static ButlerEasySpecification Parse(string xml) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<ButlerEasySpecification>(xml);
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, but this method is called
        /// only from the static constructor, which runs once per type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Channels", "http://butler.com/Channels.xsd"), typeof(ChannelsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FunctionalBlocks", "http://butler.com/Channels.xsd"), typeof(FunctionalBlocksType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ConnectionCodes", "http://butler.com/Channels.xsd"), typeof(ConnectionCodesType));
        }
        
        /// <summary>
        /// Returns the default content model and so supplies no child-order model, unlike
        /// ETSDevicesType, which declares an explicit sequence.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Fragment type for a localised text entry: a value string paired with its language tag, both
    /// stored as attributes.
    /// </summary>
    public class LanguageType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator LanguageType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<LanguageType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public LanguageType() {
        }
        
        public string value {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("value", ""));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // The attribute is converted using the built-in xs:string datatype, so the raw
                // attribute text comes back as the value.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("value", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string lang {
            get {
                // The name is in the XML namespace, so this reads the standard xml:lang attribute,
                // not an unqualified attribute called lang.
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("lang", "http://www.w3.org/XML/1998/namespace"));
                if ((attribute == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // The xs:language datatype is used here, so a value such as en-US is read as a
                // language tag rather than as free text.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Language).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("lang", "http://www.w3.org/XML/1998/namespace"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Language).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("LanguageType", "http://butler.com/Channels.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks this class as a schema type and not a document root, which is why
                // it has no Load, Parse or Save members.
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
