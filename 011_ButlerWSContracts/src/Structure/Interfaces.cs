using System.Collections.Generic;
using System.ServiceModel;
using Butler.WSContracts.Structure;
using Butler.WSContracts.TypeInfo;

namespace Butler.WSContracts.Structure
{
    /// <summary>
    /// Building is the root object
    /// </summary>
    public enum BuildingPartType
    {
        Root,
        Building,
        Function,
        BuildingPart,
        Cabinet,
        Room,
        Project,
    }

    /// <summary>
    /// This enum describes the different devices.
    /// </summary>
    public enum DeviceType
    {
        Sensor,
        Lamp,
        Dimmer,
        Shutter,
        Heater,
        Actor
    }

    /// <summary>
    /// A device connected to a concrete module.
    /// </summary>
    public interface IRealDevice
    {
        WSIdentifier ModulID { get; }
        List<WSDeviceParameter> DeviceParameters { get; }
        DeviceType DeviceType { get; }
    }
}
