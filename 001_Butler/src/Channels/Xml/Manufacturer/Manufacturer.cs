/*
 * Types the Manufacturer schema. Manufacturers is the global root element: it holds a live list of
 * Manufacturer children, each wrapped as ManufacturerType, and can save, load and parse itself
 * without a separate document holder. CatalogEntryType wraps an element with five required string
 * attributes and declares no child content. KeyType and IDType are never instantiated and only
 * publish validators for the xs:string and xs:long simple types. Each element class reports its
 * schema name, origin, content model and the shared type manager to the LINQ to XSD runtime
 * through IXMetaData.
 */
#pragma warning disable 1591

namespace Butler.Channels.Xml.Manufacturer {
    
    
    /// <summary>
    /// Root element class reporting SchemaOrigin.Element; unlike the fragment types, it carries its
    /// own Load, Parse and Save.
    /// </summary>
    public class Manufacturers : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list view for the Manufacturer children; it is null until first read or
        /// assignment, and assigning null resets it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Microsoft.Xml.Schema.Linq.XTypedList<ManufacturerType> ManufacturerField;
        #region XMetadata
        /// <summary>
        /// Shared name-to-type map; it tells the runtime to wrap each Manufacturer child as
        /// ManufacturerType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        /// <summary>
        /// Child ordering rule returned by GetContentModel; it is set once in the static
        /// constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel; 
        #endregion
        
        /// <summary>
        /// Lets code write (Manufacturers)element to wrap an existing element through the shared
        /// type manager.
        /// </summary>
        public static explicit operator Manufacturers(global::System.Xml.Linq.XElement xe) {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Manufacturers>(xe, LinqToXsdTypeManager.Instance);
        }
        #region XMetadata
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it; in the other
        /// order the field would still be null during type initialization.
        /// </summary>
        static Manufacturers() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // One-item sequence: Manufacturer elements in the Manufacturer namespace are the only
            // declared children.
            contentModel = new global::Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new global::Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                new global::Microsoft.Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Manufacturer", "http://butler.com/Manufacturer.xsd"))});
        } 
        #endregion
        
        public Manufacturers() {
        }
        
        /// <summary>
        /// Live list over the Manufacturer child elements, so adding or removing items changes the
        /// XML under this element.
        /// </summary>
        public global::System.Collections.Generic.IList<ManufacturerType> Manufacturer {
            get {
                // Built on first read, so a root with no Manufacturer children still returns an
                // empty list, not null.
                if ((this.ManufacturerField == null)) {
                    this.ManufacturerField = new global::Microsoft.Xml.Schema.Linq.XTypedList<ManufacturerType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Manufacturer", "http://butler.com/Manufacturer.xsd"));
                }
                return this.ManufacturerField;
            }
            set {
                // Null only discards the cached view; the child elements stay, and the next get
                // wraps them again.
                if ((value == null)) {
                    this.ManufacturerField = null;
                }
                else {
                    // Initialize binds a new view to this element and fills it from value; SetList
                    // refills an existing view in place, so references already handed out stay
                    // current.
                    if ((this.ManufacturerField == null)) {
                        this.ManufacturerField = global::Microsoft.Xml.Schema.Linq.XTypedList<ManufacturerType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Manufacturer", "http://butler.com/Manufacturer.xsd"));
                    }
                    else {
                        global::Microsoft.Xml.Schema.Linq.XTypedServices.SetList(this.ManufacturerField, value);
                    }
                }
            }
        }
        
        #region XMetadata
        /// <summary>
        /// The same static map for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name of the root element: Manufacturers in the Manufacturer namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Manufacturers", "http://butler.com/Manufacturer.xsd");
            }
        }

        /// <summary>
        /// Element, not Fragment, because this class stands for a global element rather than a type
        /// used inside one.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// The shared type manager, also used by the cast, the list and Clone.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        } 
        #endregion
        
        /// <summary>
        /// Saves only the wrapped element through XTypedServices.Save, so nodes outside it in an
        /// owning document are not written.
        /// </summary>
        public void Save(string xmlFile) {
            global::Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Same element output sent to a text writer.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::Microsoft.Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Same element output sent to an XML writer.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads the file and types its root as Manufacturers in one call; unlike
        /// XRootNamespace.Load, it returns the element wrapper rather than a document holder.
        /// </summary>
        public static Manufacturers Load(string xmlFile) {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.Load<Manufacturers>(xmlFile);
        }
        
        /// <summary>
        /// Same as Load, but reads from an XML string instead of a file.
        /// </summary>
        public static Manufacturers Parse(string xml) {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.Parse<Manufacturers>(xml);
        }
        
        #region XMetadata
        /// <summary>
        /// Uses CloneXTypedElement so the copy is typed as Manufacturers.
        /// </summary>
        public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Manufacturers>(this);
        }
        
        /// <summary>
        /// Add throws on a repeated key, so the static constructor is the only place this may run.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Manufacturer", "http://butler.com/Manufacturer.xsd"), typeof(ManufacturerType));
        }

        /// <summary>
        /// Returns the sequence model built in the static constructor.
        /// </summary>
        global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        } 
        #endregion
    }
    
    /// <summary>
    /// Not an element wrapper: a sealed holder whose only member checks values against xs:string.
    /// </summary>
    public sealed class KeyType {
        
        /// <summary>
        /// A private constructor, so the class is used only through its static field.
        /// </summary>
        private KeyType() {
        }

        #region XMetadata
        /// <summary>
        /// Public and static, so code can validate values without an instance; it is created once,
        /// when the class is first used.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), null); 
        #endregion
    }
    
    /// <summary>
    /// Same shape as KeyType but for xs:long, so an ID must fit the signed 64-bit range, from
    /// -9223372036854775808 to 9223372036854775807; for example, 9223372036854775808 fails.
    /// </summary>
    public sealed class IDType {
        
        private IDType() {
        }

        #region XMetadata
        /// <summary>
        /// Validator for the built-in xs:long type, created once on first use of the class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Long), null); 
        #endregion
    }
    
    /// <summary>
    /// Holds no fields: all five values are read from and written to the wrapped element's
    /// attributes, and no child elements are declared.
    /// </summary>
    public class CatalogEntryType : global::Microsoft.Xml.Schema.Linq.XTypedElement, global::Microsoft.Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Allows (CatalogEntryType)element to wrap an existing element through the shared type
        /// manager.
        /// </summary>
        public static explicit operator CatalogEntryType(global::System.Xml.Linq.XElement xe) {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<CatalogEntryType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public CatalogEntryType() {
        }
        
        /// <summary>
        /// All five string properties follow one pattern: the getter parses the unqualified
        /// attribute as xs:string, and the setter writes through the same datatype.
        /// </summary>
        public string key {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("key", ""));
                // A missing attribute throws rather than returning null, so reading key from an
                // incomplete entry fails here.
                if ((attr == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required name attribute; reading it on an element without one throws LinqToXsdException.
        /// </summary>
        public string name {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("name", ""));
                if ((attr == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required text attribute, using the same throw-when-missing rule as key.
        /// </summary>
        public string text {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("text", ""));
                if ((attr == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("text", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Kept as xs:string, so a value such as 007 comes back as "007" and does not lose its
        /// leading zeros as a number would.
        /// </summary>
        public string ordernumber {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("ordernumber", ""));
                if ((attr == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("ordernumber", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Required desc attribute; an empty string is a valid present value and does not throw,
        /// only an absent attribute does.
        /// </summary>
        public string desc {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("desc", ""));
                if ((attr == null)) {
                    throw new global::Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                else {
                    return global::Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("desc", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        #region XMetadata
        /// <summary>
        /// Schema type name: CatalogEntryType in the Manufacturer namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("CatalogEntryType", "http://butler.com/Manufacturer.xsd");
            }
        }

        /// <summary>
        /// Fragment, because this class is a schema type rather than a global element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.SchemaOrigin global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// The same shared type manager the explicit cast uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager global::Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Returns the copy typed as CatalogEntryType through CloneXTypedElement.
        /// </summary>
        public override global::Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return global::Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CatalogEntryType>(this);
        }

        /// <summary>
        /// Returns the library's default entity instead of a sequence, since this type declares
        /// only attributes and no child elements.
        /// </summary>
        global::Microsoft.Xml.Schema.Linq.ContentModelEntity global::Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        } 
        #endregion
    }
}

#pragma warning restore 1591
