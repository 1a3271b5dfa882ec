/*
 * Wraps an XML element of the ProjectFileV2 namespace as a typed object with one required Port
 * child and one required address attribute. Reads and writes go straight to the underlying XML.
 * The static constructor fills a shared name-to-type table. That table, the schema name and the
 * type manager singleton together let the LinqToXsd runtime turn child elements into typed
 * wrappers. Casting an existing XElement is the usual way to get an instance.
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
    public class KNXPortType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// The table must exist before BuildElementDictionary adds to it. Swapping these two lines
        /// would make type initialization fail, and the class would then be unusable.
        /// </summary>
        static KNXPortType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }
        
        public KNXPortType() {
        }
        
        /// <summary>
        /// Builds the wrapper over the given element through the shared type manager, the same
        /// instance that the IXMetaData members below report.
        /// </summary>
        public static explicit operator KNXPortType(XElement xe) {
            return XTypedServices.ToXTypedElement<KNXPortType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The getter finds the child by its qualified name and throws LinqToXsdException when it
        /// is absent, so Port must be set before it is read. A found XElement is converted through
        /// PortType's explicit cast.
        /// </summary>
        public PortType Port {
            get {
                XElement element = this.GetElement(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"));
                if ((element == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return ((PortType)(element));
            }
            set {
                this.SetElement(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"), value);
            }
        }
        
        /// <summary>
        /// Throws when the attribute is missing. Otherwise the attribute text is parsed as the
        /// built-in xs:string type, and the setter writes it with that same datatype.
        /// </summary>
        public string address {
            get {
                XAttribute attribute = this.Attribute(XName.Get("address", ""));
                if ((attribute == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                return XName.Get("KNXPortType", "http://butler.com/ProjectFileV2.xsd");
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
            return XTypedServices.CloneXTypedElement<KNXPortType>(this);
        }
        
        /// <summary>
        /// There is only one entry, mapping Port to PortType, which matches the cast the Port
        /// property uses.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Port", "http://butler.com/ProjectFileV2.xsd"), typeof(PortType));
        }

        /// <summary>
        /// No sequence of children is declared for this type, so the default content model is
        /// reported instead of a named sequence.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
