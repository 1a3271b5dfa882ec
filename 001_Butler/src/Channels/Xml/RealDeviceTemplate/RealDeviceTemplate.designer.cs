#pragma warning disable 1591

namespace Butler.Channels.Xml.RealDeviceTemplate {
    
    /// <summary>
    ///A Knx device descriptor
    ///</summary>
    public class KnxDeviceType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator KnxDeviceType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<KnxDeviceType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static KnxDeviceType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public KnxDeviceType() {
        }
        
        public PortsType Ports {
            get {
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Ports", "http://butler.com/RealDeviceTemplate.xsd"));
                if (element==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((PortsType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Ports", "http://butler.com/RealDeviceTemplate.xsd"), value);
            }
        }
        
        public ParametersType Parameters {
            get {
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Parameters", "http://butler.com/RealDeviceTemplate.xsd"));
                if (element==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((ParametersType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Parameters", "http://butler.com/RealDeviceTemplate.xsd"), value);
            }
        }
        
        public string name {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("name", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string manufacturer {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("manufacturer", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("manufacturer", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string appProg {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("appProg", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("appProg", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string sn {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("sn", ""));
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("sn", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        #region IXMetaData Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("KnxDeviceType", "http://butler.com/RealDeviceTemplate.xsd");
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
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<KnxDeviceType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Ports", "http://butler.com/RealDeviceTemplate.xsd"), typeof(PortsType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Parameters", "http://butler.com/RealDeviceTemplate.xsd"), typeof(ParametersType));
        }
        
        #region IXMetaData Members
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
        #endregion
    }
    
    public class TemplateType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator TemplateType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<TemplateType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static TemplateType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public TemplateType() {
        }
        
        public HumanType Human {
            get {
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd"));
                if (element==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((HumanType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd"), value);
            }
        }
        
        public KnxDeviceType KnxDevice {
            get {
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("KnxDevice", "http://butler.com/RealDeviceTemplate.xsd"));
                if (element==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((KnxDeviceType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("KnxDevice", "http://butler.com/RealDeviceTemplate.xsd"), value);
            }
        }
        
        public EasyChannelsType Channels {
            get {
                System.Xml.Linq.XElement element = GetElement(System.Xml.Linq.XName.Get("Channels", "http://butler.com/RealDeviceTemplate.xsd"));
                if (element==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }
                return ((EasyChannelsType)(element));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Channels", "http://butler.com/RealDeviceTemplate.xsd"), value);
            }
        }
        
        public string key {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("key", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
        }
        
        public string appProgKey {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("appProgKey", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("appProgKey", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
        }
        
        public string name {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("name", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public bool visible {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("visible", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("visible", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public string rate {
            get {
                System.Xml.Linq.XAttribute attribute = Attribute(System.Xml.Linq.XName.Get("rate", ""));
                if (attribute==null) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("rate", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        #region IXMetaData Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("TemplateType", "http://butler.com/RealDeviceTemplate.xsd");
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
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<TemplateType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Human", "http://butler.com/RealDeviceTemplate.xsd"), typeof(HumanType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KnxDevice", "http://butler.com/RealDeviceTemplate.xsd"), typeof(KnxDeviceType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Channels", "http://butler.com/RealDeviceTemplate.xsd"), typeof(EasyChannelsType));
        }
        
        #region IXMetaData Members
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
        #endregion
    }
    
    public class RDMType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<TemplateType> TemplateField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator RDMType(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RDMType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static RDMType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Template", "http://butler.com/RealDeviceTemplate.xsd")));
        }
        
        public RDMType() {
        }
        
        public System.Collections.Generic.IList<TemplateType> Template {
            get {
                if ((TemplateField == null)) {
                    TemplateField = new Microsoft.Xml.Schema.Linq.XTypedList<TemplateType>(
                            this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Template", "http://butler.com/RealDeviceTemplate.xsd"));
                }
                return TemplateField;
            }
            set {
                if ((value == null)) {
                    TemplateField = null;
                }
                else {
                    if ((TemplateField == null)) {
                        TemplateField = Microsoft.Xml.Schema.Linq.XTypedList<TemplateType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Template", "http://butler.com/RealDeviceTemplate.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList(TemplateField, value);
                    }
                }
            }
        }
        
        #region IXMetaData Members
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RDMType", "http://butler.com/RealDeviceTemplate.xsd");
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
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RDMType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Template", "http://butler.com/RealDeviceTemplate.xsd"), typeof(TemplateType));
        }
        
        #region IXMetaData Members
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        #endregion
    }
    
    
    /// <summary>
    ///The type of all root level elements in this namespace
    ///</summary>
    public class RDM : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private RDMType ContentField;
        
        public static explicit operator RDM(System.Xml.Linq.XElement xe) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<RDM, RDMType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public RDM() {
            this.SetInnerType(new RDMType());
        }
        
        public RDM(RDMType content) {
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        public RDMType Content {
            get {
                return this.ContentField;
            }
        }
        
        public System.Collections.Generic.IList<TemplateType> Template {
            get {
                return this.ContentField.Template;
            }
            set {
                this.ContentField.Template = value;
            }
        }
        
        #region IXMetaData Members
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ((Microsoft.Xml.Schema.Linq.IXMetaData)(this.Content)).LocalElementsDictionary;
            }
        }
        
        Microsoft.Xml.Schema.Linq.XTypedElement Microsoft.Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("RDM", "http://butler.com/RealDeviceTemplate.xsd");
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
        #endregion
        
        public void Save(string xmlFile) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Microsoft.Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static RDM Load(string xmlFile) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Load<RDM, RDMType>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static RDM Parse(string xml) {
            return Microsoft.Xml.Schema.Linq.XTypedServices.Parse<RDM, RDMType>(xml, LinqToXsdTypeManager.Instance);
        }
        
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return new RDM(((RDMType)(this.Content.Clone())));
        }
        
        // Use this method to set the schema root element
        private void SetInnerType(RDMType ContentField) {
            this.ContentField = ((RDMType)(Microsoft.Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Microsoft.Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        
        #region IXMetaData Members
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
        #endregion
    }
    
    /// <summary>
    ///The root-level namespace element
    ///</summary>
    public class XRootNamespace
    {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedElement rootObject;
        
        public RDM RDM {
            get { return this.rootObject as RDM; }
        }
        
        private XRootNamespace() {
        }
        
        public XRootNamespace(RDM root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument {
            get { return this.doc; }
        }
        
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public static XRootNamespace Parse(string text) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Parse(text);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Microsoft.Xml.Schema.Linq.XTypedElement cur = Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if ((cur == null)) {
                throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = cur;
            return instance;
        }
        
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
#pragma warning restore 1591
