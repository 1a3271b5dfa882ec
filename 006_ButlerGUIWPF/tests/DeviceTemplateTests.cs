using Butler.GUI.WPF.ViewModels;
using Butler.Project.Application;
using Butler.Project.eib;
using NUnit.Framework;

namespace Butler.GUI.WPF.Tests
{
    [TestFixture]
    public class DeviceTemplateTests
    {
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
            Assert.AreEqual(2, vm.RealDeviceTemplates.Count);

            device.RealDeviceTemplates.Add(new Sensor());
            Assert.AreEqual(3, device.RealDeviceTemplates.Count);
            Assert.AreEqual(3, vm.RealDeviceTemplates.Count);
        }
    }
}
