/*
 * Wraps elements of the version-2 project-file XML in typed classes that read and write attributes
 * and child elements directly on the underlying LINQ to XML element. Each class derives from
 * XTypedElement and is obtained by an explicit cast from an XElement; the cast goes through the
 * shared LinqToXsdTypeManager.Instance, which every class also reports through IXMetaData. Most
 * attribute getters throw LinqToXsdException when the attribute is absent, and each setter writes
 * through the matching built-in XML Schema datatype. GroupAddressesType and MiddleGroupType hold
 * repeated children as lists, and a static dictionary built once per class maps each child element
 * name to its wrapper type. MiddleGroupType holds ExtendedGroupAddressType children, while
 * GroupAddressesType holds GroupAddressType children whose element text is a non-negative integer.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;


namespace Butler.ProjectFile.V2.Xml
{
    /// <summary>
    /// Wraps an element with two required string attributes, type and assembly, and no modelled
    /// child content.
    /// </summary>
    public class TypeType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// The cast binds this wrapper to the given element through the shared type manager, so
        /// property reads and writes act on that element's attributes; IXMetaData.TypeManager below
        /// returns the same manager instance.
        /// </summary>
        public static explicit operator TypeType (XElement xe){
            return XTypedServices.ToXTypedElement<TypeType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        public TypeType() : 
                base() {}
    
        public string type {
			get {
				// Attributes are looked up with an empty namespace, so only unqualified attributes
				// match; an attribute placed in a namespace is not found and the getter throws.
				XAttribute attr = Attribute(XName.Get("type", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				// Reading goes through the same xs:string datatype the setter writes with, so
				// reads and writes use one conversion.
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				// Writes the unqualified type attribute, creating it if absent or replacing its
				// current value.
				SetAttribute(XName.Get("type", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string assembly {
			get {
				XAttribute attr = Attribute(XName.Get("assembly", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("assembly", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
        
        
        /// <summary>
        /// DebuggerBrowsable Never keeps these explicit interface members out of debugger variable
        /// views.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName{
			get{
				// Names the schema type this class stands for, qualified by the project-file
				// schema namespace, whereas the attributes above are unqualified.
				return XName.Get("TypeType", "http://butler.com/ProjectFileV2.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin{
			get{
				return SchemaOrigin.Catalog;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get{ 
                        return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
		}
		
        /// <summary>
        /// Returns the result of the library's CloneXTypedElement helper typed as TypeType, so
        /// callers keep the concrete type.
        /// </summary>
        public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<TypeType>(this);
		}	
		
		ContentModelEntity IXMetaData.GetContentModel()
        {
            // The default content model fits here because this type declares attributes only and
            // no child elements.
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Wraps an element with three required string attributes, id, uuid and human; reading any of
    /// them when it is absent throws LinqToXsdException.
    /// </summary>
    public class ButlerObjectType : XTypedElement, IXMetaData
    {
        public static explicit operator ButlerObjectType (XElement xe){
            return XTypedServices.ToXTypedElement<ButlerObjectType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        public ButlerObjectType() : 
                base() {}
    
        public string id {
			get {
				XAttribute attr = Attribute(XName.Get("id", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				// Parsed as xs:string, the same datatype the setter below uses.
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string uuid {
			get {
				XAttribute attr = Attribute(XName.Get("uuid", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("uuid", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string human {
			get {
				XAttribute attr = Attribute(XName.Get("human", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("human", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
        
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName{
			get{
				return XName.Get("ButlerObjectType", "http://butler.com/ProjectFileV2.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin{
			get{
				return SchemaOrigin.Catalog;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get{ 
                        return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
		}
		
        public override XTypedElement Clone() {
			// Returns the result of CloneXTypedElement typed as ButlerObjectType.
			return XTypedServices.CloneXTypedElement<ButlerObjectType>(this);
		}	
		
		ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Describes one entry held in a MiddleGroupType list: an unsignedByte address plus required
    /// name, description, comment and key strings.
    /// </summary>
    public class ExtendedGroupAddressType : XTypedElement, IXMetaData
    {
        public static explicit operator ExtendedGroupAddressType (XElement xe){
            return XTypedServices.ToXTypedElement<ExtendedGroupAddressType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        public ExtendedGroupAddressType() : 
                base() {}
    
        public byte address {
			get {
				XAttribute attr = Attribute(XName.Get("address", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				// The address is parsed as xs:unsignedByte into a byte, so the attribute text must
				// be an integer from 0 to 255; for example "17" reads as 17, while "256" lies
				// outside what this byte property can hold.
				return XTypedServices.ParseValue<byte>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
			}
			set {
				// The setter writes the byte through the same unsignedByte datatype, so every byte
				// value from 0 to 255 can be stored.
				SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.UnsignedByte).Datatype);
			}
		}
    
        public string name {
			get {
				XAttribute attr = Attribute(XName.Get("name", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string description {
			get {
				XAttribute attr = Attribute(XName.Get("description", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string comment {
			get {
				XAttribute attr = Attribute(XName.Get("comment", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("comment", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        /// <summary>
        /// key is a plain required string; nothing in this class checks it for uniqueness across
        /// entries.
        /// </summary>
        public string key {
			get {
				XAttribute attr = Attribute(XName.Get("key", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
        
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName{
			get{
				return XName.Get("ExtendedGroupAddressType", "http://butler.com/ProjectFileV2.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin{
			get{
				return SchemaOrigin.Catalog;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get{ 
                        return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
		}
		
        public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<ExtendedGroupAddressType>(this);
		}	
		
		ContentModelEntity IXMetaData.GetContentModel()
        {
            // Attributes only, so the default content model is returned.
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Wraps an element whose own text is a non-negative integer and which also carries a human
    /// attribute.
    /// </summary>
    public class GroupAddressType : XTypedElement, IXMetaData
    {
        public static explicit operator GroupAddressType (XElement xe){
            return XTypedServices.ToXTypedElement<GroupAddressType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        public GroupAddressType() : 
                base() {}

    

        public decimal TypedValue {
			get {
                // The value comes from the element's text via Untyped rather than from an
                // attribute.
                XElement element = this.Untyped;
                // Parsed as xs:nonNegativeInteger into decimal, which holds integers far beyond
                // the long range; for example element text "4097" yields 4097m.
                return XTypedServices.ParseValue<decimal>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
			}
			set {
				// SetValue stores the value as the element content through the same
				// nonNegativeInteger datatype that TypedValue parses with.
				SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);;
			}
		}
        
    
        public string human {
			get {
				XAttribute attr = Attribute(XName.Get("human", "" ));
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("human", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
        
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName{
			get{
				return XName.Get("GroupAddressType", "http://butler.com/ProjectFileV2.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin{
			get{
				return SchemaOrigin.Catalog;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get{ 
                        return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
		}
		
        public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<GroupAddressType>(this);
		}	
		
		ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Container for a sequence of Address child elements, each exposed as a GroupAddressType.
    /// </summary>
    public class GroupAddressesType : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<GroupAddressType> AddressField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        
        public static explicit operator GroupAddressesType (XElement xe) {
            return XTypedServices.ToXTypedElement<GroupAddressesType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        static GroupAddressesType()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // adds to this field and would fail on null.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence names only the Address element, in the project-file schema namespace.
            contentModel = new SequenceContentModelEntity (new ContentModelEntity[]{ new NamedContentModelEntity(XName.Get("Address", "http://butler.com/ProjectFileV2.xsd")) });
        }

        public GroupAddressesType() : 
                base() {}

        public IList<GroupAddressType> Address
        {
            get
            {
                // The first read builds an XTypedList bound to this element and the Address name,
                // so changes made through the list act on this element's Address children; later
                // reads return the same list.
                if((object)(AddressField) == null)
                {
                    AddressField = new XTypedList<GroupAddressType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("Address", "http://butler.com/ProjectFileV2.xsd"));
                }
                return AddressField;
            }
            set
            {
                // Assigning null only clears the cached field; the next read of Address builds a
                // fresh list.
                if((value == null))
                {
                    this.AddressField = null;
                    return;
                }
                if(this.AddressField == null)
                {
                    // With no cached list yet, Initialize creates one bound to this element and
                    // fills it from value.
                    this.AddressField = XTypedList<GroupAddressType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("Address", "http://butler.com/ProjectFileV2.xsd"));
                    return;
                }
                // With a list already cached, SetList replaces its contents with those of value
                // and keeps the same list instance in the field.
                XTypedServices.SetList(this.AddressField, value);
            }
        }
        
        /// <summary>
        /// Exposes the static name-to-type map so the library can choose the wrapper type for each
        /// child element it reads.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get{
				return localElementDictionary;
			}
		}
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName{
			get{
				return XName.Get("GroupAddressesType", "http://butler.com/ProjectFileV2.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin{
			get{
				return SchemaOrigin.Catalog;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get{ 
                        return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
		}
		
        public override XTypedElement Clone() {
			// Returns the result of CloneXTypedElement typed as GroupAddressesType.
			return XTypedServices.CloneXTypedElement<GroupAddressesType>(this);
		}
		
        private static void BuildElementDictionary()
        {
            // Only Address is registered, so it is the one child name this type maps to a wrapper.
            localElementDictionary.Add(XName.Get("Address", "http://butler.com/ProjectFileV2.xsd"), typeof(GroupAddressType));
        }
		
		ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared sequence model built in the static constructor instead of the
            // default, because this type has child elements.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Combines a list of GroupAddress children, each an ExtendedGroupAddressType, with five
    /// required attributes: address, name, description, passThrough and key.
    /// </summary>
    public class MiddleGroupType : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<ExtendedGroupAddressType> GroupAddressField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator MiddleGroupType (XElement xe) {
            return XTypedServices.ToXTypedElement<MiddleGroupType>(xe, Butler.Channels.Xml.LinqToXsdTypeManager.Instance);
        }

        static MiddleGroupType()
        {
            // As in GroupAddressesType, the dictionary is created before BuildElementDictionary
            // adds to it.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence names only GroupAddress, so that is the single child element this model
            // expects.
            contentModel = new SequenceContentModelEntity (new ContentModelEntity[]{ new NamedContentModelEntity(XName.Get("GroupAddress", "http://butler.com/ProjectFileV2.xsd")) });
        }

        public MiddleGroupType() : 
                base() {}

        public IList<ExtendedGroupAddressType> GroupAddress
        {
            get
            {
                // The first read binds a new XTypedList to this element and the GroupAddress name;
                // later reads reuse it.
                if((object)(GroupAddressField) == null)
                {
                    GroupAddressField = new XTypedList<ExtendedGroupAddressType>(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, XName.Get("GroupAddress", "http://butler.com/ProjectFileV2.xsd"));
                }
                return GroupAddressField;
            }
            set
            {
                if((value == null))
                {
                    // Null clears only the cached field; the next read of GroupAddress builds a
                    // new list.
                    this.GroupAddressField = null;
                    return;
                }
                if(this.GroupAddressField == null)
                {
                    // With no cached list, Initialize creates one bound to this element and fills
                    // it from value.
                    this.GroupAddressField = XTypedList<ExtendedGroupAddressType>.Initialize(this, Butler.Channels.Xml.LinqToXsdTypeManager.Instance, value, XName.Get("GroupAddress", "http://butler.com/ProjectFileV2.xsd"));
                    return;
                }
                // With a list cached, SetList replaces its contents and the same instance stays in
                // the field.
                XTypedServices.SetList(this.GroupAddressField, value);
            }
        }
        public decimal address {
			get {
				XAttribute attr = Attribute(XName.Get("address", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				// This address is xs:nonNegativeInteger read into decimal, unlike the byte address
				// of ExtendedGroupAddressType; for example "1000" is accepted here, though it
				// would not fit that byte.
				return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
			}
			set {
				SetAttribute(XName.Get("address", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
			}
		}
    
        public string name {
			get {
				XAttribute attr = Attribute(XName.Get("name", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("name", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string description {
			get {
				XAttribute attr = Attribute(XName.Get("description", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("description", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string passThrough {
			get {
				XAttribute attr = Attribute(XName.Get("passThrough", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				// passThrough is read as a plain string; no other datatype or range check is
				// applied to it here.
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("passThrough", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
    
        public string key {
			get {
				XAttribute attr = Attribute(XName.Get("key", "" ));
				if(attr == null){
					throw new LinqToXsdException("Missing required Attribute");
				}
				return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetAttribute(XName.Get("key", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
		{
			get{
				// Returns the static map so the library can pick ExtendedGroupAddressType for
				// GroupAddress children.
				return localElementDictionary;
			}
		}
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName{
			get{
				return XName.Get("MiddleGroupType", "http://butler.com/ProjectFileV2.xsd");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin{
			get{
				return SchemaOrigin.Catalog;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get{ 
                        return Butler.Channels.Xml.LinqToXsdTypeManager.Instance;
            }
		}
		
        public override XTypedElement Clone() {
			// Returns the result of CloneXTypedElement typed as MiddleGroupType.
			return XTypedServices.CloneXTypedElement<MiddleGroupType>(this);
		}
		
        private static void BuildElementDictionary()
        {
            // Registers GroupAddress as ExtendedGroupAddressType, so each typed child carries the
            // byte address and the other extended attributes.
            localElementDictionary.Add(XName.Get("GroupAddress", "http://butler.com/ProjectFileV2.xsd"), typeof(ExtendedGroupAddressType));
        }
		
		ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared sequence model, because this type has a GroupAddress child list
            // in addition to its attributes.
            return contentModel;
        }
    }
}
