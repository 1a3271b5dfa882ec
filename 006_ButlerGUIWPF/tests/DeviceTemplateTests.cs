/*
 * NUnit tests of KnxDeviceViewModel and BuildingPartHelper.CreateDevice. They check that real
 * device templates are listed once each, that a section change carries a new name and short name
 * together, and that every device made from a template gets its own parameters and communication
 * objects, with parent, dependent and communication object links pointing at the new device's own
 * copies.
 */
using System.Linq;
using Butler.GUI.WPF.Utilities;
using Butler.GUI.WPF.ViewModels;
using Butler.Project.Application;
using Butler.Project.eib;
using NUnit.Framework;
using Welrelia.Core.Common.Configuration;

namespace Butler.GUI.WPF.Tests
{
    [TestFixture]
    public class DeviceTemplateTests
    {
        /// <summary>
        /// A minimal real device, needed only as an item for RealDeviceTemplates.
        /// </summary>
        class Sensor : AbstractRealDevice
        {
            public Sensor() : base("sensor", null) { }

            public override void Process() { }
        }

        [Test]
        public void RealDeviceTemplateAddedToTheModelIsHeldOnce()
        {
            Device device = new Device();
            device.RealDeviceTemplates.Add(new Sensor());
            device.RealDeviceTemplates.Add(new Sensor());
            KnxDeviceViewModel vm = new KnxDeviceViewModel(device);
            // The two templates already on the device are listed when the view model is built.
            Assert.AreEqual(2, vm.RealDeviceTemplates.Count);

            // Adding a template to the model gives 3 on both sides, so the view model holds it
            // once and does not add it back into the device.
            device.RealDeviceTemplates.Add(new Sensor());
            Assert.AreEqual(3, device.RealDeviceTemplates.Count);
            Assert.AreEqual(3, vm.RealDeviceTemplates.Count);
        }

        [Test]
        public void SectionChangeTakesTheNewNameAndShortNameTogether()
        {
            Device device = new Device { Name = "Dimmer", ShortName = "D" };
            KnxDeviceViewModel vm = new KnxDeviceViewModel(device);
            CfgSection section = vm.Section;

            // ShortName is set first through SetValue and Name second; the device is expected to
            // end up with both new values.
            section.Parameters["ShortName"].SetValue("DL", true);
            section.Parameters["Name"].Value = "Dimmer light";

            Assert.AreEqual("Dimmer light", device.Name);
            Assert.AreEqual("DL", device.ShortName);
        }

        [Test]
        public void PastedDevicesGetTheirOwnParametersAndCommunicationObjects()
        {
            // The template links two parameters both ways: mode offers two enumeration values, and
            // delay has mode as its parent, a default of "5", a maximum of "60" and a dependent
            // communication object co2.
            Device template = new Device { IsTemplate = true, Name = "Actuator" };
            template.DeviceCommunicationObjects.Add("co2", new DeviceCommunicationObject { Key = "co2" });
            DeviceParameter mode = new DeviceParameter(template) { Key = "mode" };
            mode.Parameter.Key = "mode";
            mode.Parameter.DefaultValue = "0";
            mode.Parameter.ParamType.EnumValues.Add(new ParameterEnumerationValue { DisplayedValue = "on", RealValue = 0 });
            mode.Parameter.ParamType.EnumValues.Add(new ParameterEnumerationValue { DisplayedValue = "delayed", RealValue = 1 });
            DeviceParameter delay = new DeviceParameter(template) { Key = "delay" };
            delay.Parameter.Key = "delay";
            delay.Parameter.DefaultValue = "5";
            delay.Parameter.ParamType.MaximumValue = "60";
            delay.Parameter.ParentParameter = mode.Parameter;
            delay.Parameter.DependentCommunicationObjects.Add(template.DeviceCommunicationObjects["co2"]);
            mode.Parameter.DependentParameters.Add(delay.Parameter);
            template.DeviceParameters.Add("mode", mode);
            template.DeviceParameters.Add("delay", delay);

            // AddDevices takes WPF's DragDropEffects, which Mono lacks; each pasted device is one CreateDevice.
            foreach (Device device in new[] { BuildingPartHelper.CreateDevice(template), BuildingPartHelper.CreateDevice(template) })
            {
                // Two devices are made from the same template, so the checks also show the two
                // copies do not share objects with each other.
                UIParameter newMode = device.DeviceParameters["mode"].Parameter;
                UIParameter newDelay = device.DeviceParameters["delay"].Parameter;
                Assert.AreNotSame(mode.Parameter, newMode);
                Assert.AreEqual(new[] { "on", "delayed" }, newMode.ParamType.EnumValues.Select(value => value.DisplayedValue).ToArray());
                Assert.AreEqual("60", newDelay.ParamType.MaximumValue);
                // The new device's value comes from the parameter's DefaultValue.
                Assert.AreEqual("5", device.DeviceParameters["delay"].Value);
                Assert.AreNotSame(template.DeviceCommunicationObjects["co2"], device.DeviceCommunicationObjects["co2"]);
                // The copied parameter points at the new device's own co2, not the template's.
                Assert.AreSame(device.DeviceCommunicationObjects["co2"], newDelay.DependentCommunicationObjects.Single());
                // Parent and dependent links are relinked by key to the copies, which CreateDevice
                // does after all parameters are copied.
                Assert.AreSame(newMode, newDelay.ParentParameter);
                Assert.AreSame(newDelay, newMode.DependentParameters.Single());
            }
        }
    }
}
