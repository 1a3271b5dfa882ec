using System.Collections.Generic;
using Butler.Project.eib;
using NUnit.Framework;

namespace Butler.Project.Tests
{
    [TestFixture]
    public class DeviceParameterTests
    {
        [Test]
        public void CopyToCopiesParameterToAnotherDevice()
        {
            var template = new Device { IsTemplate = true };
            var target = new Device();
            var channel = new DeviceCommunicationObject { Key = "co1" };
            target.DeviceCommunicationObjects.Add("co1", channel);

            var source = new DeviceParameter(template) { Key = "p2", Value = "7", Visible = true };
            UIParameter ui = source.Parameter;
            ui.Key = "p2";
            ui.DefaultValue = "3";
            ui.ParentParameter = new UIParameter { Key = "p1" };
            ui.DependentParameters.Add(new UIParameter { Key = "p3" });
            ui.DependentCommunicationObjects.Add(new DeviceCommunicationObject { Key = "co1" });
            ui.ParamType.EnumValues.Add(new ParameterEnumerationValue { DisplayedValue = "fast", RealValue = 2 });

            string parent;
            List<string> dependents;
            source.CopyTo(target, out parent, out dependents);

            DeviceParameter copy = target.DeviceParameters["p2"];
            Assert.AreEqual("3", copy.Value);
            Assert.IsTrue(copy.Visible);
            Assert.AreEqual("fast", copy.Parameter.ParamType.EnumValues[0].DisplayedValue);
            Assert.AreSame(channel, copy.Parameter.DependentCommunicationObjects[0]);
            CollectionAssert.AreEqual(new[] { "p3" }, dependents);
            Assert.AreEqual("p1", parent);
        }
    }
}
