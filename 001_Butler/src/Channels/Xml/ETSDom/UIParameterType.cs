/*
 * Wraps XML parameter elements in typed classes. Callers read and write child lists and attributes
 * as ordinary properties, and the underlying XElement stays the only store of data. A
 * UIParameterType owns lists of Type, DependentParameters and DependentCommunicationObjects
 * children. Each DependentParametersType holds further UIParameterType entries, so parameters can
 * nest inside parameters, and each DependentCommunicationObjectsType holds CommunicationObjectType
 * entries. Each class builds its child-name map and its ordered content model once in its static
 * constructor and hands them to the LINQ to XSD runtime through IXMetaData, together with the
 * shared LinqToXsdTypeManager.Instance. Elements come in through the explicit XElement
 * conversions, and each typed list wrapper is created on the first get or set of its property.
 */
namespace Butler.Channels.Xml.ETSDom
{
    /// <summary>
    /// Typed view of one parameter element: three repeating child elements in a fixed sequence,
    /// plus attributes read straight from the wrapped element. Every attribute except visible is
    /// required when read.
    /// </summary>
    public class UIParameterType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<ParamType> TypeField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<DependentParametersType> DependentParametersField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<DependentCommunicationObjectsType> DependentCommunicationObjectsField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Converts an untyped XElement to this class through the shared type manager, so a loaded
        /// document can be read as typed data, for example (UIParameterType)element.
        /// </summary>
        public static explicit operator UIParameterType(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<UIParameterType>(xe, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)));
        }

        static UIParameterType()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds to it. Swapping these two lines would call Add on a null field, the type
            // initializer would fail, and every later use of the class would throw.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The names in this sequence must match the names registered in BuildElementDictionary
            // and used by the list properties below. Their order, Type then DependentParameters
            // then DependentCommunicationObjects, is the child order this type describes.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://butler.com/ETSDom.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DependentParameters", "http://butler.com/ETSDom.xsd")),
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DependentCommunicationObjects", "http://butler.com/ETSDom.xsd"))});
        }

        /// <summary>
        /// Creates an instance with no children or attributes; reading any required attribute on it
        /// throws until that attribute has been set.
        /// </summary>
        public UIParameterType()
        {
        }

        /// <summary>
        /// Live list over the Type children. The getter never returns null, because it builds the
        /// wrapper on first use.
        /// </summary>
        public System.Collections.Generic.IList<ParamType> Type
        {
            get
            {
                if ((this.TypeField == null))
                {
                    // The wrapper is bound to this element and to the child name, so changes to
                    // the list go to the children of this element.
                    this.TypeField = new Microsoft.Xml.Schema.Linq.XTypedList<ParamType>(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Type", "http://butler.com/ETSDom.xsd"));
                }
                return this.TypeField;
            }
            set
            {
                // Assigning null only clears the cached field here; the next get builds a new
                // wrapper for the same child name.
                if ((value == null))
                {
                    this.TypeField = null;
                }
                else
                {
                    if ((this.TypeField == null))
                    {
                        // First assignment: Initialize builds the wrapper and fills it from value
                        // in one step.
                        this.TypeField = Microsoft.Xml.Schema.Linq.XTypedList<ParamType>.Initialize(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Type", "http://butler.com/ETSDom.xsd"));
                    }
                    else
                    {
                        // Later assignments keep the existing wrapper and let SetList replace its
                        // contents with value.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<ParamType>(TypeField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy-list pattern as Type, for DependentParameters children. Each entry in turn
        /// holds nested UIParameterType elements.
        /// </summary>
        public System.Collections.Generic.IList<DependentParametersType> DependentParameters
        {
            get
            {
                if ((this.DependentParametersField == null))
                {
                    this.DependentParametersField = new Microsoft.Xml.Schema.Linq.XTypedList<DependentParametersType>(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("DependentParameters", "http://butler.com/ETSDom.xsd"));
                }
                return this.DependentParametersField;
            }
            set
            {
                if ((value == null))
                {
                    this.DependentParametersField = null;
                }
                else
                {
                    if ((this.DependentParametersField == null))
                    {
                        this.DependentParametersField = Microsoft.Xml.Schema.Linq.XTypedList<DependentParametersType>.Initialize(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("DependentParameters", "http://butler.com/ETSDom.xsd"));
                    }
                    else
                    {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<DependentParametersType>(DependentParametersField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy-list pattern again, for the DependentCommunicationObjects children.
        /// </summary>
        public System.Collections.Generic.IList<DependentCommunicationObjectsType> DependentCommunicationObjects
        {
            get
            {
                if ((this.DependentCommunicationObjectsField == null))
                {
                    this.DependentCommunicationObjectsField = new Microsoft.Xml.Schema.Linq.XTypedList<DependentCommunicationObjectsType>(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("DependentCommunicationObjects", "http://butler.com/ETSDom.xsd"));
                }
                return this.DependentCommunicationObjectsField;
            }
            set
            {
                if ((value == null))
                {
                    this.DependentCommunicationObjectsField = null;
                }
                else
                {
                    if ((this.DependentCommunicationObjectsField == null))
                    {
                        this.DependentCommunicationObjectsField = Microsoft.Xml.Schema.Linq.XTypedList<DependentCommunicationObjectsType>.Initialize(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("DependentCommunicationObjects", "http://butler.com/ETSDom.xsd"));
                    }
                    else
                    {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<DependentCommunicationObjectsType>(DependentCommunicationObjectsField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Required attribute whose name has no namespace, unlike the child elements, which carry
        /// the schema namespace. Using a qualified name here would not find the attribute.
        /// </summary>
        public string key
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("key", ""));
                if ((xa == null))
                {
                    // A required attribute that is absent makes the getter throw instead of
                    // returning null. Callers working with partly built elements must set the
                    // attribute first or catch LinqToXsdException.
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                // Converts the attribute text through the built-in xs:string datatype.
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Writes through SetAttribute with the same xs:string datatype the getter uses to
                // read.
                this.SetAttribute(System.Xml.Linq.XName.Get("key", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string name
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("name", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("name", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string function
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("function", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("function", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string desc
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("desc", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("desc", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string text
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("text", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("text", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key; a missing attribute
        /// throws on get like the others.
        /// </summary>
        public string defaultvalue
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("defaultvalue", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("defaultvalue", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string parentparametervalue
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("parentparametervalue", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("parentparametervalue", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required attribute parsed as xs:long, so the text 3 reads as 3L. Text that is not a
        /// valid long raises an exception during parsing instead of yielding a default.
        /// </summary>
        public long displayorder
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("displayorder", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<long>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Long).Datatype);
            }
            set
            {
                // The long is turned back into attribute text through the xs:long datatype.
                this.SetAttribute(System.Xml.Linq.XName.Get("displayorder", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Long).Datatype);
            }
        }

        /// <summary>
        /// Required xs:boolean attribute, so the text true or 1 reads as true, and false or 0 reads
        /// as false.
        /// </summary>
        public bool ispageparam
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("ispageparam", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("ispageparam", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Required xs:boolean attribute, parsed and written the same way as ispageparam.
        /// </summary>
        public bool isdownloadparam
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("isdownloadparam", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("isdownloadparam", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string highaccess
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("highaccess", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("highaccess", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Required string attribute, read and written the same way as key.
        /// </summary>
        public string lowaccess
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("lowaccess", ""));
                if ((xa == null))
                {
                    throw new Microsoft.Xml.Schema.Linq.LinqToXsdException("Missing required Attribute");
                }
                return Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("lowaccess", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// The only optional attribute on this type. When it is absent the getter returns a
        /// Nullable&lt;bool&gt; with no value instead of throwing, so callers must test HasValue.
        /// </summary>
        public System.Nullable<bool> visible
        {
            get
            {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("visible", ""));
                if ((xa == null))
                {
                    return new System.Nullable<bool>();
                }
                // A value that is present goes through the same xs:boolean parsing as ispageparam.
                return new System.Nullable<bool>(Microsoft.Xml.Schema.Linq.XTypedServices.ParseValue<bool>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            set
            {
                this.SetAttribute(System.Xml.Linq.XName.Get("visible", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Lets the runtime find which class wraps a named child, so items in the typed lists come
        /// back as ParamType, DependentParametersType or DependentCommunicationObjectsType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified schema type name of this class, reported to the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("UIParameterType", "http://butler.com/ETSDom.xsd");
            }
        }

        /// <summary>
        /// Reports Fragment as the schema origin of this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Returns the same shared type manager that the conversion operator and the list
        /// properties pass in.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Copies through CloneXTypedElement with UIParameterType as the type argument. The
        /// declared return type is XTypedElement, so callers cast the result to use the typed
        /// properties.
        /// </summary>
        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone()
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<UIParameterType>(this);
        }

        /// <summary>
        /// Registers the three child names with their wrapper classes. Dictionary.Add throws on a
        /// duplicate key, so this must run only once, as it does from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://butler.com/ETSDom.xsd"), typeof(ParamType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DependentParameters", "http://butler.com/ETSDom.xsd"), typeof(DependentParametersType));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DependentCommunicationObjects", "http://butler.com/ETSDom.xsd"), typeof(DependentCommunicationObjectsType));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Container element whose only modeled children are DependentParameter elements, each wrapped
    /// as UIParameterType. It closes the loop that lets a parameter carry nested parameters.
    /// </summary>
    public class DependentParametersType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<UIParameterType> DependentParameterField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Converts an untyped XElement to this container type through the shared type manager.
        /// </summary>
        public static explicit operator DependentParametersType(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<DependentParametersType>(xe, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)));
        }

        static DependentParametersType()
        {
            // Created before BuildElementDictionary fills it, for the same reason as in
            // UIParameterType.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Single-entry sequence: DependentParameter is the only child modeled for this type.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DependentParameter", "http://butler.com/ETSDom.xsd"))});
        }

        public DependentParametersType()
        {
        }

        /// <summary>
        /// Items are UIParameterType, so each can carry its own DependentParameters. The nesting
        /// depth is bounded only by the XML itself.
        /// </summary>
        public System.Collections.Generic.IList<UIParameterType> DependentParameter
        {
            get
            {
                if ((this.DependentParameterField == null))
                {
                    // Bound to the DependentParameter child name; the parent element in
                    // UIParameterType is named DependentParameters, in the plural.
                    this.DependentParameterField = new Microsoft.Xml.Schema.Linq.XTypedList<UIParameterType>(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("DependentParameter", "http://butler.com/ETSDom.xsd"));
                }
                return this.DependentParameterField;
            }
            set
            {
                if ((value == null))
                {
                    // Clears only the cached wrapper; the next get rebuilds it for the same child
                    // name.
                    this.DependentParameterField = null;
                }
                else
                {
                    if ((this.DependentParameterField == null))
                    {
                        // First assignment builds the wrapper from value; later ones go through
                        // SetList on the existing wrapper.
                        this.DependentParameterField = Microsoft.Xml.Schema.Linq.XTypedList<UIParameterType>.Initialize(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("DependentParameter", "http://butler.com/ETSDom.xsd"));
                    }
                    else
                    {
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<UIParameterType>(DependentParameterField, value);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema type name reported to the runtime for this container.
                return System.Xml.Linq.XName.Get("DependentParametersType", "http://butler.com/ETSDom.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone()
        {
            // Typed copy of this container; the result must be cast back from XTypedElement.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DependentParametersType>(this);
        }

        private static void BuildElementDictionary()
        {
            // The singular child name must stay identical to the name used in the content model
            // and in the list property, or children would not map to UIParameterType.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DependentParameter", "http://butler.com/ETSDom.xsd"), typeof(UIParameterType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Container for CommunicationObject children, wrapped as CommunicationObjectType, with the
    /// same layout as DependentParametersType.
    /// </summary>
    public class DependentCommunicationObjectsType : Microsoft.Xml.Schema.Linq.XTypedElement, Microsoft.Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType> CommunicationObjectField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Microsoft.Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Converts an untyped XElement to this container type through the shared type manager.
        /// </summary>
        public static explicit operator DependentCommunicationObjectsType(System.Xml.Linq.XElement xe)
        {
            return Microsoft.Xml.Schema.Linq.XTypedServices.ToXTypedElement<DependentCommunicationObjectsType>(xe, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)));
        }

        static DependentCommunicationObjectsType()
        {
            // Must be created before BuildElementDictionary adds to it, as in the other two
            // classes.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Single-entry sequence: CommunicationObject is the only child modeled for this type.
            contentModel = new Microsoft.Xml.Schema.Linq.SequenceContentModelEntity(new Microsoft.Xml.Schema.Linq.ContentModelEntity[] {
                        new Microsoft.Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"))});
        }

        public DependentCommunicationObjectsType()
        {
        }

        /// <summary>
        /// Live list of CommunicationObject children. The getter never returns null; assigning null
        /// only drops the cached wrapper.
        /// </summary>
        public System.Collections.Generic.IList<CommunicationObjectType> CommunicationObject
        {
            get
            {
                if ((this.CommunicationObjectField == null))
                {
                    this.CommunicationObjectField = new Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"));
                }
                return this.CommunicationObjectField;
            }
            set
            {
                if ((value == null))
                {
                    this.CommunicationObjectField = null;
                }
                else
                {
                    if ((this.CommunicationObjectField == null))
                    {
                        // First assignment: Initialize builds the wrapper from value.
                        this.CommunicationObjectField = Microsoft.Xml.Schema.Linq.XTypedList<CommunicationObjectType>.Initialize(this, ((Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager)(LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"));
                    }
                    else
                    {
                        // Later assignments replace the wrapper's contents through SetList.
                        Microsoft.Xml.Schema.Linq.XTypedServices.SetList<CommunicationObjectType>(CommunicationObjectField, value);
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Microsoft.Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Microsoft.Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema type name reported to the runtime for this container.
                return System.Xml.Linq.XName.Get("DependentCommunicationObjectsType", "http://butler.com/ETSDom.xsd");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.SchemaOrigin Microsoft.Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Microsoft.Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Microsoft.Xml.Schema.Linq.ILinqToXsdTypeManager Microsoft.Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override Microsoft.Xml.Schema.Linq.XTypedElement Clone()
        {
            // Typed copy of this container; the result must be cast back from XTypedElement.
            return Microsoft.Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DependentCommunicationObjectsType>(this);
        }

        private static void BuildElementDictionary()
        {
            // The only registration for this type; the child name must match the content model and
            // the list property.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CommunicationObject", "http://butler.com/ETSDom.xsd"), typeof(CommunicationObjectType));
        }

        Microsoft.Xml.Schema.Linq.ContentModelEntity Microsoft.Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the shared single-entry sequence built in the static constructor.
            return contentModel;
        }
    }
}
