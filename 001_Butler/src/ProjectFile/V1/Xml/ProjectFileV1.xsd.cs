namespace Butler.ProjectFile.V1.Xml {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Microsoft.Xml.Schema.Linq;
    using System;
    using System.Xml.Linq;
    using System.Collections;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
    public class ButlerObjectType : XTypedElement, IXMetaData {
        
        public static explicit operator ButlerObjectType(XElement xe) {
            return XTypedServices.ToXTypedElement<ButlerObjectType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public ButlerObjectType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string id {
            get {
                XAttribute att = this.Attribute(XName.Get("id", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string uuid {
            get {
                XAttribute att = this.Attribute(XName.Get("uuid", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("uuid", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string human {
            get {
                XAttribute att = this.Attribute(XName.Get("human", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("human", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ButlerObjectType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.ImplicitlyGenerated;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
	}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
    public class GroupAddressType : XTypedElement, IXMetaData {
        
        public static explicit operator GroupAddressType(XElement xe) {
            return XTypedServices.ToXTypedElement<GroupAddressType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public GroupAddressType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public byte address {
            get {
                XAttribute att = this.Attribute(XName.Get("address", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<byte>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.UnsignedByte).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string name {
            get {
                XAttribute att = this.Attribute(XName.Get("name", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string description {
            get {
                XAttribute att = this.Attribute(XName.Get("description", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string comment {
            get {
                XAttribute att = this.Attribute(XName.Get("comment", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("comment", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string key {
            get {
                XAttribute att = this.Attribute(XName.Get("key", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("GroupAddressType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.ImplicitlyGenerated;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
	}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
    public class MiddleGroupType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private XTypedList<GroupAddressType> GroupAddressField;
        
        public static explicit operator MiddleGroupType(XElement xe) {
            return XTypedServices.ToXTypedElement<MiddleGroupType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private static ContentModelEntity contentModel;
        
        static MiddleGroupType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("GroupAddress", @"http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public MiddleGroupType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public IList<GroupAddressType> GroupAddress {
            get {
                if ((this.GroupAddressField == null)) {
                    this.GroupAddressField = new XTypedList<GroupAddressType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("GroupAddress", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.GroupAddressField;
            }
            set {
                if ((value == null)) {
                    this.GroupAddressField = null;
                }
                else {
                    if ((this.GroupAddressField == null)) {
                        this.GroupAddressField = XTypedList<GroupAddressType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("GroupAddress", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.GroupAddressField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public decimal address {
            get {
                XAttribute att = this.Attribute(XName.Get("address", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string name {
            get {
                XAttribute att = this.Attribute(XName.Get("name", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string description {
            get {
                XAttribute att = this.Attribute(XName.Get("description", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string passThrough {
            get {
                XAttribute att = this.Attribute(XName.Get("passThrough", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("passThrough", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string key {
            get {
                XAttribute att = this.Attribute(XName.Get("key", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MiddleGroupType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.ImplicitlyGenerated;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GroupAddress", @"http://butler.com/ProjectFileV1.xsd"), typeof(GroupAddressType));
        }

		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
    public class MainGroupType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private XTypedList<MiddleGroupType> MiddleGroupField;
        
        public static explicit operator MainGroupType(XElement xe) {
            return XTypedServices.ToXTypedElement<MainGroupType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private static ContentModelEntity contentModel;
        
        static MainGroupType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("MiddleGroup", @"http://butler.com/ProjectFileV1.xsd"))});
        }
        
        public MainGroupType() {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public IList<MiddleGroupType> MiddleGroup {
            get {
                if ((this.MiddleGroupField == null)) {
                    this.MiddleGroupField = new XTypedList<MiddleGroupType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("MiddleGroup", @"http://butler.com/ProjectFileV1.xsd"));
                }
                return this.MiddleGroupField;
            }
            set {
                if ((value == null)) {
                    this.MiddleGroupField = null;
                }
                else {
                    if ((this.MiddleGroupField == null)) {
                        this.MiddleGroupField = XTypedList<MiddleGroupType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("MiddleGroup", @"http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        XTypedServices.SetList(this.MiddleGroupField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public decimal address {
            get {
                XAttribute att = this.Attribute(XName.Get("address", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<decimal>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string name {
            get {
                XAttribute att = this.Attribute(XName.Get("name", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string description {
            get {
                XAttribute att = this.Attribute(XName.Get("description", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("description", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string passThrough {
            get {
                XAttribute att = this.Attribute(XName.Get("passThrough", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("passThrough", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public string key {
            get {
                XAttribute att = this.Attribute(XName.Get("key", ""));
                if (((att == null) 
                            == true)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(att, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("key", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("MainGroupType", @"http://butler.com/ProjectFileV1.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.ImplicitlyGenerated;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("MiddleGroup", @"http://butler.com/ProjectFileV1.xsd"), typeof(MiddleGroupType));
        }

		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.0.300.10826")]
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}
#pragma warning restore 1591
