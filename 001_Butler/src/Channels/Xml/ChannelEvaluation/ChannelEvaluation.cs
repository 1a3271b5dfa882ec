/*
 * Typed access to a channel evaluation XML document through LINQ to XSD wrappers. The
 * ChannelEvaluation root holds one required Device element, which has five required string
 * attributes and one required Applications element listing Application entries. Each class's
 * static constructor fills a child-name-to-type dictionary, and the shared LinqToXsdTypeManager
 * reads it through IXMetaData when it wraps child XElements in typed objects. Every property reads
 * and writes the underlying XElement directly, so a getter for a missing required element or
 * attribute throws LinqToXsdException instead of returning null. Load and Parse build the typed
 * root, and Save writes its untyped element.
 */
namespace Butler.Channels.Xml.ChannelEvaluation {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.IO;
    using System.Collections;
    using Microsoft.Xml.Schema.Linq;


    /// <summary>
    /// Root wrapper. It reports SchemaOrigin.Element, while the nested Device and Applications
    /// types report Fragment.
    /// </summary>
    public class ChannelEvaluation : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every instance. It maps each child element name in the schema namespace to the
        /// typed class that wraps it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence content model with Device as its only entry, returned by GetContentModel to fix
        /// child element order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a ChannelEvaluation by passing it to ToXTypedElement with
        /// the shared type manager, so its children can be read through the typed properties.
        /// </summary>
        public static explicit operator ChannelEvaluation(XElement xe) {
            return (XTypedServices.ToXTypedElement<ChannelEvaluation>(xe, LinqToXsdTypeManager.Instance));
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, or the Add call
        /// fails with a NullReferenceException.
        /// </summary>
        static ChannelEvaluation() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Device", "http://butler.com/ChannelEvaluation.xsd"))});
        }
        
        public ChannelEvaluation() {
        }
         /// <summary>
         /// The getter looks up the Device child by its qualified name and converts it with the
         /// DeviceLocalType explicit operator. If that child is missing, it throws rather than
         /// returning null. The setter goes through SetElement.
         /// </summary>
         public DeviceLocalType Device {
            get {
                XElement item = this.GetElement(XName.Get("Device", "http://butler.com/ChannelEvaluation.xsd"));
                if ((item == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((DeviceLocalType)(item));
            }
            set {
                this.SetElement(XName.Get("Device", "http://butler.com/ChannelEvaluation.xsd"), value);
            }
        }
        /// <summary>
        /// Returns the static dictionary, so every instance reports the same name-to-type map.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
         Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return ChannelEvaluation.localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
         XName IXMetaData.SchemaName {
            get {
                return XName.Get("ChannelEvaluation", "http://butler.com/ChannelEvaluation.xsd");
            }
        }
        /// <summary>
        /// Element marks this type as a top-level schema element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
         SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
         ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write the Untyped XElement behind this wrapper.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load reads a file and Parse reads a string, and both return the root as a
        /// ChannelEvaluation.
        /// </summary>
        public static ChannelEvaluation Load(string xmlFile) {
            return (XTypedServices.Load<ChannelEvaluation>(xmlFile));
        }
        
        public static ChannelEvaluation Parse(string xml) {
            return (XTypedServices.Parse<ChannelEvaluation>(xml));
        }

        /// <summary>
        /// Cloning goes through XTypedServices, so the copy has the same typed class as this
        /// instance.
        /// </summary>
        public override XTypedElement Clone() {
            return (XTypedServices.CloneXTypedElement(this));
        }
        
        /// <summary>
        /// Runs once, from the static constructor. A second call would add the Device key again and
        /// throw ArgumentException.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Device", "http://butler.com/ChannelEvaluation.xsd"), typeof(DeviceLocalType));
        }
        Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return ChannelEvaluation.contentModel;
        }
        
        /// <summary>
        /// Wraps the Device element. It holds the required Applications child and the key, name,
        /// classification, manufacturer and sn attributes.
        /// </summary>
        public class DeviceLocalType : XTypedElement, IXMetaData {
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;
            
            public static explicit operator DeviceLocalType(XElement xe) {
                return (XTypedServices.ToXTypedElement<DeviceLocalType>(xe, LinqToXsdTypeManager.Instance));
            }
            
            /// <summary>
            /// Only the dictionary is built here. This type keeps no content model field, and
            /// GetContentModel returns ContentModelEntity.Default instead.
            /// </summary>
            static DeviceLocalType() {
                localElementDictionary = new Dictionary<XName, Type>();
                BuildElementDictionary();
            }
            
            public DeviceLocalType() {
            }
             /// <summary>
             /// Same pattern as Device: a missing Applications child makes the getter throw, and
             /// the value is converted with the ApplicationsLocalType explicit operator.
             /// </summary>
             public ApplicationsLocalType Applications {
                get {
                    XElement item = this.GetElement(XName.Get("Applications", "http://butler.com/ChannelEvaluation.xsd"));
                    if ((item == null)) {
                        throw new LinqToXsdException("Missing required Element");
                    }
                    return ((ApplicationsLocalType)(item));
                }
                set {
                    this.SetElement(XName.Get("Applications", "http://butler.com/ChannelEvaluation.xsd"), value);
                }
            }
             /// <summary>
             /// The attribute name has an empty namespace, so it matches an unqualified key
             /// attribute. The value is parsed and set as xs:string. The other four attributes
             /// follow the same pattern and also throw when absent.
             /// </summary>
             public string key {
                get {
                    XAttribute item = this.Attribute(XName.Get("key", ""));
                    if ((item == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
             public string name {
                get {
                    XAttribute item = this.Attribute(XName.Get("name", ""));
                    if ((item == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
             public string classification {
                get {
                    XAttribute item = this.Attribute(XName.Get("classification", ""));
                    if ((item == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetAttribute(XName.Get("classification", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
             public string manufacturer {
                get {
                    XAttribute item = this.Attribute(XName.Get("manufacturer", ""));
                    if ((item == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetAttribute(XName.Get("manufacturer", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
             public string sn {
                get {
                    XAttribute item = this.Attribute(XName.Get("sn", ""));
                    if ((item == null)) {
                        throw new LinqToXsdException("Missing required Attribute");
                    }
                    return XTypedServices.ParseValue<string>(item, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetAttribute(XName.Get("sn", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
             Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return DeviceLocalType.localElementDictionary;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
             XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Device", "http://butler.com/ChannelEvaluation.xsd");
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
             SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
             ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone() {
                return (XTypedServices.CloneXTypedElement(this));
            }
            
            /// <summary>
            /// Maps only Applications. The attributes are read straight from the element and need
            /// no dictionary entry.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Applications", "http://butler.com/ChannelEvaluation.xsd"), typeof(ApplicationsLocalType));
            }
            Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
                return ContentModelEntity.Default;
            }
            
            /// <summary>
            /// Wraps the Applications element, which holds a sequence of Application children typed
            /// as ApplicationType.
            /// </summary>
            public class ApplicationsLocalType : XTypedElement, IXMetaData {
                
                /// <summary>
                /// Caches the list view over the Application children. It is null until first read
                /// or assignment.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private XTypedList<ApplicationType> ApplicationField;
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static Dictionary<XName, Type> localElementDictionary;
                
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;
                
                public static explicit operator ApplicationsLocalType(XElement xe) {
                    return (XTypedServices.ToXTypedElement<ApplicationsLocalType>(xe, LinqToXsdTypeManager.Instance));
                }
                
                static ApplicationsLocalType() {
                    localElementDictionary = new Dictionary<XName, Type>();
                    BuildElementDictionary();
                    contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                                new NamedContentModelEntity(XName.Get("Application", "http://butler.com/ChannelEvaluation.xsd"))});
                }
                
                public ApplicationsLocalType() {
                }
                 /// <summary>
                 /// The getter builds the XTypedList on first use, bound to this element and the
                 /// Application name. Later reads return the same list, and items added to it go
                 /// into this element's children.
                 /// </summary>
                 public IList<ApplicationType> Application {
                    get {
                        if ((this.ApplicationField == null)) {
                            this.ApplicationField = new XTypedList<ApplicationType>(this, LinqToXsdTypeManager.Instance, XName.Get("Application", "http://butler.com/ChannelEvaluation.xsd"));
                        }
                        return this.ApplicationField;
                    }
                    set {
                        // Assigning null only drops the cached list. The next read builds a new
                        // list over whatever Application children the element has.
                        if ((value == null)) {
                            this.ApplicationField = null;
                            return;
                        }
                        if ((this.ApplicationField == null)) {
                            // With no cached list, Initialize builds one from the given items.
                            // With a cached list, SetList replaces that list's contents.
                            this.ApplicationField = XTypedList<ApplicationType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Application", "http://butler.com/ChannelEvaluation.xsd"));
                            return;
                        }
                        XTypedServices.SetList(((IList<ApplicationType>)(this.ApplicationField)), value);
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                 Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return ApplicationsLocalType.localElementDictionary;
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                 XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Applications", "http://butler.com/ChannelEvaluation.xsd");
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                 SchemaOrigin IXMetaData.TypeOrigin {
                    get {
                        return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
                    }
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                 ILinqToXsdTypeManager IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }

                public override XTypedElement Clone() {
                    return (XTypedServices.CloneXTypedElement(this));
                }
                
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(XName.Get("Application", "http://butler.com/ChannelEvaluation.xsd"), typeof(ApplicationType));
                }
                Microsoft.Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
                    return ApplicationsLocalType.contentModel;
                }
            }
        }
    }
    
    /// <summary>
    /// Validator for a plain xs:string with no facets.
    /// </summary>
    public sealed class KeyType {
        
        
        private KeyType() {
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), null);
    }
    /// <summary>
    /// Validator for xs:integer limited by inclusive bounds of -32767 and 32767. For example, 32767
    /// and -32767 pass, while 32768 and -40000 fail the range check.
    /// </summary>
    public sealed class NumberType {
        
        private NumberType() {
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Microsoft.Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), new RestrictionFacets((RestrictionFlags.MaxInclusive | RestrictionFlags.MinInclusive), null, 0, 0, null, (((decimal)(32767))), 0, null, (((decimal)(-32767))), 0, ((string[])(null)), 0, global::Microsoft.Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
}
