/*
 * Wraps an element that points to a device through a single required id attribute and has no child
 * content. Because it has no children, GetContentModel returns the library default model instead
 * of a static one, and no element dictionary is built here. The id accessor reads and writes the
 * attribute as an xs:string on this element, and the explicit cast and TypeManager use the same
 * shared type manager as the list classes that hold these references.
 */
namespace Butler.ProjectFile.V2.Xml {
    using Microsoft.Xml.Schema.Linq;
    using System.Xml.Linq;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    
    
    public class RefKNXDeviceType : XTypedElement, IXMetaData {
        
        public static explicit operator RefKNXDeviceType(XElement xe) {
            return XTypedServices.ToXTypedElement<RefKNXDeviceType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        public RefKNXDeviceType() {
        }
        
        public string id {
            get {
                // The name uses an empty namespace, so only an unprefixed id attribute matches.
                XAttribute attr = Attribute(XName.Get("id", ""));
                if ((attr == null)) {
                    // A missing id throws instead of returning null, because the attribute is
                    // required for every reference.
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // The value is parsed as xs:string, so any text is accepted as it stands, with no
                // format check.
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("RefKNXDeviceType", "http://butler.com/ProjectFileV2.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // There are no child elements, so the library default model is returned instead of a
            // static sequence.
            return ContentModelEntity.Default;
        }
    }
}
