/*
 * Wraps a container of repeating ProcessorGUI children and exposes them as a list of
 * ProcessorGUIType wrappers, each pairing a GUI with a Processor. The list is built lazily and
 * bound to this element, so edits to the list become edits to the XML children. Like KNXPortsType,
 * it keeps a shared name-to-type table and a one-entry sequence content model. Casts, cloning and
 * metadata all use the same type manager singleton.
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
    public class ProcessorGUIsType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Null until first access. After that it holds the list view, so repeated reads return the
        /// same object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<ProcessorGUIType> ProcessorGUIField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Allocation must come before BuildElementDictionary. The one-entry sequence names
        /// ProcessorGUI as the repeating child.
        /// </summary>
        static ProcessorGUIsType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public ProcessorGUIsType() {
        }
        
        public static explicit operator ProcessorGUIsType(XElement xe) {
            return XTypedServices.ToXTypedElement<ProcessorGUIsType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// An element with two ProcessorGUI children gives Count 2, and adding a ProcessorGUIType
        /// through the list adds a third child. Assigning null clears only the cached view. The
        /// first non-null value initializes the view, and later values replace its contents through
        /// SetList.
        /// </summary>
        public IList<ProcessorGUIType> ProcessorGUI {
            get {
                if ((this.ProcessorGUIField == null)) {
                    this.ProcessorGUIField = new XTypedList<ProcessorGUIType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV2.xsd"));
                }
                return this.ProcessorGUIField;
            }
            set {
                if ((value == null)) {
                    this.ProcessorGUIField = null;
                }
                else {
                    if ((this.ProcessorGUIField == null)) {
                        this.ProcessorGUIField = XTypedList<ProcessorGUIType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        XTypedServices.SetList<ProcessorGUIType>(this.ProcessorGUIField, value);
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
                return XName.Get("ProcessorGUIsType", "http://butler.com/ProjectFileV2.xsd");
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
        /// The helper is typed as ProcessorGUIsType, so the result can be cast back to this class.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ProcessorGUIsType>(this);
        }
        
        /// <summary>
        /// Maps ProcessorGUI to ProcessorGUIType. The XTypedList in the property is built over the
        /// same element name.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV2.xsd"), typeof(ProcessorGUIType));
        }

        /// <summary>
        /// Returns the shared sequence, whose single particle is ProcessorGUI.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
