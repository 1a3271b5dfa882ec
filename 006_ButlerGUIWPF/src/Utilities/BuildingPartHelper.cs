/*
 * Adds devices into the building structure. A KNX device template dropped or pasted on a building
 * part becomes that many new devices of the part, without a line; on a line of a building part
 * they also join the line, each with the lowest free device address (1-255). Any other target or
 * item, or a full line, adds nothing and is reported: DeviceErrorMessage for the device selector,
 * and StatusChanged with an error for the logic view's balloon.
 */
using System;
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
        private static Device CreateDevice(Device template)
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
            // The parameters share the template's descriptions and start at their default values.
            foreach (DeviceParameter parameter in template.DeviceParameters.Values)
            {
                device.DeviceParameters.Add(parameter.Key, new DeviceParameter(device)
                {
                    Key = parameter.Key,
                    Name = parameter.Name,
                    Description = parameter.Description,
                    Parameter = parameter.Parameter,
                    Value = parameter.DefaultValue,
                    Visible = parameter.Visible,
                });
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
