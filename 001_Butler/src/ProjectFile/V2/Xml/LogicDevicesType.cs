/*
 * Typed wrapper for an element that contains a sequence of Device children, each read as a
 * RefKNXDeviceType. Its child handling matches the KNX device list, but it defines no attribute
 * properties and reports its own schema type name. The static setup runs once per type and fills
 * the shared child dictionary and content model. The IXMetaData members pass these, along with the
 * schema name, the fragment origin and the shared type manager, to the LINQ to XSD runtime.
 */
namespace Butler.ProjectFile.V2.Xml {
    using System.Xml.Schema;
    using Microsoft.Xml.Schema.Linq;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System;
    using System.Xml;
    
    
    public class LogicDevicesType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<RefKNXDeviceType> DeviceField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator LogicDevicesType(XElement xe) {
            return XTypedServices.ToXTypedElement<LogicDevicesType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static LogicDevicesType() {
            // The dictionary is filled before the content model is created; both happen once, when
            // the type is first used.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public LogicDevicesType() {
        }
        
        public System.Collections.Generic.IList<RefKNXDeviceType> Device {
            get {
                // Created lazily on first read and reused, so callers share one list per object.
                if ((DeviceField == null)) {
                    DeviceField = new XTypedList<RefKNXDeviceType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                }
                return DeviceField;
            }
            set {
                // Clearing only drops the cached wrapper; no Device elements are removed here.
                if ((value == null)) {
                    DeviceField = null;
                }
                else {
                    if ((DeviceField == null)) {
                        // On first assignment, Initialize builds the list bound to this element
                        // from the given items; for example, three references supplied give a list
                        // of three.
                        DeviceField = XTypedList<RefKNXDeviceType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // An existing list keeps its identity and has its contents replaced, so
                        // references obtained earlier stay valid.
                        XTypedServices.SetList<RefKNXDeviceType>(DeviceField, value);
                    }
                }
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
                // This name tells the runtime which schema type the element stands for, and it
                // differs from the KNX device list even though the content is the same.
                return XName.Get("LogicDevicesType", "http://butler.com/ProjectFileV2.xsd");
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
            // Registers the single child mapping that the shared dictionary holds.
            localElementDictionary.Add(XName.Get("Device", "http://butler.com/ProjectFileV2.xsd"), typeof(RefKNXDeviceType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared one-entry sequence model set up in the static constructor.
            return contentModel;
        }
    }
}
