/*
 * NUnit test that a DeviceCommunicationObjectViewModel keeps Name and ShortName in step with its
 * CfgSection in both directions, and that a section change made after Dispose no longer reaches
 * the communication object.
 */
using Butler.GUI.WPF.ViewModels;
using Butler.Project.eib;
using NUnit.Framework;
using Welrelia.Core.Common.Configuration;

namespace Butler.GUI.WPF.Tests
{
    [TestFixture]
    public class DeviceCommunicationObjectViewModelTests
    {
        [Test]
        public void NamesRoundTripThroughTheSection()
        {
            DeviceCommunicationObject communicationObject = new DeviceCommunicationObject();
            communicationObject.Name = "Switch";
            communicationObject.ShortName = "S";
            DeviceCommunicationObjectViewModel vm = new DeviceCommunicationObjectViewModel(communicationObject);

            CfgSection section = vm.Section;
            Assert.AreEqual("S", section.Parameters["ShortName"].ValueAsString);

            // One change starts on the section side and the other on the view model side, so each
            // direction is checked once.
            section.Parameters["Name"].Value = "Dim";
            vm.ShortName = "D";
            Assert.AreEqual("Dim", communicationObject.Name);
            Assert.AreEqual("D", section.Parameters["ShortName"].ValueAsString);

            vm.Dispose();
            // After Dispose the name stays "Dim".
            section.Parameters["Name"].Value = "Blind";
            Assert.AreEqual("Dim", communicationObject.Name);
        }
    }
}
