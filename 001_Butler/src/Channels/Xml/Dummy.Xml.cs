namespace Butler.Channels.Xml {
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;

    using System.Xml.XPath;

    public class Dummy : XTypedElement, IXMetaData {
        
        public static explicit operator Dummy(XElement xe) {
            return XTypedServices.ToXTypedElement<Dummy>(xe, LinqToXsdTypeManager.Instance);
        }

        public Dummy() : 
                base() {
        }

        public String name {
            get {
                XAttribute e = base.Attribute(XName.Get(@"name", @""));
                if ((e == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                
						base.SetAttribute(XName.Get(@"name", @""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get(@"Dummy", @"http://butler.com/Common.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves this instance of type 'Dummy' to the specified XML file
        /// </summary>
        /// <param name="xmlFile">The XML file to save the Dummy to</param>
        public void Save(String xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }
        /// <summary>
        /// Serializes this instance of type 'Dummy' to the passed in TextWriter
        /// </summary>
        /// <param name="tw">The TextWriter to serialize this instance of type 'Dummy'</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Serializes this instance of type 'Dummy' to the passed in XmlWriter
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to serialize this instance of type 'Dummy'</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        /// <summary>
        /// Instantiates type 'Dummy' from its serialized xml file.
        /// </summary>
        /// <param name="xmlFile">XML file with the serialized content of 'Dummy'</param>
        public static Dummy Load(String xmlFile) {
            return XTypedServices.Load<Dummy>(xmlFile);
        }
    
    
        /// <summary>
        /// Instantiates type 'Dummy' from its serialized xml representation in a string.
        /// </summary>
        /// <param name="xml">string with the serialized content of 'Dummy'</param>
        public static Dummy Parse(String xml) {
            return XTypedServices.Parse<Dummy>(xml);
        }
        

        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Dummy>(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }

    public sealed class guid {
        private guid() {
            //This class is not meant to be constructed.
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new String[] {
                            "^([\\p{_xmlD}a-fA-F]{8}-[\\p{_xmlD}a-fA-F]{4}-[\\p{_xmlD}a-fA-F]{4}-[\\p{_xmlD}a-fA-F]{4}-[\\p{_xmlD}a-fA-F]{12})$"}, 0, XmlSchemaWhiteSpace.Preserve));
    }

    public sealed class FileName {
        private FileName() {
            //This class is not meant to be constructed.
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.MinLength, null, 0, 0, null, null, 0, null, null, 1, null, 0, XmlSchemaWhiteSpace.Preserve));
    }

    public sealed class nonEmptyString {
        private nonEmptyString() {
            //This class is not meant to be constructed.
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.MinLength, null, 0, 0, null, null, 0, null, null, 1, null, 0, XmlSchemaWhiteSpace.Preserve));
    }

    public sealed class anyBoolean {
        private anyBoolean() {
            //This class is not meant to be constructed.
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                            "false",
                            "true",
                            "False",
                            "True"}, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve));
    }
}
