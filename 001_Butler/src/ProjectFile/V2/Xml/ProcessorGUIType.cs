/*
 * Wraps an element that pairs a required GUI child with a required Processor child, each read and
 * written as its own typed wrapper. Both getters look up their child by qualified name and throw
 * LinqToXsdException when it is absent. A newly constructed instance therefore can't be read until
 * both children are set. The static table and the two-entry sequence (GUI, then Processor) are
 * shared by all instances and handed to the LinqToXsd runtime through IXMetaData.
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
    public class ProcessorGUIType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// The table is allocated before BuildElementDictionary fills it. The sequence lists GUI
        /// before Processor, and that is the child order this metadata describes to the runtime.
        /// </summary>
        static ProcessorGUIType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd")),
                        new NamedContentModelEntity(XName.Get("Processor", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public ProcessorGUIType() {
        }
        
        public static explicit operator ProcessorGUIType(XElement xe) {
            return XTypedServices.ToXTypedElement<ProcessorGUIType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Reading throws if no GUI child exists. A found element is converted with GUIType's
        /// explicit cast.
        /// </summary>
        public GUIType GUI {
            get {
                XElement element = this.GetElement(XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((GUIType)(element));
            }
            set {
                this.SetElement(XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Same lookup as GUI but for Processor, so an element that has only a GUI child still
        /// throws here.
        /// </summary>
        public ProcessorType Processor {
            get {
                XElement element = this.GetElement(XName.Get("Processor", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((ProcessorType)(element));
            }
            set {
                this.SetElement(XName.Get("Processor", "http://butler.com/ProjectFileV2.xsd"), value);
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
                return XName.Get("ProcessorGUIType", "http://butler.com/ProjectFileV2.xsd");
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
            return XTypedServices.CloneXTypedElement<ProcessorGUIType>(this);
        }
        
        /// <summary>
        /// Each entry must match the cast its property uses: GUI to GUIType and Processor to
        /// ProcessorType. A repeated key would make Dictionary.Add throw during type
        /// initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("GUI", "http://butler.com/ProjectFileV2.xsd"), typeof(GUIType));
            localElementDictionary.Add(XName.Get("Processor", "http://butler.com/ProjectFileV2.xsd"), typeof(ProcessorType));
        }

        /// <summary>
        /// Returns the two-entry sequence from the static constructor, the same object for every
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
