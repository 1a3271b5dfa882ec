/*
 * Keeps one shared registry that maps namespace-qualified XML schema names to the generated .NET
 * classes for several schemas and two project-file versions, and exposes it through the
 * ILinqToXsdTypeManager interface from Microsoft.Xml.Schema.Linq. The static constructor fills
 * three static dictionaries once, before any member is used. They map schema type names to
 * classes, global element names to classes, and a root element class to the class of its content
 * type. A lazily created XmlSchemaSet is shared as well, and AddSchemas copies whatever that field
 * currently holds into a caller's set. Every instance, the singleton included, reads and writes
 * the same static state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using Microsoft.Xml.Schema.Linq;
namespace Butler.Channels.Xml {
    /// <summary>
    /// All four interface members are implemented explicitly, so Schemas and the three dictionaries
    /// can be reached only through an ILinqToXsdTypeManager reference, such as Instance cast to the
    /// interface. The class's own surface is Instance, GetRootType and the protected internal
    /// AddSchemas.
    /// </summary>
    public class LinqToXsdTypeManager : ILinqToXsdTypeManager {
        /// <summary>
        /// Keys are schema type names qualified by namespace. The same local name in different
        /// namespaces, such as TypeType under both project-file versions, gives distinct keys,
        /// because XName equality compares namespace and local name together.
        /// </summary>
        private static Dictionary<XName, System.Type> typeDictionary;
        /// <summary>
        /// Keys are qualified names of global elements. Looking up a document root's XName yields
        /// the generated class for that element, and the namespace part alone tells the V1 BLD
        /// entry from the V2 one.
        /// </summary>
        private static Dictionary<XName, System.Type> elementDictionary;
        /// <summary>
        /// Maps a root element class to the class of its content type. BuildWrapperDictionary fills
        /// it with a single pair.
        /// </summary>
        private static Dictionary<System.Type, System.Type> wrapperDictionary;
        /// <summary>
        /// Stays null until the Schemas getter or setter runs; the static constructor leaves it
        /// unset.
        /// </summary>
        private static XmlSchemaSet schemaSet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static LinqToXsdTypeManager typeManagerSingleton;
        /// <summary>
        /// Runs once, before the first use of any static member or the first instance, so callers
        /// never see empty dictionaries. The dictionaries must be allocated before the Build
        /// methods run, because each of those calls Add on them. Dictionary.Add throws on a
        /// repeated key, so an entry whose name and namespace both match an earlier one would make
        /// this constructor throw. Every later use of the type would then fail with
        /// TypeInitializationException.
        /// </summary>
        static LinqToXsdTypeManager() {
            typeDictionary = new Dictionary<XName, System.Type>();
            elementDictionary = new Dictionary<XName, System.Type>();
            wrapperDictionary = new Dictionary<System.Type, System.Type>();
            typeManagerSingleton = new LinqToXsdTypeManager();
            BuildTypeDictionary();
            BuildElementDictionary();
            BuildWrapperDictionary();
        }
        /// <summary>
        /// Backed by the same static field that AddSchemas reads, so whatever this accessor stores
        /// is what AddSchemas copies.
        /// </summary>
        XmlSchemaSet ILinqToXsdTypeManager.Schemas {
            // Creates an empty set on first read. CompareExchange stores the new set only while
            // the field is still null. If two threads race, one set is kept and the other thread's
            // set is dropped, and both threads then return the stored field. Nothing is added to
            // the set here, so it stays empty until a caller adds schemas to it or assigns another
            // set.
            get {
                if ((schemaSet == null)) {
                    XmlSchemaSet value = new XmlSchemaSet();
                    System.Threading.Interlocked.CompareExchange<XmlSchemaSet>(ref schemaSet, value, null);
                }
                return schemaSet;
            }
            // Replaces the shared set unconditionally for every user of the manager. Assigning
            // null makes the next read create a fresh, empty set.
            set {
                schemaSet = value;
            }
        }
        /// <summary>
        /// Returns the static dictionary itself rather than a copy. Any entry a caller adds or
        /// removes through it is seen by every other caller and by all instances.
        /// </summary>
        Dictionary<XName, System.Type> ILinqToXsdTypeManager.GlobalTypeDictionary {
            get {
                return typeDictionary;
            }
        }
        /// <summary>
        /// Follows the same rule as GlobalTypeDictionary: the live static dictionary is returned,
        /// holding global element names rather than type names.
        /// </summary>
        Dictionary<XName, System.Type> ILinqToXsdTypeManager.GlobalElementDictionary {
            get {
                return elementDictionary;
            }
        }
        /// <summary>
        /// Exposes wrapperDictionary under the interface's name for a root-to-content-type mapping;
        /// this too is the live object, not a copy.
        /// </summary>
        Dictionary<System.Type, System.Type> ILinqToXsdTypeManager.RootContentTypeMapping {
            get {
                return wrapperDictionary;
            }
        }
        /// <summary>
        /// The way in for code that needs the manager as an ILinqToXsdTypeManager, since the
        /// dictionaries and Schemas are visible only through that interface.
        /// </summary>
        public static LinqToXsdTypeManager Instance {
            get {
                return typeManagerSingleton;
            }
        }
        /// <summary>
        /// Registers each schema type name with its generated class, grouped by target namespace.
        /// The order of the lines has no effect on lookups; it only decides at which line a
        /// repeated key would throw. A new generated type needs one line with the exact local name
        /// from the schema, its namespace, and its class.
        /// </summary>
        private static void BuildTypeDictionary() {
            // This block holds the project-file version 1 types, all under the version 1 namespace
            // and mapped to classes in Butler.ProjectFile.V1.Xml.
            typeDictionary.Add(XName.Get("TypeType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.TypeType));
            typeDictionary.Add(XName.Get("ButlerObjectType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ButlerObjectType));
            typeDictionary.Add(XName.Get("GroupAddressType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GroupAddressType));
            typeDictionary.Add(XName.Get("MiddleGroupType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.MiddleGroupType));
            typeDictionary.Add(XName.Get("MainGroupType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.MainGroupType));
            typeDictionary.Add(XName.Get("MainGroupsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.MainGroupsType));
            typeDictionary.Add(XName.Get("DataBufferType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.DataBufferType));
            typeDictionary.Add(XName.Get("LanguageType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.LanguageType));
            typeDictionary.Add(XName.Get("NameType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.NameType));
            typeDictionary.Add(XName.Get("HelpType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.HelpType));
            typeDictionary.Add(XName.Get("RefKNXDeviceType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RefKNXDeviceType));
            typeDictionary.Add(XName.Get("KNXDevicesType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.KNXDevicesType));
            typeDictionary.Add(XName.Get("LogicDevicesType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.LogicDevicesType));
            typeDictionary.Add(XName.Get("BuildingPartType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.BuildingPartType));
            typeDictionary.Add(XName.Get("DataBuffersType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.DataBuffersType));
            typeDictionary.Add(XName.Get("WSTypeType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.WSTypeType));
            typeDictionary.Add(XName.Get("PortType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.PortType));
            typeDictionary.Add(XName.Get("ParamType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ParamType));
            typeDictionary.Add(XName.Get("DeviceType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.DeviceType));
            typeDictionary.Add(XName.Get("GUIType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GUIType));
            typeDictionary.Add(XName.Get("RefPortType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RefPortType));
            typeDictionary.Add(XName.Get("AssociatedDCOsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.AssociatedDCOsType));
            typeDictionary.Add(XName.Get("GroupAddressGUIType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GroupAddressGUIType));
            typeDictionary.Add(XName.Get("GroupAddressGUIsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GroupAddressGUIsType));
            typeDictionary.Add(XName.Get("RefGroupAddressGUIType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RefGroupAddressGUIType));
            typeDictionary.Add(XName.Get("RefGroupAddressGUIsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RefGroupAddressGUIsType));
            typeDictionary.Add(XName.Get("RealDeviceGUIType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RealDeviceGUIType));
            typeDictionary.Add(XName.Get("RealDeviceGUIsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RealDeviceGUIsType));
            typeDictionary.Add(XName.Get("ProcessorType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorType));
            typeDictionary.Add(XName.Get("ProcessorGUIType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorGUIType));
            typeDictionary.Add(XName.Get("ProcessorGUIsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ProcessorGUIsType));
            typeDictionary.Add(XName.Get("KNXPortType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.KNXPortType));
            typeDictionary.Add(XName.Get("KNXPortsType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.KNXPortsType));
            typeDictionary.Add(XName.Get("CommunicationType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.CommunicationType));
            typeDictionary.Add(XName.Get("RedundancyType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RedundancyType));
            typeDictionary.Add(XName.Get("GroupAddressGenerationType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.GroupAddressGenerationType));
            typeDictionary.Add(XName.Get("PropertiesType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.PropertiesType));
            typeDictionary.Add(XName.Get("LineType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.LineType));
            typeDictionary.Add(XName.Get("AreaType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.AreaType));
            typeDictionary.Add(XName.Get("AreasType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.AreasType));
            typeDictionary.Add(XName.Get("ApplicationProgramType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ApplicationProgramType));
            typeDictionary.Add(XName.Get("RefGroupAddressType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.RefGroupAddressType));
            typeDictionary.Add(XName.Get("CommunicationObjectType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.CommunicationObjectType));
            typeDictionary.Add(XName.Get("ETSDeviceType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ETSDeviceType));
            typeDictionary.Add(XName.Get("ETSDeviceTemplateType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ETSDeviceTemplateType));
            typeDictionary.Add(XName.Get("DeviceTemplatesType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.DeviceTemplatesType));
            typeDictionary.Add(XName.Get("ParameterType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ParameterType));
            typeDictionary.Add(XName.Get("ETSDevicesType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.ETSDevicesType));
            typeDictionary.Add(XName.Get("EIBType", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.EIBType));
            // The version 2 block repeats most version 1 local names under its own namespace,
            // which is why these keys do not collide. ExtendedGroupAddressType,
            // GroupAddressesType, ChannelGUIType, LinkType and RefCommunicationObjectType appear
            // only in this block.
            typeDictionary.Add(XName.Get("TypeType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.TypeType));
            typeDictionary.Add(XName.Get("ButlerObjectType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ButlerObjectType));
            typeDictionary.Add(XName.Get("ExtendedGroupAddressType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ExtendedGroupAddressType));
            typeDictionary.Add(XName.Get("GroupAddressType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.GroupAddressType));
            typeDictionary.Add(XName.Get("GroupAddressesType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.GroupAddressesType));
            typeDictionary.Add(XName.Get("MiddleGroupType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.MiddleGroupType));
            typeDictionary.Add(XName.Get("MainGroupType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.MainGroupType));
            typeDictionary.Add(XName.Get("MainGroupsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.MainGroupsType));
            typeDictionary.Add(XName.Get("DataBufferType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.DataBufferType));
            typeDictionary.Add(XName.Get("LanguageType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.LanguageType));
            typeDictionary.Add(XName.Get("NameType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.NameType));
            typeDictionary.Add(XName.Get("HelpType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.HelpType));
            typeDictionary.Add(XName.Get("RefKNXDeviceType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RefKNXDeviceType));
            typeDictionary.Add(XName.Get("KNXDevicesType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.KNXDevicesType));
            typeDictionary.Add(XName.Get("LogicDevicesType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.LogicDevicesType));
            typeDictionary.Add(XName.Get("BuildingPartType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.BuildingPartType));
            typeDictionary.Add(XName.Get("DataBuffersType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.DataBuffersType));
            typeDictionary.Add(XName.Get("WSTypeType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.WSTypeType));
            typeDictionary.Add(XName.Get("PortType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.PortType));
            typeDictionary.Add(XName.Get("ParamType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ParamType));
            typeDictionary.Add(XName.Get("ChannelGUIType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ChannelGUIType));
            typeDictionary.Add(XName.Get("GUIType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.GUIType));
            typeDictionary.Add(XName.Get("RefPortType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RefPortType));
            typeDictionary.Add(XName.Get("AssociatedDCOsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.AssociatedDCOsType));
            typeDictionary.Add(XName.Get("GroupAddressGUIType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.GroupAddressGUIType));
            typeDictionary.Add(XName.Get("GroupAddressGUIsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.GroupAddressGUIsType));
            typeDictionary.Add(XName.Get("RefGroupAddressGUIType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RefGroupAddressGUIType));
            typeDictionary.Add(XName.Get("RefGroupAddressGUIsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RefGroupAddressGUIsType));
            typeDictionary.Add(XName.Get("RealDeviceGUIType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RealDeviceGUIType));
            typeDictionary.Add(XName.Get("RealDeviceGUIsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RealDeviceGUIsType));
            typeDictionary.Add(XName.Get("ProcessorType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ProcessorType));
            typeDictionary.Add(XName.Get("ProcessorGUIType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ProcessorGUIType));
            typeDictionary.Add(XName.Get("ProcessorGUIsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ProcessorGUIsType));
            typeDictionary.Add(XName.Get("KNXPortType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.KNXPortType));
            typeDictionary.Add(XName.Get("KNXPortsType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.KNXPortsType));
            typeDictionary.Add(XName.Get("CommunicationType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.CommunicationType));
            typeDictionary.Add(XName.Get("RedundancyType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RedundancyType));
            typeDictionary.Add(XName.Get("GroupAddressGenerationType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.GroupAddressGenerationType));
            typeDictionary.Add(XName.Get("PropertiesType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.PropertiesType));
            typeDictionary.Add(XName.Get("LineType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.LineType));
            typeDictionary.Add(XName.Get("AreaType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.AreaType));
            typeDictionary.Add(XName.Get("AreasType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.AreasType));
            typeDictionary.Add(XName.Get("ApplicationProgramType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ApplicationProgramType));
            typeDictionary.Add(XName.Get("RefGroupAddressType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RefGroupAddressType));
            typeDictionary.Add(XName.Get("LinkType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.LinkType));
            typeDictionary.Add(XName.Get("CommunicationObjectType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.CommunicationObjectType));
            typeDictionary.Add(XName.Get("RefCommunicationObjectType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.RefCommunicationObjectType));
            typeDictionary.Add(XName.Get("ETSDeviceType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ETSDeviceType));
            typeDictionary.Add(XName.Get("ETSDeviceTemplateType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ETSDeviceTemplateType));
            typeDictionary.Add(XName.Get("DeviceTemplatesType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.DeviceTemplatesType));
            typeDictionary.Add(XName.Get("ParameterType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ParameterType));
            typeDictionary.Add(XName.Get("ETSDevicesType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.ETSDevicesType));
            typeDictionary.Add(XName.Get("EIBType", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.EIBType));
            // From here on, keys use the namespaces of the channel, config, device category,
            // manufacturer, channel evaluation, real device template and device description
            // schemas. Each maps into the matching Butler.Channels.Xml sub-namespace.
            typeDictionary.Add(XName.Get("LanguageType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.LanguageType));
            typeDictionary.Add(XName.Get("HumanType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.HumanType));
            typeDictionary.Add(XName.Get("HelpType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.HelpType));
            typeDictionary.Add(XName.Get("DataPointType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.DataPointType));
            typeDictionary.Add(XName.Get("FunctionalBlockType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.FunctionalBlockType));
            typeDictionary.Add(XName.Get("FunctionalBlocksType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.FunctionalBlocksType));
            typeDictionary.Add(XName.Get("FBType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.FBType));
            typeDictionary.Add(XName.Get("FBTypes", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.FBTypes));
            typeDictionary.Add(XName.Get("ChannelType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.ChannelType));
            typeDictionary.Add(XName.Get("ChannelsType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.ChannelsType));
            typeDictionary.Add(XName.Get("ConnectionCodeType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.ConnectionCodeType));
            typeDictionary.Add(XName.Get("ConnectionCodesType", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.ConnectionCodesType));
            // The Config ParameterType key shares its local name with the ParameterType entries of
            // both project-file versions. A lookup by local name alone would therefore be
            // ambiguous, so callers must build the full XName.
            typeDictionary.Add(XName.Get("ServiceType", "http://butler.com/Config.xsd"), typeof(Butler.Channels.Xml.Config.ServiceType));
            typeDictionary.Add(XName.Get("ServicesType", "http://butler.com/Config.xsd"), typeof(Butler.Channels.Xml.Config.ServicesType));
            typeDictionary.Add(XName.Get("ParameterType", "http://butler.com/Config.xsd"), typeof(Butler.Channels.Xml.Config.ParameterType));
            typeDictionary.Add(XName.Get("ProviderType", "http://butler.com/Config.xsd"), typeof(Butler.Channels.Xml.Config.ProviderType));
            typeDictionary.Add(XName.Get("ProvidersType", "http://butler.com/Config.xsd"), typeof(Butler.Channels.Xml.Config.ProvidersType));
            // Here the key's local name differs from the class name: looking up SubCategoryType
            // returns SubCategoryTypeType. A search for the class name will not find this key
            // text.
            typeDictionary.Add(XName.Get("SubCategoryType", "http://butler.com/DeviceCategory.xsd"), typeof(Butler.Channels.Xml.DeviceCategory.SubCategoryTypeType));
            typeDictionary.Add(XName.Get("SubCategoriesType", "http://butler.com/DeviceCategory.xsd"), typeof(Butler.Channels.Xml.DeviceCategory.SubCategoriesType));
            typeDictionary.Add(XName.Get("CategoryType", "http://butler.com/DeviceCategory.xsd"), typeof(Butler.Channels.Xml.DeviceCategory.CategoryType));
            typeDictionary.Add(XName.Get("ProductCategoriesType", "http://butler.com/DeviceCategory.xsd"), typeof(Butler.Channels.Xml.DeviceCategory.ProductCategoriesType));
            typeDictionary.Add(XName.Get("ManufacturerType", "http://butler.com/DeviceCategory.xsd"), typeof(Butler.Channels.Xml.DeviceCategory.ManufacturerType));
            // CatalogEntryType and ManufacturerType also occur under other namespaces. Each pair
            // still resolves to a different class, because the namespace is part of the key.
            typeDictionary.Add(XName.Get("CatalogEntryType", "http://butler.com/Manufacturer.xsd"), typeof(Butler.Channels.Xml.Manufacturer.CatalogEntryType));
            typeDictionary.Add(XName.Get("DeviceType", "http://butler.com/Manufacturer.xsd"), typeof(Butler.Channels.Xml.Manufacturer.DeviceType));
            typeDictionary.Add(XName.Get("ManufacturerType", "http://butler.com/Manufacturer.xsd"), typeof(Butler.Channels.Xml.Manufacturer.ManufacturerType));
            // CommunicationObjectType is registered under four namespaces here: V1, V2,
            // ChannelEvaluation and ETSDom. Each maps to its own class.
            typeDictionary.Add(XName.Get("CommunicationObjectType", "http://butler.com/ChannelEvaluation.xsd"), typeof(Butler.Channels.Xml.ChannelEvaluation.CommunicationObjectType));
            typeDictionary.Add(XName.Get("ChannelType", "http://butler.com/ChannelEvaluation.xsd"), typeof(Butler.Channels.Xml.ChannelEvaluation.ChannelType));
            typeDictionary.Add(XName.Get("SetupType", "http://butler.com/ChannelEvaluation.xsd"), typeof(Butler.Channels.Xml.ChannelEvaluation.SetupType));
            typeDictionary.Add(XName.Get("ApplicationType", "http://butler.com/ChannelEvaluation.xsd"), typeof(Butler.Channels.Xml.ChannelEvaluation.ApplicationType));
            typeDictionary.Add(XName.Get("LanguageType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.LanguageType));
            typeDictionary.Add(XName.Get("HumanType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.HumanType));
            typeDictionary.Add(XName.Get("PortType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.PortType));
            typeDictionary.Add(XName.Get("PortsType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.PortsType));
            typeDictionary.Add(XName.Get("RefPortType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.RefPortType));
            typeDictionary.Add(XName.Get("FBType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.FBType));
            typeDictionary.Add(XName.Get("PortMappingType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.PortMappingType));
            typeDictionary.Add(XName.Get("EasyChannelType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.EasyChannelType));
            typeDictionary.Add(XName.Get("EasyChannelsType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.EasyChannelsType));
            typeDictionary.Add(XName.Get("ParametersType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.ParametersType));
            typeDictionary.Add(XName.Get("KnxDeviceType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.KnxDeviceType));
            typeDictionary.Add(XName.Get("TemplateType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.TemplateType));
            // RDMType is also the content type recorded for the RDM root class in
            // BuildWrapperDictionary. Renaming or moving that class means updating both
            // dictionaries.
            typeDictionary.Add(XName.Get("RDMType", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.RDMType));
            // This last block belongs to the namespace whose global Device element is registered
            // in BuildElementDictionary. Its ParamType and CommunicationObjectType are again
            // separate from the same-named project-file types.
            typeDictionary.Add(XName.Get("CatalogEntryType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.CatalogEntryType));
            typeDictionary.Add(XName.Get("ParameterEnumValueType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.ParameterEnumValueType));
            typeDictionary.Add(XName.Get("ParamType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.ParamType));
            typeDictionary.Add(XName.Get("UIParameterType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.UIParameterType));
            typeDictionary.Add(XName.Get("DependentParametersType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.DependentParametersType));
            typeDictionary.Add(XName.Get("DependentCommunicationObjectsType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.DependentCommunicationObjectsType));
            typeDictionary.Add(XName.Get("CommunicationObjectType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.CommunicationObjectType));
            typeDictionary.Add(XName.Get("ApplicationProgramType", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.ApplicationProgramType));
        }
        /// <summary>
        /// Registers the global elements, one per namespace across ten distinct namespaces, each
        /// mapped to its generated element class. Lookups must use the element's XName, not the
        /// name of its complex type, which lives in typeDictionary.
        /// </summary>
        private static void BuildElementDictionary() {
            // GetRootType reads this Dummy entry. Removing it, or changing its name or namespace,
            // makes that method's lookup throw KeyNotFoundException.
            elementDictionary.Add(XName.Get("Dummy", "http://butler.com/Common.xsd"), typeof(Dummy));
            // The two BLD keys differ only by namespace, so a document's root namespace selects
            // the V1 or the V2 class.
            elementDictionary.Add(XName.Get("BLD", "http://butler.com/ProjectFileV1.xsd"), typeof(Butler.ProjectFile.V1.Xml.BLD));
            elementDictionary.Add(XName.Get("BLD", "http://butler.com/ProjectFileV2.xsd"), typeof(Butler.ProjectFile.V2.Xml.BLD));
            elementDictionary.Add(XName.Get("ButlerEasySpecification", "http://butler.com/Channels.xsd"), typeof(Butler.Channels.Xml.Channels.ButlerEasySpecification));
            elementDictionary.Add(XName.Get("ServiceLayer", "http://butler.com/Config.xsd"), typeof(Butler.Channels.Xml.Config.ServiceLayer));
            // The two Manufacturers keys likewise differ only by namespace and map to classes in
            // separate sub-namespaces.
            elementDictionary.Add(XName.Get("Manufacturers", "http://butler.com/DeviceCategory.xsd"), typeof(Butler.Channels.Xml.DeviceCategory.Manufacturers));
            elementDictionary.Add(XName.Get("Manufacturers", "http://butler.com/Manufacturer.xsd"), typeof(Butler.Channels.Xml.Manufacturer.Manufacturers));
            elementDictionary.Add(XName.Get("ChannelEvaluation", "http://butler.com/ChannelEvaluation.xsd"), typeof(Butler.Channels.Xml.ChannelEvaluation.ChannelEvaluation));
            elementDictionary.Add(XName.Get("Device", "http://butler.com/ETSDom.xsd"), typeof(Butler.Channels.Xml.ETSDom.Device));
            elementDictionary.Add(XName.Get("RDM", "http://butler.com/RealDeviceTemplate.xsd"), typeof(Butler.Channels.Xml.RealDeviceTemplate.RDM));
        }
        /// <summary>
        /// Holds one pair. A root element class with no entry here simply has no content-type
        /// mapping in this manager.
        /// </summary>
        private static void BuildWrapperDictionary() {
            wrapperDictionary.Add(typeof(Butler.Channels.Xml.RealDeviceTemplate.RDM), typeof(Butler.Channels.Xml.RealDeviceTemplate.RDMType));
        }
        /// <summary>
        /// Copies all schemas from the shared set into the given one, using
        /// XmlSchemaSet.Add(XmlSchemaSet). It reads the field directly instead of going through the
        /// Schemas getter, so it never triggers the lazy creation. If nothing has read or assigned
        /// Schemas yet, null is what gets passed to Add. Being protected internal, it can be called
        /// from this assembly and from subclasses.
        /// </summary>
        protected internal static void AddSchemas(XmlSchemaSet schemas) {
            schemas.Add(schemaSet);
        }
        /// <summary>
        /// Looks up the fixed Dummy key in the element dictionary. The static constructor always
        /// adds that key, so this returns typeof(Dummy). If the key has been removed through
        /// GlobalElementDictionary, the indexer throws KeyNotFoundException instead.
        /// </summary>
        public static System.Type GetRootType() {
            return elementDictionary[XName.Get("Dummy", "http://butler.com/Common.xsd")];
        }
    }
}
