/*
 * Gives typed access to an XML element that pairs one GUI child with one Processor child, and both
 * children are required. A static constructor builds a shared name-to-type dictionary and a
 * sequence content model once. The library reads these back through the IXMetaData members to pick
 * the wrapper class for each child and to know their order. Both properties work on the underlying
 * element, so reads see the XML and writes change it directly.
 */
#pragma warning disable 1591

namespace Butler.ProjectFile.V1.Xml {
    public class ProcessorGUIType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Shared across instances: maps each child name to the wrapper class used when that child
        /// is read.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casting a raw XElement wraps it as this type through the shared type manager, giving
        /// typed access to an element found elsewhere.
        /// </summary>
        public static explicit operator ProcessorGUIType(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorGUIType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once before the type is first used. The dictionary has to exist before
        /// BuildElementDictionary adds to it, or the Add calls would fail on a null field.
        /// </summary>
        static ProcessorGUIType()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();

            // Entry order is the expected child order: GUI comes before Processor.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV1.xsd")), 
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Processor", "http://butler.com/ProjectFileV1.xsd")));
        }

        public ProcessorGUIType() : 
                base() {
        }

        /// <summary>
        /// Required child. On an instance with no GUI child, such as one just built by the
        /// constructor, reading throws LinqToXsdException rather than returning null, so set it
        /// first.
        /// </summary>
        public Butler.ProjectFile.V1.Xml.GUIType GUI {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }


                return ((Butler.ProjectFile.V1.Xml.GUIType)(value));
            }
            set {
                // Writes the GUI child through SetElement, so the change goes into the wrapped XML
                // element.
                this.SetElement(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Follows the same rule as GUI: reading throws when no Processor child exists.
        /// </summary>
        public Butler.ProjectFile.V1.Xml.ProcessorType Processor {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Processor", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }


                return ((Butler.ProjectFile.V1.Xml.ProcessorType)(value));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Processor", "http://butler.com/ProjectFileV1.xsd"), value);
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
                return System.Xml.Linq.XName.Get("ProcessorGUIType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Returns the same shared manager instance that the conversion operator passes to the
        /// library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies this element through the library's clone helper and returns the copy as a
        /// ProcessorGUIType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorGUIType>(this);
        }

        /// <summary>
        /// One entry per child name. Dictionary.Add throws on a repeated key, so a name must not be
        /// added twice.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GUI", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GUIType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Processor", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
