namespace Butler.ProjectFile.V1.Xml
{

    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Linq;
    using System.Diagnostics;

    using Microsoft.Xml.Schema.Linq;
    using Butler.Channels.Xml;
    #endregion

    /// <summary>
    /// type origin: global element declaration
    /// </summary>
    public class BLD : XTypedElement, IXMetaData
    {

        #region Type Casting Methods
        /// <summary>
        /// Compiler generated static cast operator to support strongly typed approach
        /// </summary>
        public static explicit operator BLD(XElement xe)
        {
            return xe.ToXTypedElement<BLD>(LinqToXsdTypeManager.Instance);
        }
        #endregion

        #region Constructor(s)

        /// <summary>
        /// Public constructor to build BLD from scratch
        /// </summary>
        public BLD() : base()
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Strongly typed CLR property to access element Properties of type PropertiesType
        /// </summary>
        public PropertiesType Properties
        {
            get
            {
                XElement e = GetElement(XName.Get("Properties", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (PropertiesType) e;
            }
            set
            {
                SetElement(XName.Get("Properties", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element EIB of type EIBType
        /// </summary>
        public EIBType EIB
        {
            get
            {
                XElement e = GetElement(XName.Get("EIB", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (EIBType) e;
            }
            set
            {
                SetElement(XName.Get("EIB", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element KNXPorts of type KNXPortsType
        /// </summary>
        public KNXPortsType KNXPorts
        {
            get
            {
                XElement e = GetElement(XName.Get("KNXPorts", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (KNXPortsType) e;
            }
            set
            {
                SetElement(XName.Get("KNXPorts", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element ProcessorGUIs of type ProcessorGUIsType
        /// </summary>
        public ProcessorGUIsType ProcessorGUIs
        {
            get
            {
                XElement e = GetElement(XName.Get("ProcessorGUIs", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (ProcessorGUIsType) e;
            }
            set
            {
                SetElement(XName.Get("ProcessorGUIs", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element GroupAddressGUIs of type GroupAddressGUIsType
        /// </summary>
        public GroupAddressGUIsType GroupAddressGUIs
        {
            get
            {
                XElement e = GetElement(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (GroupAddressGUIsType) e;
            }
            set
            {
                SetElement(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element RealDeviceGUIs of type RealDeviceGUIsType
        /// </summary>
        public RealDeviceGUIsType RealDeviceGUIs
        {
            get
            {
                XElement e = GetElement(XName.Get("RealDeviceGUIs", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (RealDeviceGUIsType) e;
            }
            set
            {
                SetElement(XName.Get("RealDeviceGUIs", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element DataBuffers of type DataBuffersType
        /// </summary>
        public DataBuffersType DataBuffers
        {
            get
            {
                XElement e = GetElement(XName.Get("DataBuffers", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (DataBuffersType) e;
            }
            set
            {
                SetElement(XName.Get("DataBuffers", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access element BuildingStructure of type BuildingPartType
        /// </summary>
        public BuildingPartType BuildingStructure
        {
            get
            {
                XElement e = GetElement(XName.Get("BuildingStructure", "http://butler.com/ProjectFileV1.xsd"));
                if (e == null) {
                    throw new LinqToXsdException("Missing required Element");
                }
                return (BuildingPartType) e;
            }
            set
            {
                SetElement(XName.Get("BuildingStructure", "http://butler.com/ProjectFileV1.xsd"), value);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access attribute version of type String
        /// </summary>
        public string version
        {
            get
            {
                XAttribute a = Attribute(XName.Get("version", ""));
                return XTypedServices.ParseValue<string> (a, XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("version", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion

        #region IXMetaData implementation
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type> ();

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("BLD", "http://butler.com/ProjectFileV1.xsd"); }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Saves XML document to a file
        /// File Encoding Used: UTF-8
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Saves XML document to a TextWriter
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Saves XML document to an XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads XML document from a file
        /// </summary>
        public static BLD Load(string xmlFile)
        {
            return XTypedServices.Load<BLD>(xmlFile);
        }

        /// <summary>
        /// Parses XML document from a string
        /// </summary>
        public static BLD Parse(string xml)
        {
            return XTypedServices.Parse<BLD>(xml);
        }

        /// <summary>
        /// To support XTypedElement Clone
        /// </summary>
        public override XTypedElement Clone()
        {
            return this.CloneXTypedElement();
        }
        #endregion

        #region Component Model Methods and properties
        /// <summary> 
        /// static constructor
        /// </summary>
        static BLD() {
            BuildElementDictionary();
        }

        /// <summary>
        /// Builds LocalElementDictionary, keeps a map of globalElementName and its Type Mapping
        /// </summary>
        static void BuildElementDictionary() {
            BLD.localElementDictionary.Add(XName.Get("Properties", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.PropertiesType));
            BLD.localElementDictionary.Add(XName.Get("EIB", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.EIBType));
            BLD.localElementDictionary.Add(XName.Get("KNXPorts", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.KNXPortsType));
            BLD.localElementDictionary.Add(XName.Get("ProcessorGUIs", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorGUIsType));
            BLD.localElementDictionary.Add(XName.Get("GroupAddressGUIs", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GroupAddressGUIsType));
            BLD.localElementDictionary.Add(XName.Get("RealDeviceGUIs", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RealDeviceGUIsType));
            BLD.localElementDictionary.Add(XName.Get("DataBuffers", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.DataBuffersType));
            BLD.localElementDictionary.Add(XName.Get("BuildingStructure", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.BuildingPartType));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }

        #endregion
    }
    /// <summary>
    /// type origin: anonymous simple type
    /// </summary>
    public sealed class portDirection {

        /// <summary>
        /// Private constructor to prevent client side instance creation of this class because it has all static members
        /// </summary>	 
        private portDirection() {
        }

        /// <summary>
        /// Strongly typed CLR property for anonymous simple type portDirection
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        static public SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator (
            XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.NmToken), 
            new RestrictionFacets(
                        RestrictionFlags.Enumeration, 
                        new object [] {
                                "InPort", 
                                "OutPort"}, 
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

    public class TypeType : XTypedElement, IXMetaData {

        #region Type Casting Methods
        /// <summary>
        /// Compiler generated static cast operator to support strongly typed approach
        /// </summary>
        public static explicit operator TypeType(XElement xe)
        {
            return xe.ToXTypedElement<TypeType>(LinqToXsdTypeManager.Instance);
        }
        #endregion

        #region Constructor(s)

        /// <summary>
        /// Public constructor to build TypeType from scratch
        /// </summary>
        public TypeType() : base()
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Strongly typed CLR property to access attribute type of type String
        /// </summary>
        public string type
        {
            get
            {
                XAttribute a = Attribute(XName.Get("type", ""));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string> (a, XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("type", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Strongly typed CLR property to access attribute assembly of type String
        /// </summary>
        public string assembly
        {
            get
            {
                XAttribute a = Attribute(XName.Get("assembly", ""));
                if (a == null) {
                    throw new LinqToXsdException("Missing required Attribute");
                }
                return XTypedServices.ParseValue<string> (a, XmlSchemaType.GetBuiltInSimpleType (XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("assembly", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        #endregion

        #region IXMetaData implementation
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get { return XName.Get("TypeType", "http://butler.com/ProjectFileV1.xsd"); }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get { return LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// To support XTypedElement Clone
        /// </summary>
        public override XTypedElement Clone()
        {
            return this.CloneXTypedElement();
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }

        #endregion
    }
}
