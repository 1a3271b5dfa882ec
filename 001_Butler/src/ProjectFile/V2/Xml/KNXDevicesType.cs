/*
 * Gives typed access to an element that holds a sequence of Device children, each read as a
 * RefKNXDeviceType, plus a required modified attribute. The static constructor maps Device to
 * RefKNXDeviceType and builds a one-entry sequence content model. Both are shared by all instances
 * and reach the LINQ to XSD runtime through the IXMetaData members. Raw XElements enter through
 * the explicit cast, which uses the same shared type manager as the list and the metadata members.
 */
namespace Butler.ProjectFile.V2.Xml {
    using Microsoft.Xml.Schema.Linq;
    using System.Xml.Linq;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    
    
    public class KNXDevicesType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<RefKNXDeviceType> DeviceField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator KNXDevicesType(XElement xe) {
            return XTypedServices.ToXTypedElement<KNXDevicesType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static KNXDevicesType() {
            // Registering the child mapping comes before building the content model, and both
            // happen once per type rather than per instance.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public KNXDevicesType() {
        }
        
        public System.Collections.Generic.IList<RefKNXDeviceType> Device {
            get {
                if ((DeviceField == null)) {
                    // Created on the first read and cached, so every later read returns the same
                    // list bound to this element.
                    DeviceField = new XTypedList<RefKNXDeviceType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                }
                return DeviceField;
            }
            set {
                if ((value == null)) {
                    // Only the cached wrapper is cleared; the setter removes no Device elements
                    // itself.
                    DeviceField = null;
                }
                else {
                    if ((DeviceField == null)) {
                        // On first assignment, Initialize builds a list bound to this element from
                        // the supplied items.
                        DeviceField = XTypedList<RefKNXDeviceType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // When a list already exists, its contents are replaced in place, so
                        // earlier references to it reflect the new items.
                        XTypedServices.SetList<RefKNXDeviceType>(DeviceField, value);
                    }
                }
            }
        }
        
        public string modified {
            get {
                // The name uses an empty namespace, so it matches an unprefixed modified
                // attribute.
                XAttribute attr = Attribute(XName.Get("modified", ""));
                if ((attr == null)) {
                    // A missing attribute raises an exception instead of returning null, because
                    // the attribute is required. Code that may meet an element without it must
                    // check first or catch LinqToXsdException.
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // The text is parsed as an XML NMTOKEN, which allows name characters but no
                // whitespace.
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set {
                // Writes with the same NMTOKEN datatype that the getter reads, so a stored value
                // reads back unchanged.
                SetAttribute(XName.Get("modified", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("KNXDevicesType", "http://butler.com/ProjectFileV2.xsd");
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
        
        private static void BuildElementDictionary() {
            // Device is the only name registered in this dictionary, and its children map to
            // RefKNXDeviceType.
            localElementDictionary.Add(XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), typeof(RefKNXDeviceType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
