/*
 * Gives typed access to a processor element holding four required children, Type, ButlerObject,
 * Help and Ports, each read and written through its own property. The Ports child has a nested
 * wrapper, PortsLocalType, whose only content is a repeated Port element exposed as a list of
 * PortType. Each class builds a static name-to-type dictionary and a content model once in its
 * static constructor. The library reads these through IXMetaData to choose the wrapper for each
 * child and to know the child order. Conversions, the list and the metadata all use one shared
 * type manager instance.
 */
#pragma warning disable 1591

namespace Butler.ProjectFile.V1.Xml {
    public class ProcessorType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Shared by all instances: maps each child name, Type, ButlerObject, Help and Ports, to
        /// its wrapper class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Shared sequence model of the four children, in schema order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casting a raw XElement wraps it as a ProcessorType through the shared type manager; the
        /// Processor getter of ProcessorGUIType relies on this cast.
        /// </summary>
        public static explicit operator ProcessorType(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Static setup runs once, before first use. The dictionary must be created before
        /// BuildElementDictionary adds its four entries.
        /// </summary>
        static ProcessorType()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();

            // The order of these entries is the expected order of the children: Type,
            // ButlerObject, Help, then Ports.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://butler.com/ProjectFileV1.xsd")), 
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd")), 
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV1.xsd")), 
                    new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd")));
        }

        public ProcessorType() : 
                base() {
        }

        /// <summary>
        /// Each of the four properties is required. Reading one whose child element is absent, for
        /// instance on an instance fresh from the constructor, throws LinqToXsdException rather
        /// than returning null.
        /// </summary>
        public Butler.ProjectFile.V1.Xml.TypeType Type {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }


                return ((Butler.ProjectFile.V1.Xml.TypeType)(value));
            }
            set {
                // Setters write through SetElement under the child's name, so the new value lands
                // in the wrapped XML element.
                this.SetElement(System.Xml.Linq.XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Required like Type: reading throws when no ButlerObject child exists.
        /// </summary>
        public Butler.ProjectFile.V1.Xml.ButlerObjectType ButlerObject {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }


                return ((Butler.ProjectFile.V1.Xml.ButlerObjectType)(value));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Required like Type: reading throws when no Help child exists.
        /// </summary>
        public Butler.ProjectFile.V1.Xml.HelpType Help {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }


                return ((Butler.ProjectFile.V1.Xml.HelpType)(value));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Returns the nested PortsLocalType wrapper rather than a list. The ports themselves are
        /// reached through its Port property, as in processor.Ports.Port.
        /// </summary>
        public Butler.ProjectFile.V1.Xml.ProcessorType.PortsLocalType Ports {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd"));
                if ((value == null)) {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Element");
                }


                // This cast runs the explicit operator of PortsLocalType below, wrapping the found
                // Ports element.
                return ((Butler.ProjectFile.V1.Xml.ProcessorType.PortsLocalType)(value));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd"), value);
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

        /// <summary>
        /// Schema type name reported to the library for this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ProcessorType", "http://butler.com/ProjectFileV1.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// The same shared manager instance is passed to the conversion operator and to the nested
        /// type's list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies through the library's clone helper and returns the copy as a ProcessorType.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorType>(this);
        }

        /// <summary>
        /// Four entries, one per child. Dictionary.Add throws on a repeated key, so each name
        /// appears once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.TypeType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ButlerObject", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ButlerObjectType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Help", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.HelpType));
            // Ports maps to the nested class, not to a top-level type, so a Ports child is wrapped
            // as PortsLocalType.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorType.PortsLocalType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Wraps the Ports child of a processor; its only content is a repeated Port element,
        /// exposed as a list of PortType. It keeps its own static dictionary and content model,
        /// separate from the outer class's fields of the same names.
        /// </summary>
        public class PortsLocalType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData {
            /// <summary>
            /// Cached list view. It is null until Port is first read or assigned, and becomes null
            /// again after null is assigned.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Microsoft.Xml.Schema.Linq.XTypedList<Butler.ProjectFile.V1.Xml.PortType> PortField;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

            /// <summary>
            /// Used by the Ports getter of the outer class to wrap the found element.
            /// </summary>
            public static explicit operator PortsLocalType(System.Xml.Linq.XElement xe)
            {
                return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorType.PortsLocalType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Runs once for the nested class. As in the outer class, the dictionary is created
            /// before it is filled.
            /// </summary>
            static PortsLocalType()
            {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();

                contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Port", "http://butler.com/ProjectFileV1.xsd")));
            }

            public PortsLocalType() : 
                    base() {
            }

            /// <summary>
            /// Never returns null. The first read binds a new XTypedList to this element and the
            /// Port name, and later reads return that same cached view.
            /// </summary>
            public System.Collections.Generic.IList<Butler.ProjectFile.V1.Xml.PortType> Port {
                get {
                    if ((this.PortField == null)) {
                        this.PortField = new Microsoft.Xml.Schema.Linq.XTypedList<Butler.ProjectFile.V1.Xml.PortType>(
                                this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"));
                    }
                    return this.PortField;
                }
                set {
                    // Null only clears the cached view. This branch leaves the Port child elements
                    // as they are, and the next read rebuilds a view over them.
                    if ((value == null)) {
                        this.PortField = null;
                    }
                    else {
                        // The first non-null assignment builds the view from the given items with
                        // Initialize. After that, SetList replaces the contents of the existing
                        // view.
                        if ((this.PortField == null)) {
                            this.PortField = Microsoft.Xml.Schema.Linq.XTypedList<Butler.ProjectFile.V1.Xml.PortType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"));
                        }
                        else {
                            Microsoft.Xml.Schema.Linq.XTypedServices.SetList<Butler.ProjectFile.V1.Xml.PortType>(this.PortField, value);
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
                    // Reports the element name Ports as its schema name, unlike the outer classes,
                    // whose names end in Type.
                    return System.Xml.Linq.XName.Get("Ports", "http://butler.com/ProjectFileV1.xsd");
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
            /// Returns a library-made copy typed as PortsLocalType.
            /// </summary>
            public override Microsoft.Xml.Schema.Linq.XTypedElement Clone() {
                return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Butler.ProjectFile.V1.Xml.ProcessorType.PortsLocalType>(this);
            }

            /// <summary>
            /// A single entry maps Port children to PortType.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Port", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.PortType));
            }

            Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
#pragma warning restore 1591
