namespace Butler.ProjectFile.V1.Xml {
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;
    
    
    public class GroupAddressGUIType : XTypedElement, IXMetaData {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public static explicit operator GroupAddressGUIType(XElement xe) {
            return XTypedServices.ToXTypedElement<GroupAddressGUIType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private XTypedList<GUIType> GUIField;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public GroupAddressGUIType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public IList<GUIType> GUI {
            get {
                if ((this.GUIField == null)) {
                    this.GUIField = new XTypedList<GUIType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.GUIField;
            }
            set {
                if ((value == null)) {
                    this.GUIField = null;
                }
                else {
                    if ((this.GUIField == null)) {
                        this.GUIField = XTypedList<GUIType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.GUIField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public string address {
            get {
                XAttribute attr = this.Attribute(XName.Get("address", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return GroupAddressGUIType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        XName IXMetaData.SchemaName {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return XName.Get("GroupAddressGUIType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        SchemaOrigin IXMetaData.TypeOrigin {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<GroupAddressGUIType>(this);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static ContentModelEntity contentModel;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        static GroupAddressGUIType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"))});
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"), typeof(GUIType));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    public class GroupAddressGUIsType : XTypedElement, IXMetaData {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public static explicit operator GroupAddressGUIsType(XElement xe) {
            return XTypedServices.ToXTypedElement<GroupAddressGUIsType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private XTypedList<GroupAddressGUIType> GroupAddressGUIField;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public GroupAddressGUIsType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public IList<GroupAddressGUIType> GroupAddressGUI {
            get {
                if ((this.GroupAddressGUIField == null)) {
                    this.GroupAddressGUIField = new XTypedList<GroupAddressGUIType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.GroupAddressGUIField;
            }
            set {
                if ((value == null)) {
                    this.GroupAddressGUIField = null;
                }
                else {
                    if ((this.GroupAddressGUIField == null)) {
                        this.GroupAddressGUIField = XTypedList<GroupAddressGUIType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.GroupAddressGUIField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return GroupAddressGUIsType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        XName IXMetaData.SchemaName {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return XName.Get("GroupAddressGUIsType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        SchemaOrigin IXMetaData.TypeOrigin {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<GroupAddressGUIsType>(this);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static ContentModelEntity contentModel;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        static GroupAddressGUIsType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"))});
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"), typeof(GroupAddressGUIType));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    public class RefGroupAddressGUIType : XTypedElement, IXMetaData {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public static explicit operator RefGroupAddressGUIType(XElement xe) {
            return XTypedServices.ToXTypedElement<RefGroupAddressGUIType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public RefGroupAddressGUIType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public string id {
            get {
                XAttribute attr = this.Attribute(XName.Get("id", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        XName IXMetaData.SchemaName {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return XName.Get("RefGroupAddressGUIType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        SchemaOrigin IXMetaData.TypeOrigin {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<RefGroupAddressGUIType>(this);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    public class RefGroupAddressGUIsType : XTypedElement, IXMetaData {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public static explicit operator RefGroupAddressGUIsType(XElement xe) {
            return XTypedServices.ToXTypedElement<RefGroupAddressGUIsType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private XTypedList<RefGroupAddressGUIType> GroupAddressGUIField;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public RefGroupAddressGUIsType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public IList<RefGroupAddressGUIType> GroupAddressGUI {
            get {
                if ((this.GroupAddressGUIField == null)) {
                    this.GroupAddressGUIField = new XTypedList<RefGroupAddressGUIType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.GroupAddressGUIField;
            }
            set {
                if ((value == null)) {
                    this.GroupAddressGUIField = null;
                }
                else {
                    if ((this.GroupAddressGUIField == null)) {
                        this.GroupAddressGUIField = XTypedList<RefGroupAddressGUIType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.GroupAddressGUIField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return RefGroupAddressGUIsType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        XName IXMetaData.SchemaName {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return XName.Get("RefGroupAddressGUIsType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        SchemaOrigin IXMetaData.TypeOrigin {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<RefGroupAddressGUIsType>(this);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static ContentModelEntity contentModel;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        static RefGroupAddressGUIsType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"))});
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GroupAddressGUI", @"http://butler.com/ProjectFileV1.xsd"), typeof(RefGroupAddressGUIType));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    public class RealDeviceGUIType : XTypedElement, IXMetaData {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public static explicit operator RealDeviceGUIType(XElement xe) {
            return XTypedServices.ToXTypedElement<RealDeviceGUIType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public RealDeviceGUIType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public GUIType GUI {
            get {
                XElement el = this.GetElement(XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"));
                if ((el == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (GUIType)(el);
            }
            set {
                this.SetElement(XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public DeviceType Device {
            get {
                XElement el = this.GetElement(XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"));
                if ((el == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (DeviceType)(el);
            }
            set {
                this.SetElement(XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public AssociatedDCOsType AssociatedDCOs {
            get {
                XElement el = this.GetElement(XName.Get("AssociatedDCOs", @"http://butler.com/ProjectFileV1.xsd"));
                if ((el == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (AssociatedDCOsType)(el);
            }
            set {
                this.SetElement(XName.Get("AssociatedDCOs", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public XTypedElement AssociatedKnxPorts {
            get {
                XElement el = this.GetElement(XName.Get("AssociatedKnxPorts", @"http://butler.com/ProjectFileV1.xsd"));
                if ((el == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (XTypedElement)(el);
            }
            set {
                this.SetElement(XName.Get("AssociatedKnxPorts", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public XTypedElement AssociatedRealDevicePorts {
            get {
                XElement el = this.GetElement(XName.Get("AssociatedRealDevicePorts", @"http://butler.com/ProjectFileV1.xsd"));
                if ((el == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (XTypedElement)(el);
            }
            set {
                this.SetElement(XName.Get("AssociatedRealDevicePorts", @"http://butler.com/ProjectFileV1.xsd"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return RealDeviceGUIType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        XName IXMetaData.SchemaName {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return XName.Get("RealDeviceGUIType", "http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        SchemaOrigin IXMetaData.TypeOrigin {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<RealDeviceGUIType>(this);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static ContentModelEntity contentModel;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        static RealDeviceGUIType() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd")),
                        new NamedContentModelEntity(XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd")),
                        new NamedContentModelEntity(XName.Get("AssociatedDCOs", @"http://butler.com/ProjectFileV1.xsd")),
                        new NamedContentModelEntity(XName.Get("AssociatedKnxPorts", @"http://butler.com/ProjectFileV1.xsd")),
                        new NamedContentModelEntity(XName.Get("AssociatedRealDevicePorts", @"http://butler.com/ProjectFileV1.xsd"))});
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GUI", @"http://butler.com/ProjectFileV1.xsd"), typeof(GUIType));
            localElementDictionary.Add(XName.Get("Device", @"http://butler.com/ProjectFileV1.xsd"), typeof(DeviceType));
            localElementDictionary.Add(XName.Get("AssociatedDCOs", @"http://butler.com/ProjectFileV1.xsd"), typeof(AssociatedDCOsType));
            localElementDictionary.Add(XName.Get("AssociatedKnxPorts", @"http://butler.com/ProjectFileV1.xsd"), typeof(XTypedElement));
            localElementDictionary.Add(XName.Get("AssociatedRealDevicePorts", @"http://butler.com/ProjectFileV1.xsd"), typeof(XTypedElement));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "3.0.0.0")]
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
