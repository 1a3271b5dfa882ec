/*
 * Adds devices into the building structure. A KNX device template dropped or pasted on a building
 * part becomes that many new devices of the part, without a line; on a line of a building part
 * they also join the line, each with the lowest free device address (1-255). Any other target or
 * item, or a full line, adds nothing and is reported: DeviceErrorMessage for the device selector,
 * and StatusChanged with an error for the logic view's balloon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Butler.Configurator.Events;
using Butler.GUI.WPF.Properties;
using Butler.GUI.WPF.ViewModels;
using Butler.Project.eib;
using Butler.ProjectFile.Structure;

namespace Butler.GUI.WPF.Utilities
{
    public static class BuildingPartHelper
    {
        private const short MAX_DEVICE_ADDRESS = 255;

        /// <summary>
        /// The point passed when devices are not dropped at a place (the paste button).
        /// </summary>
        public static readonly Point DefaultPoint = new Point(0, 0);

        public static event EventHandler DeviceErrorMessage;

        public static event StatusEventHandler StatusChanged;

        /// <summary>
        /// Adds count new devices made from the template dev to the building part or building-part
        /// line given as target. The effects say how the items came (a copy from the selector); the
        /// point is where they were dropped, which the building structure does not keep. With
        /// reportErrors false a failure is not reported. Returns whether the devices were added.
        /// </summary>
        public static bool AddDevices(object target, object dev, DragDropEffects effects, int count, Point point, bool reportErrors)
        {
            Device template = dev as Device;
            BuildingPart buildingPart = null;
            Line line = null;

            if (target is BuildingPartLineViewModel)
            {
                buildingPart = ((BuildingPartLineViewModel)target).BuildingPart;
                line = ((BuildingPartLineViewModel)target).Line;
            }
            else if (target is BuildingPartViewModel)
            {
                buildingPart = ((BuildingPartViewModel)target).BuildingPart;
            }

            if (template == null || buildingPart == null || (effects & DragDropEffects.Copy) == 0)
            {
                return Fail(reportErrors, Resources.Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_NoLineSelected_Header);
            }
            if (line != null && line.Devices.Count + count > MAX_DEVICE_ADDRESS)
            {
                return Fail(reportErrors, Resources.Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_NoLineAvailable_Header);
            }

            for (int i = 0; i < count; i++)
            {
                Device device = CreateDevice(template);
                if (line != null)
                {
                    device.Address = FreeDeviceAddress(line);
                    line.Devices.Add(device);
                }
                buildingPart.KnxDevices.Add(device);
            }
            return true;
        }

        private static short FreeDeviceAddress(Line line)
        {
            short address = 1;
            while (line.Devices.Any(device => device.Address == address)) address++;
            return address;
        }

        /// <summary>
        /// A new device of the template's product, with a key of its own and its own parameter values.
        /// </summary>
        internal static Device CreateDevice(Device template)
        {
            Device device = new Device
            {
                Key = Guid.NewGuid().ToString(),
                Name = template.Name,
                ShortName = template.ShortName,
                Description = template.Description,
                ManufacturerName = template.ManufacturerName,
                ProductFamily = template.ProductFamily,
                ProductType = template.ProductType,
                OrderNumber = template.OrderNumber,
                ProductName = template.ProductName,
            };
            foreach (var medium in template.MediumTypes) device.MediumTypes.Add(medium.Key, medium.Value);
            foreach (DeviceCommunicationObject communicationObject in template.DeviceCommunicationObjects.Values)
            {
                device.DeviceCommunicationObjects.Add(communicationObject.Key, new DeviceCommunicationObject
                {
                    Key = communicationObject.Key,
                    Name = communicationObject.Name,
                    Description = communicationObject.Description,
                    ShortName = communicationObject.ShortName,
                });
            }
            // Each parameter gets a description of its own, depending on the device's own communication
            // objects; parents and dependents are linked by key once all parameters are there.
            var parentKeys = new Dictionary<string, string>();
            var dependentKeys = new Dictionary<string, List<string>>();
            foreach (DeviceParameter parameter in template.DeviceParameters.Values)
            {
                string parentKey;
                List<string> keys;
                parameter.CopyTo(device, out parentKey, out keys);
                parentKeys.Add(parameter.Key, parentKey);
                dependentKeys.Add(parameter.Key, keys);
            }
            List<UIParameter> copies = device.DeviceParameters.Values.Select(parameter => parameter.Parameter).ToList();
            foreach (DeviceParameter parameter in device.DeviceParameters.Values)
            {
                string parentKey = parentKeys[parameter.Key];
                parameter.Parameter.ParentParameter = parentKey == null ? null : copies.FirstOrDefault(copy => copy.Key == parentKey);
                foreach (string key in dependentKeys[parameter.Key])
                {
                    parameter.Parameter.DependentParameters.AddRange(copies.Where(copy => copy.Key == key));
                }
            }
            return device;
        }

        private static bool Fail(bool reportErrors, string statusText)
        {
            if (reportErrors)
            {
                if (DeviceErrorMessage != null) DeviceErrorMessage(null, EventArgs.Empty);
                if (StatusChanged != null)
                {
                    StatusChanged(null, new StatusEventArgs(StatusType.Error, Resources.Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddKnxDevice_Caption, statusText));
                }
            }
            return false;
        }
    }
}
