/*
 * Gives typed access to an XML element whose content is a repeated ProcessorGUI child, exposed as
 * a list of ProcessorGUIType. The list is an XTypedList bound to this element and the child name.
 * It is created on first read and cached in a field, so edits to it act on the child elements. A
 * static dictionary and content model, built once, tell the library through IXMetaData which
 * wrapper class a ProcessorGUI child gets.
 */
#pragma warning disable 1591

namespace Butler.ProjectFile.V1.Xml {
    public class ProcessorGUIsType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list view. It is null until ProcessorGUI is first read or assigned, and becomes
        /// null again after null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<Butler.ProjectFile.V1.Xml.ProcessorGUIType> ProcessorGUIField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casting a raw XElement wraps it as this type through the shared type manager.
        /// </summary>
        public static explicit operator ProcessorGUIsType(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorGUIsType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creates the dictionary before BuildElementDictionary fills it; the order matters because
        /// Add on a null field would fail.
        /// </summary>
        static ProcessorGUIsType()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();

            // The sequence names only ProcessorGUI, the one kind of child this element holds.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV1.xsd")));
        }

        public ProcessorGUIsType() : 
                base() {
        }

        /// <summary>
        /// The getter never returns null: if no view is cached, it builds one over the ProcessorGUI
        /// children of this element.
        /// </summary>
        public System.Collections.Generic.IList<Butler.ProjectFile.V1.Xml.ProcessorGUIType> ProcessorGUI {
            get {
                if ((this.ProcessorGUIField == null)) {
                    this.ProcessorGUIField = new Microsoft.Xml.Schema.Linq.XTypedList<Butler.ProjectFile.V1.Xml.ProcessorGUIType>(
                            this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV1.xsd"));
                }
                return this.ProcessorGUIField;
            }
            set {
                // Assigning null only drops the cached view. This branch does not touch the child
                // elements, so the next read builds a new view over whatever children are present.
                if ((value == null)) {
                    this.ProcessorGUIField = null;
                }
                else {
                    // A first non-null assignment builds the view from the given items with
                    // Initialize. Later assignments keep the existing view and replace its
                    // contents through SetList.
                    if ((this.ProcessorGUIField == null)) {
                        this.ProcessorGUIField = Microsoft.Xml.Schema.Linq.XTypedList<Butler.ProjectFile.V1.Xml.ProcessorGUIType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    else {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<Butler.ProjectFile.V1.Xml.ProcessorGUIType>(this.ProcessorGUIField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the collection of element names and their corresponding local element type
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ProcessorGUIsType", "http://butler.com/ProjectFileV1.xsd");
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
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Returns a copy made by the library's clone helper, typed as ProcessorGUIsType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorGUIsType>(this);
        }

        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a repeated key, so this single entry must stay unique.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProcessorGUI", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorGUIType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
