/*
 * Wraps a container element that holds repeating KNXPort children and exposes them as a list of
 * KNXPortType wrappers. The list is created lazily on first access and is bound to this element,
 * so adding or removing items edits the XML children. Static setup builds a child name-to-type
 * table and a one-entry sequence content model. Every instance shares both, and the LinqToXsd
 * runtime receives them through IXMetaData.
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
    public class KNXPortsType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view, null until the KNXPort getter or setter first creates it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<KNXPortType> KNXPortField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs. The content model
        /// only has to exist before GetContentModel is first called.
        /// </summary>
        static KNXPortsType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("KNXPort", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public KNXPortsType() {
        }
        
        public static explicit operator KNXPortsType(XElement xe) {
            return XTypedServices.ToXTypedElement<KNXPortsType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// If this element has three KNXPort children, the getter yields a list whose Count is 3,
        /// each item a KNXPortType over one child. Assigning null only drops the cached list, so
        /// the next get builds a fresh view over the same children. A non-null value initializes
        /// the list from it the first time and replaces the list's contents through SetList after
        /// that.
        /// </summary>
        public IList<KNXPortType> KNXPort {
            get {
                if ((this.KNXPortField == null)) {
                    this.KNXPortField = new XTypedList<KNXPortType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("KNXPort", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.KNXPortField;
            }
            set {
                if ((value == null)) {
                    this.KNXPortField = null;
                }
                else {
                    if ((this.KNXPortField == null)) {
                        this.KNXPortField = XTypedList<KNXPortType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("KNXPort", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList<KNXPortType>(this.KNXPortField, value);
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
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("KNXPortsType", "http://butler.com/ProjectFileV2.xsd");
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
        /// The helper is typed as KNXPortsType, so the result can be cast back to this class.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<KNXPortsType>(this);
        }
        
        /// <summary>
        /// KNXPort maps to KNXPortType, the same item type the list in the KNXPort property is
        /// built with.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("KNXPort", "http://butler.com/ProjectFileV2.xsd"), typeof(KNXPortType));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor, whose only particle is
        /// KNXPort.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
