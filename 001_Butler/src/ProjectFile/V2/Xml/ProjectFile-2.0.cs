/*
 * Typed wrapper for the V2 project-file root element, plus a validator for port direction values,
 * built on LINQ to XSD. BLD is the document's top-level element: it exposes eight required child
 * sections and a version attribute as properties over the wrapped XML. It can load, parse and save
 * a whole document itself, with no separate root holder as V1 has. Child-name-to-type mapping goes
 * through a static dictionary and the shared LinqToXsdTypeManager. portDirection holds no instance
 * data, only a static validator that limits a token to InPort or OutPort.
 */
namespace Butler.ProjectFile.V2.Xml {
    /// <summary>
    /// Root element of a V2 project file, reported to the library as a top-level element rather
    /// than a fragment.
    /// </summary>
    public class BLD : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Static map from each of the eight section names to its typed class, filled once by the
        /// static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Converts a raw element with the shared type manager, like the V1 classes do.
        /// </summary>
        public static explicit operator BLD(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<BLD>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before first use. The dictionary is created first so BuildElementDictionary
        /// can add to it.
        /// </summary>
        static BLD() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public BLD() {
        }
        
        /// <summary>
        /// Every section getter below follows one pattern: look up the child in the V2 namespace,
        /// throw LinqToXsdException when it is missing, and otherwise convert it to the section's
        /// class. Names are qualified by the V2 namespace, so a child in the V1 namespace with the
        /// same local name does not match.
        /// </summary>
        public PropertiesType Properties {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("Properties", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((PropertiesType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Properties", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public EIBType EIB {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("EIB", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((EIBType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("EIB", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same required-child pattern; the child is wrapped as KNXPortsType.
        /// </summary>
        public KNXPortsType KNXPorts {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("KNXPorts", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((KNXPortsType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("KNXPorts", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public ProcessorGUIsType ProcessorGUIs {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("ProcessorGUIs", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ProcessorGUIsType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ProcessorGUIs", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same required-child pattern; the child is wrapped as GroupAddressGUIsType.
        /// </summary>
        public GroupAddressGUIsType GroupAddressGUIs {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((GroupAddressGUIsType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public RealDeviceGUIsType RealDeviceGUIs {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("RealDeviceGUIs", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((RealDeviceGUIsType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("RealDeviceGUIs", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        public DataBuffersType DataBuffers {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("DataBuffers", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((DataBuffersType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("DataBuffers", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }

        /// <summary>
        /// The property and child name is BuildingStructure, but the class is BuildingPartType,
        /// matching the dictionary entry for that name.
        /// </summary>
        public BuildingPartType BuildingStructure {
            get {
                System.Xml.Linq.XElement tempElement = this.GetElement(System.Xml.Linq.XName.Get("BuildingStructure", "http://butler.com/ProjectFileV2.xsd"));
                if ((tempElement == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((BuildingPartType)(tempElement));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("BuildingStructure", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Unlike the V1 EIBType attributes, there is no absence check here; the lookup result,
        /// which is null when the attribute is absent, goes straight to ParseValue.
        /// </summary>
        public string version {
            get {
                System.Xml.Linq.XAttribute tempAttribute = base.Attribute(System.Xml.Linq.XName.Get("version", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempAttribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("version", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the static eight-entry child map shared by every BLD instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of the BLD element in the V2 namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("BLD", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        /// <summary>
        /// Element marks BLD as a top-level element, in contrast to the Fragment types in V1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serializes Untyped, the element this object wraps. Section and attribute setters write
        /// into that element, so their changes are included.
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
        /// Reads the file and returns it typed as BLD through the generic XTypedServices path; this
        /// method adds no root check of its own.
        /// </summary>
        public static BLD Load(string xmlFile) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<BLD>(xmlFile);
        }
        
        /// <summary>
        /// Same as Load, but from XML text.
        /// </summary>
        public static BLD Parse(string xml) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<BLD>(xml);
        }
        
        /// <summary>
        /// Returns a new BLD built from this one by XTypedServices, typed as the base class.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BLD>(this);
        }
        
        /// <summary>
        /// The eight entries mirror the eight section properties, name for name and class for
        /// class.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Properties", "http://butler.com/ProjectFileV2.xsd"), typeof(PropertiesType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EIB", "http://butler.com/ProjectFileV2.xsd"), typeof(EIBType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KNXPorts", "http://butler.com/ProjectFileV2.xsd"), typeof(KNXPortsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProcessorGUIs", "http://butler.com/ProjectFileV2.xsd"), typeof(ProcessorGUIsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV2.xsd"), typeof(GroupAddressGUIsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RealDeviceGUIs", "http://butler.com/ProjectFileV2.xsd"), typeof(RealDeviceGUIsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DataBuffers", "http://butler.com/ProjectFileV2.xsd"), typeof(DataBuffersType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BuildingStructure", "http://butler.com/ProjectFileV2.xsd"), typeof(BuildingPartType));
        }
        
        /// <summary>
        /// ContentModelEntity.Default stands in for an explicit sequence model.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Never instantiated; it exists only to hold TypeDefinition for port direction values.
    /// </summary>
    public sealed class portDirection {

        /// <summary>
        /// Validator for an NMTOKEN-based type whose only active facet is an enumeration of InPort
        /// and OutPort. For example, InPort passes but inport does not, because enumeration values
        /// are matched as written.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Microsoft.Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken), new Microsoft.Xml.Schema.Linq.RestrictionFacets(Microsoft.Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                        "InPort",
                        "OutPort"}, 0, 0, null, null, 0, null, null, 0, null, 0, Microsoft.Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
        
        /// <summary>
        /// Private, so the class cannot be instantiated.
        /// </summary>
        private portDirection() {
        }
    }
}
