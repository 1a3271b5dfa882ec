/*
 * Typed wrappers for the ConnectionCodes part of the Channels schema. A ConnectionCodesType wraps
 * an XElement and exposes its ConnectionCode children in the Channels.xsd namespace as a typed
 * list of ConnectionCodeType items. Both classes answer the LinqToXsd metadata interface with
 * their schema type name, fragment origin and the shared type manager, which the library consults
 * when it converts or clones them. The static constructor fills the child-name-to-type map and the
 * sequence content model once, before any instance exists, and the list property and metadata
 * members then read those shared statics.
 */
namespace Butler.Channels.Xml.Channels {
    using System.Xml.Linq;
    using Microsoft.Xml.Schema.Linq;
    using System.Diagnostics;
    using System.Collections.Generic;
    
    
    public class ConnectionCodesType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper built lazily by the ConnectionCode getter; it is null until the
        /// first read, and null again after the property is set to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<ConnectionCodeType> ConnectionCodeField;
        
        /// <summary>
        /// Shared by every instance: the one child name this type knows, mapped to the class used
        /// to type those children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Conversion from a raw element goes through the same singleton type manager that the
        /// TypeManager metadata property returns.
        /// </summary>
        public static explicit operator ConnectionCodesType(XElement xe) {
            return XTypedServices.ToXTypedElement<ConnectionCodesType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static ConnectionCodesType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            // Maps the namespaced ConnectionCode name to ConnectionCodeType; Dictionary.Add would
            // throw ArgumentException if the same name were registered twice.
            localElementDictionary.Add(XName.Get("ConnectionCode", "http://butler.com/Channels.xsd"), typeof(ConnectionCodeType));
            // A sequence with a single named entry, so ConnectionCode is the only child element
            // this content model describes.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("ConnectionCode", "http://butler.com/Channels.xsd"))});
        }
        
        public ConnectionCodesType() {
        }
        
        public IList<ConnectionCodeType> ConnectionCode {
            get {
                // The first read binds a new list to this element and the ConnectionCode name, and
                // every later read returns that same instance.
                if ((ConnectionCodeField == null)) {
                    ConnectionCodeField = new XTypedList<ConnectionCodeType>(this, LinqToXsdTypeManager.Instance, XName.Get("ConnectionCode", "http://butler.com/Channels.xsd"));
                }
                return ConnectionCodeField;
            }
            set {
                // A null value only drops the cached wrapper; this branch writes no XML itself,
                // and the next get builds a fresh list.
                if ((value == null)) {
                    ConnectionCodeField = null;
                }
                else {
                    // With no cached list, Initialize builds one from the given items; otherwise
                    // SetList replaces the contents of the existing list.
                    if ((ConnectionCodeField == null)) {
                        ConnectionCodeField = XTypedList<ConnectionCodeType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("ConnectionCode", "http://butler.com/Channels.xsd"));
                    }
                    else {
                        XTypedServices.SetList(ConnectionCodeField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ConnectionCodesType", "http://butler.com/Channels.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Declares no attributes or child elements and returns the library's default content model, so
    /// it carries only its schema identity.
    /// </summary>
    public class ConnectionCodeType : XTypedElement, IXMetaData {
        
        public static explicit operator ConnectionCodeType(XElement xe) {
            return XTypedServices.ToXTypedElement<ConnectionCodeType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public ConnectionCodeType() {
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ConnectionCodeType", "http://butler.com/Channels.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
