/*
 * Wraps a processor description element with four required children in a fixed sequence: Type,
 * ButlerObject, Help and Ports. Each child property looks up its element by qualified name, throws
 * LinqToXsdException when it is absent, and converts it through the matching wrapper's explicit
 * cast. Ports is described by a nested class that exposes its repeating Port children as a lazily
 * built list bound to the XML. Both classes keep static, shared name-to-type tables and sequence
 * content models that the LinqToXsd runtime reads through IXMetaData. A path such as
 * Processor.Ports.Port[0] walks ProcessorType, then PortsLocalType, then a PortType list item.
 */
namespace Butler.ProjectFile.V2.Xml {
    using System;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.Collections.Generic;
    using Microsoft.Xml.Schema.Linq;
    public class ProcessorType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every ProcessorType. The nested class has its own separate table with the same
        /// field name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// The table must be allocated before BuildElementDictionary fills it. The sequence records
        /// the child order Type, ButlerObject, Help, Ports for the runtime's content model.
        /// </summary>
        static ProcessorType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public ProcessorType() {
        }
        
        public static explicit operator ProcessorType(XElement xe) {
            return XTypedServices.ToXTypedElement<ProcessorType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Throws when no Type child exists. A found element is converted through TypeType's
        /// explicit cast, and the setter writes the child under the same qualified name.
        /// </summary>
        public TypeType Type {
            get {
                XElement element = this.GetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((TypeType)(element));
            }
            set {
                this.SetElement(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same required-child pattern as Type: a missing ButlerObject throws rather than returning
        /// null.
        /// </summary>
        public ButlerObjectType ButlerObject {
            get {
                XElement element = this.GetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ButlerObjectType)(element));
            }
            set {
                this.SetElement(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Help is also required, so a processor element without a Help child can't be read through
        /// this property.
        /// </summary>
        public HelpType Help {
            get {
                XElement element = this.GetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((HelpType)(element));
            }
            set {
                this.SetElement(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Returns the nested wrapper, not a list; the Port items are reached through its Port
        /// property. A missing Ports element throws here before any list is built.
        /// </summary>
        public PortsLocalType Ports {
            get {
                XElement element = this.GetElement(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((PortsLocalType)(element));
            }
            set {
                this.SetElement(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ProcessorType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.ProvidedFile;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ProcessorType>(this);
        }
        
        /// <summary>
        /// Ports maps to the nested ProcessorType.PortsLocalType, which is what the Ports property
        /// casts to. The other three names map to top-level wrapper types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Type", "http://butler.com/ProjectFileV2.xsd"), typeof(TypeType));
            localElementDictionary.Add(XName.Get("ButlerObject", "http://butler.com/ProjectFileV2.xsd"), typeof(ButlerObjectType));
            localElementDictionary.Add(XName.Get("Help", "http://butler.com/ProjectFileV2.xsd"), typeof(HelpType));
            localElementDictionary.Add(XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd"), typeof(ProcessorType.PortsLocalType));
        }

        /// <summary>
        /// Returns the four-entry sequence built once in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        /// <summary>
        /// Type for the Ports child: a container of repeating Port elements. It has its own static
        /// table and single-entry sequence, kept apart from the outer class's statics.
        /// </summary>
        public class PortsLocalType : XTypedElement, IXMetaData {
            
            /// <summary>
            /// Cached list view of the Port children, null until first access or assignment.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<PortType> PortField;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            /// Same order rule as the outer static constructor: allocate the table, then fill it,
            /// then build the sequence.
            /// </summary>
            static PortsLocalType() {
                localElementDictionary = new Dictionary<XName, Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"))});
            }
            
            public PortsLocalType() {
            }
            
            public static explicit operator PortsLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<PortsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// With four Port children, Count is 4 and Port[0] is a PortType over the first one.
            /// Assigning null drops only the cached view. The first non-null assignment initializes
            /// the list from the value, and later ones replace its contents through SetList.
            /// </summary>
            public IList<PortType> Port {
                get {
                    if ((this.PortField == null)) {
                        this.PortField = new XTypedList<PortType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    return this.PortField;
                }
                set {
                    if ((value == null)) {
                        this.PortField = null;
                    }
                    else {
                        if ((this.PortField == null)) {
                            this.PortField = XTypedList<PortType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                        }
                        else {
                            XTypedServices.SetList<PortType>(this.PortField, value);
                        }
                    }
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Reports the element name Ports rather than the class name PortsLocalType.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Ports", "http://butler.com/ProjectFileV2.xsd");
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.ProvidedFile;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// The generic argument is the nested type, so the clone is a PortsLocalType and not an
            /// outer ProcessorType.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<ProcessorType.PortsLocalType>(this);
            }
            
            /// <summary>
            /// Port maps to PortType, the item type of the list in the Port property.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"), typeof(PortType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
