/*
 * Wraps an XML element whose children are a sequence of Language elements, so callers read and
 * edit those children as LanguageType objects in a list instead of raw XElements. The static
 * constructor runs once per type and fills a shared child-name-to-type dictionary and a content
 * model. The IXMetaData members pass these, the schema type name and the shared type manager to
 * the LINQ to XSD runtime. An XElement enters through the explicit cast, and the Language list is
 * created on first access and bound to this element.
 */
namespace Butler.ProjectFile.V2.Xml {
    using Microsoft.Xml.Schema.Linq;
    using System.Xml.Linq;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    
    
    public class HelpType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<LanguageType> LanguageField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator HelpType(XElement xe) {
            // Conversion goes through the same shared type manager that the list and TypeManager
            // use, so the way children are typed stays consistent.
            return XTypedServices.ToXTypedElement<HelpType>(xe, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }
        
        static HelpType() {
            // The dictionary is filled first and the content model is built second. Both run once,
            // before the type is first used.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"))});
        }
        
        public HelpType() {
        }
        
        public System.Collections.Generic.IList<LanguageType> Language {
            get {
                // The list is created on the first read and kept, so later reads return the same
                // list object.
                if ((LanguageField == null)) {
                    LanguageField = new XTypedList<LanguageType>(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"));
                }
                return LanguageField;
            }
            set {
                // Assigning null only drops the cached wrapper; this setter removes no XML itself,
                // and the next read builds a new list over the same element.
                if ((value == null)) {
                    LanguageField = null;
                }
                else {
                    if ((LanguageField == null)) {
                        // On first assignment, Initialize builds the list bound to this element
                        // from the given items; for example, passing two LanguageType objects
                        // gives a list holding those two.
                        LanguageField = XTypedList<LanguageType>.Initialize(this, global::Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"));
                    }
                    else {
                        // An existing list keeps its identity and only its contents are replaced,
                        // so a list reference obtained earlier from the getter still sees the new
                        // items.
                        XTypedServices.SetList<LanguageType>(LanguageField, value);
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
                return XName.Get("HelpType", "http://butler.com/ProjectFileV2.xsd");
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
        
        /// <summary>
        /// Copying is done by the runtime helper, and the copy comes back typed as XTypedElement,
        /// so callers must cast it to HelpType.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Language", "http://butler.com/ProjectFileV2.xsd"), typeof(LanguageType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the one-entry sequence model built in the static constructor, which all
            // instances share.
            return contentModel;
        }
    }
}
