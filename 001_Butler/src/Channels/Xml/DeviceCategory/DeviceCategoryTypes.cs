/*
 * Maps a device-category XML schema onto typed wrappers over LINQ to XML elements, using the
 * LinqToXsd runtime (Microsoft.Xml.Schema.Linq). Manufacturers is the document root and the only
 * type that loads, parses and saves. It holds a list of Manufacturer children.
 * ProductCategoriesType holds Category entries. Each CategoryType needs one SubCategories child,
 * whose SubCategory entries carry two required attributes. Each wrapper with children fills, in
 * its static constructor, a per-type map from child element name to wrapper type and a sequence
 * content model, and the runtime reads both through IXMetaData. Two sealed classes expose only
 * string enumeration validators.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xml.Schema.Linq;

namespace Butler.Channels.Xml.DeviceCategory {
    /// <summary>
    /// Typed root element; the XML stays in the underlying XElement, so every property reads or
    /// writes that tree directly.
    /// </summary>
    public class Manufacturers : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<ManufacturerType> ManufacturerField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement in this type through the type manager instead of building a
        /// new element, so edits through the wrapper change that element.
        /// </summary>
        public static explicit operator Manufacturers(XElement xe) {
            return XTypedServices.ToXTypedElement<Manufacturers>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on it and would throw NullReferenceException on a null field.
        /// </summary>
        static Manufacturers() {
            Manufacturers.localElementDictionary = new Dictionary<XName, System.Type>();
            Manufacturers.BuildElementDictionary();
            Manufacturers.contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Manufacturer", "http://butler.com/DeviceCategory.xsd"))});
        }
        
        public Manufacturers() {
        }
        
        /// <summary>
        /// List view over the Manufacturer children of this element; adding or removing items
        /// through it changes the XML children.
        /// </summary>
        public IList<ManufacturerType> Manufacturer {
            get {
                // Lazy creation: the first get builds the list bound to this element and the
                // Manufacturer name, and later gets reuse it.
                if ((this.ManufacturerField == null)) {
                    this.ManufacturerField = new XTypedList<ManufacturerType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("Manufacturer", "http://butler.com/DeviceCategory.xsd"));
                }
                return this.ManufacturerField;
            }
            set {
                // A null value only clears the cached field, and the next get builds a fresh list
                // bound to the same element name.
                if ((value == null)) {
                    this.ManufacturerField = null;
                }
                else {
                    if ((this.ManufacturerField == null)) {
                        // No cached list yet, so Initialize creates one bound to this element and
                        // fills it from the given items.
                        this.ManufacturerField = XTypedList<ManufacturerType>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value, XName.Get("Manufacturer", "http://butler.com/DeviceCategory.xsd"));
                    }
                    else {
                        // A list already exists, so SetList replaces its contents with the given
                        // items and keeps the same list object.
                        XTypedServices.SetList(this.ManufacturerField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Hands the runtime the static name-to-type map so it can pick the wrapper type for each
        /// child element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return Manufacturers.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Manufacturers", "http://butler.com/DeviceCategory.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped XElement, so the output is exactly the
        /// current tree.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Reads the file and converts its root to Manufacturers, which Save can write back.
        /// </summary>
        public static Manufacturers Load(string xmlFile) {
            return XTypedServices.Load<Manufacturers>(xmlFile);
        }
        
        /// <summary>
        /// Same as Load but takes the XML text itself instead of a file path.
        /// </summary>
        public static Manufacturers Parse(string xml) {
            return XTypedServices.Parse<Manufacturers>(xml);
        }
        
        /// <summary>
        /// Deep copy returned as a new wrapper, so changes to the clone leave this instance
        /// unchanged.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Manufacturers>(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor; a second call would throw ArgumentException,
        /// because Dictionary.Add rejects the duplicate key.
        /// </summary>
        private static void BuildElementDictionary() {
            
            Manufacturers.localElementDictionary.Add(
                    XName.Get("Manufacturer", "http://butler.com/DeviceCategory.xsd"), typeof(ManufacturerType));
        }
        
        /// <summary>
        /// Gives the runtime the content model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return Manufacturers.contentModel;
        }
    }
    
    /// <summary>
    /// Holder for a validator only; the private constructor means no instances can exist.
    /// </summary>
    public sealed class productCategoryType {
        
        private productCategoryType() {
        }
        
        /// <summary>
        /// Allows a string only when it equals one of the five listed values. Only the Enumeration
        /// flag is set, so the other facet arguments are not used. Because whitespace is preserved,
        /// a value such as " Room" with a leading space is not trimmed and does not match.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition =
            new AtomicSimpleTypeValidator(
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), 
                    new RestrictionFacets(
                            RestrictionFlags.Enumeration, 
                            new object[] {
                                    "InputOutput", 
                                    "Logical", 
                                    "Other", 
                                    "Room", 
                    "UserInterface"}, 
                            0, 
                            0, 
                            null, 
                            null, 
                            0, 
                            null, 
                            null, 
                            0, 
                            null, 
                            0, 
                            XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Holder for the subcategory validator; the private constructor prevents instances.
    /// </summary>
    public sealed class subCategoryType {
        
        private subCategoryType() {
        }
        
        /// <summary>
        /// Restricts a string to the nineteen listed values, compared with whitespace preserved.
        /// InputOutput appears here and in the product category list, so the same text is valid in
        /// both.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition =
            new AtomicSimpleTypeValidator(
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), 
                    new RestrictionFacets(
                            RestrictionFlags.Enumeration, 
                            new object[] {
                                    "Cables", 
                                    "Communication", 
                                    "Controller", 
                                    "Display", 
                                    "HeatingAirConditioningVentilation", 
                                    "Infrared", 
                                    "Input", 
                                    "InputOutput", 
                                    "Lighting", 
                                    "MonitorReport", 
                                    "Output", 
                                    "PhysicalSensors", 
                                    "PushButton", 
                                    "ServerLogicComponent", 
                                    "Shutter", 
                                    "SystemAccessories", 
                                    "SystemDevices", 
                                    "Timer", 
                                    "Unknown"}, 
                            0, 
                            0, 
                            null, 
                            null, 
                            0, 
                            null, 
                            null, 
                            0, 
                            null, 
                            0, 
                            XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Wrapper for one subcategory entry; it carries only attributes and has no child elements.
    /// </summary>
    public class SubCategoryTypeType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Reuses the given XElement as the backing element of the wrapper.
        /// </summary>
        public static explicit operator SubCategoryTypeType(XElement xe) {
            return XTypedServices.ToXTypedElement<SubCategoryTypeType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public SubCategoryTypeType() {
        }
        
        /// <summary>
        /// Read from the unqualified attribute (empty namespace). A missing attribute throws
        /// LinqToXsdException instead of returning null, so set it before reading on a new
        /// instance.
        /// </summary>
        public string catalogEntryName {
            get {
                XAttribute attr = base.Attribute(XName.Get("catalogEntryName", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                // Converts the attribute text through the built-in xs:string datatype.
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the attribute through the runtime, using the same string datatype as the
                // getter.
                base.SetAttribute(XName.Get("catalogEntryName", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as catalogEntryName: the getter throws when the attribute is missing and
        /// returns the text as a plain string.
        /// </summary>
        public string subCategory {
            get {
                XAttribute attr = base.Attribute(XName.Get("subCategory", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("subCategory", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name in the schema namespace; the elements of this type appear as
                // SubCategory.
                return XName.Get("SubCategoryType", "http://butler.com/DeviceCategory.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Fragment, because this type stands for a schema type used inside other elements
                // rather than a top-level element.
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SubCategoryTypeType>(this);
        }
        
        /// <summary>
        /// Default model, because there are no child elements to order or map.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return Microsoft.Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Container wrapper whose only content is a repeated SubCategory child.
    /// </summary>
    public class SubCategoriesType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<SubCategoryTypeType> SubCategoryField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator SubCategoriesType(XElement xe) {
            return XTypedServices.ToXTypedElement<SubCategoriesType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order is needed for the same reason as in Manufacturers: the dictionary exists
        /// before it is filled, then the single-particle sequence model is built.
        /// </summary>
        static SubCategoriesType() {
            SubCategoriesType.localElementDictionary = new Dictionary<XName, System.Type>();
            SubCategoriesType.BuildElementDictionary();
            SubCategoriesType.contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("SubCategory", "http://butler.com/DeviceCategory.xsd"))});
        }
        
        public SubCategoriesType() {
        }
        
        /// <summary>
        /// List view over SubCategory children; each item converts to SubCategoryTypeType through
        /// the local element map.
        /// </summary>
        public IList<SubCategoryTypeType> SubCategory {
            get {
                if ((this.SubCategoryField == null)) {
                    this.SubCategoryField = new XTypedList<SubCategoryTypeType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("SubCategory", "http://butler.com/DeviceCategory.xsd"));
                }
                return this.SubCategoryField;
            }
            set {
                // A null value only drops the cached list, and the next get recreates it.
                if ((value == null)) {
                    this.SubCategoryField = null;
                }
                else {
                    if ((this.SubCategoryField == null)) {
                        // Creates the list on first set and fills it from the given items.
                        this.SubCategoryField = XTypedList<SubCategoryTypeType>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value, XName.Get("SubCategory", "http://butler.com/DeviceCategory.xsd"));
                    }
                    else {
                        // Replaces the items of the existing list in place.
                        XTypedServices.SetList(this.SubCategoryField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return SubCategoriesType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SubCategoriesType", "http://butler.com/DeviceCategory.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SubCategoriesType>(this);
        }
        
        /// <summary>
        /// Registers the one child mapping; called only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            
            SubCategoriesType.localElementDictionary.Add(
                    XName.Get("SubCategory", "http://butler.com/DeviceCategory.xsd"), typeof(SubCategoryTypeType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return SubCategoriesType.contentModel;
        }
    }
    
    /// <summary>
    /// Wrapper for one category, with a required SubCategories child and two required attributes.
    /// </summary>
    public class CategoryType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator CategoryType(XElement xe) {
            return XTypedServices.ToXTypedElement<CategoryType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the map and the sequence model for the single SubCategories child, with the same
        /// creation order as the other static constructors.
        /// </summary>
        static CategoryType() {
            CategoryType.localElementDictionary = new Dictionary<XName, System.Type>();
            CategoryType.BuildElementDictionary();
            CategoryType.contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(
                                    XName.Get("SubCategories", "http://butler.com/DeviceCategory.xsd"))});
        }
        
        public CategoryType() {
        }
        
        /// <summary>
        /// Required child: a missing SubCategories element throws LinqToXsdException instead of
        /// returning null.
        /// </summary>
        public SubCategoriesType SubCategories {
            get {
                XElement xe = base.GetElement(XName.Get("SubCategories", "http://butler.com/DeviceCategory.xsd"));
                if ((xe == null)) {
                    throw new LinqToXsdException("Missing required Element");
                }
                // The cast uses the SubCategoriesType explicit operator, which wraps the found
                // element instead of copying it.
                return ((SubCategoriesType)(xe));
            }
            set {
                // SetElement stores the wrapper under the SubCategories name; the runtime uses the
                // content model when it places the child.
                base.SetElement(XName.Get("SubCategories", "http://butler.com/DeviceCategory.xsd"), value);
            }
        }
        
        /// <summary>
        /// Required unqualified attribute; the getter throws when it is absent and returns plain
        /// string text.
        /// </summary>
        public string catalogEntryFamilyName {
            get {
                XAttribute attr = base.Attribute(XName.Get("catalogEntryFamilyName", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("catalogEntryFamilyName", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Read as a plain xs:string through the same parse path as the other attributes; the
        /// getter throws when the attribute is missing.
        /// </summary>
        public string productCategory {
            get {
                XAttribute attr = base.Attribute(XName.Get("productCategory", ""));
                if ((attr == null)) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("productCategory", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return CategoryType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("CategoryType", "http://butler.com/DeviceCategory.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<CategoryType>(this);
        }
        
        private static void BuildElementDictionary() {
            
            // One mapping from the SubCategories name to its wrapper type; a second Add of the
            // same key would throw.
            CategoryType.localElementDictionary.Add(
                    XName.Get("SubCategories", "http://butler.com/DeviceCategory.xsd"), typeof(SubCategoriesType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return CategoryType.contentModel;
        }
    }
    
    /// <summary>
    /// Container wrapper for a repeated Category child; unlike Manufacturers it has no Load, Parse
    /// or Save methods.
    /// </summary>
    public class ProductCategoriesType : XTypedElement, IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<CategoryType> CategoryField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ProductCategoriesType(XElement xe) {
            return XTypedServices.ToXTypedElement<ProductCategoriesType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fills the static map before building the sequence model, so runtime lookups see the
        /// Category mapping.
        /// </summary>
        static ProductCategoriesType() {
            ProductCategoriesType.localElementDictionary = new Dictionary<XName, System.Type>();
            ProductCategoriesType.BuildElementDictionary();
            ProductCategoriesType.contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Category", "http://butler.com/DeviceCategory.xsd"))});
        }
        
        public ProductCategoriesType() {
        }
        
        /// <summary>
        /// List view over Category children, each converted to CategoryType; changes through it
        /// edit the XML children.
        /// </summary>
        public IList<CategoryType> Category {
            get {
                if ((this.CategoryField == null)) {
                    this.CategoryField = new XTypedList<CategoryType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("Category", "http://butler.com/DeviceCategory.xsd"));
                }
                return this.CategoryField;
            }
            set {
                // A null value only resets the cached field; the next get builds a new list for
                // the same name.
                if ((value == null)) {
                    this.CategoryField = null;
                }
                else {
                    if ((this.CategoryField == null)) {
                        // Creates the list on first set, bound to this element, and fills it from
                        // the given items.
                        this.CategoryField = XTypedList<CategoryType>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value, XName.Get("Category", "http://butler.com/DeviceCategory.xsd"));
                    }
                    else {
                        // Replaces the contents of the existing list, keeping the same list
                        // object.
                        XTypedServices.SetList(this.CategoryField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return ProductCategoriesType.localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ProductCategoriesType", "http://butler.com/DeviceCategory.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Fragment, because this is a schema type used inside another element, not a
                // top-level element.
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ProductCategoriesType>(this);
        }
        
        private static void BuildElementDictionary() {
            
            // The only entry in this map, added once from the static constructor.
            ProductCategoriesType.localElementDictionary.Add(
                    XName.Get("Category", "http://butler.com/DeviceCategory.xsd"), typeof(CategoryType));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the single-particle sequence model built in the static constructor.
            return ProductCategoriesType.contentModel;
        }
    }
}
