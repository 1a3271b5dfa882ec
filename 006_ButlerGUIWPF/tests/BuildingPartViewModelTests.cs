/*
 * NUnit tests of BuildingPartViewModel, driven only through a BuildingPart and its Project. They
 * check that the child lists are built from the model, that changes pass between model and view
 * model in both directions exactly once, and that nothing passes after Dispose. They also check
 * that names travel between the view model and its CfgSection, and that a Project-type part takes
 * the project's KNX name.
 */
using Butler.GUI.WPF.ViewModels;
using Butler.Project.Application;
using Butler.Project.eib;
using Butler.ProjectFile.Structure;
using Butler.WSContracts.Structure;
using NUnit.Framework;
using Welrelia.Core.Common.Configuration;

namespace Butler.GUI.WPF.Tests
{
    using Project = Butler.ProjectFile.Project;

    [TestFixture]
    public class BuildingPartViewModelTests
    {
        /// <summary>
        /// Minimal processor and real device, so the test can see which view model type the logic
        /// device list builds for each.
        /// </summary>
        class Logic : AbstractProcessor
        {
            public Logic() : base("logic", null) { }

            public override void Process() { }
        }

        class Sensor : AbstractRealDevice
        {
            public Sensor() : base("sensor", null) { }

            public override void Process() { }
        }

        [Test]
        public void ListsAreBuiltFromTheModelAndChangesGoBothWaysOnce()
        {
            Project project = new Project();
            BuildingPart floor = new BuildingPart(project, BuildingPartType.Building);
            BuildingPart room = new BuildingPart(project, BuildingPartType.Room);
            Line line = new Line();
            Logic logic = new Logic();
            floor.BuildingParts.Add(room);
            floor.KnxLines.Add(line);
            floor.LogicDevices.Add(logic);

            BuildingPartViewModel vm = new BuildingPartViewModel(floor);

            Assert.AreSame(room, vm.BuildingParts[0].BuildingPart);
            // Each child part's view model gets the parent view model as its Parent.
            Assert.AreSame(vm, vm.BuildingParts[0].Parent);
            Assert.AreSame(line, vm.BuildingPartLines[0].Line);
            Assert.AreSame(logic, ((ProcessorViewModel)vm.LogicDevices[0]).Processor);

            Sensor sensor = new Sensor();
            floor.LogicDevices.Add(sensor);
            floor.KnxLines.Add(new Line());
            // A real device added to the model shows up as a RealDeviceViewModel, while a plain
            // processor shows up as a ProcessorViewModel.
            Assert.AreSame(sensor, ((RealDeviceViewModel)vm.LogicDevices[1]).RealDevice);
            Assert.AreEqual(2, vm.BuildingPartLines.Count);
            // The model still holds 2 of each, so the view model did not echo the additions back
            // as duplicates.
            Assert.AreEqual(2, floor.LogicDevices.Count);
            Assert.AreEqual(2, floor.KnxLines.Count);

            // Adding view models adds their model objects once: one room becomes two, and two
            // logic devices become three on both sides.
            vm.BuildingParts.Add(new BuildingPartViewModel(new BuildingPart(project, BuildingPartType.Room)));
            vm.LogicDevices.Add(new ProcessorViewModel(new Logic()));
            Assert.AreEqual(2, floor.BuildingParts.Count);
            Assert.AreEqual(3, floor.LogicDevices.Count);
            Assert.AreEqual(3, vm.LogicDevices.Count);

            // Removing on either side removes on the other: 3 logic view models become 2, and the
            // first line and the room leave the model.
            floor.LogicDevices.Remove(sensor);
            vm.BuildingPartLines.RemoveAt(0);
            vm.BuildingParts.RemoveAt(0);
            Assert.AreEqual(2, vm.LogicDevices.Count);
            Assert.IsFalse(floor.KnxLines.Contains(line));
            Assert.IsFalse(floor.BuildingParts.Contains(room));

            vm.Dispose();
            floor.KnxLines.Add(new Line());
            floor.LogicDevices.Add(new Sensor());
            // After Dispose the model's additions no longer reach the view model: one line view
            // model remains from the earlier two minus one, and the logic list stays at 2.
            Assert.AreEqual(1, vm.BuildingPartLines.Count);
            Assert.AreEqual(2, vm.LogicDevices.Count);
        }

        [Test]
        public void RenameWritesTheSectionAndASectionChangeWritesBack()
        {
            BuildingPart kitchen = new BuildingPart(new Project(), BuildingPartType.Room);
            kitchen.Name = "Kitchen";
            kitchen.ShortName = "K";
            BuildingPartViewModel vm = new BuildingPartViewModel(kitchen);

            CfgSection section = vm.Section;
            Assert.AreEqual("Kitchen", section.Parameters["Name"].ValueAsString);

            vm.Name = "Bath";
            Assert.AreEqual("Bath", section.Parameters["Name"].ValueAsString);

            // A change made in the section reaches both the view model and the building part.
            section.Parameters["ShortName"].Value = "B";
            Assert.AreEqual("B", vm.ShortName);
            Assert.AreEqual("B", kitchen.ShortName);
        }

        [Test]
        public void TopPartFollowsTheProjectName()
        {
            Project project = new Project();
            BuildingPartViewModel top = new BuildingPartViewModel(new BuildingPart(project, BuildingPartType.Project));

            project.EIBProj.Name = "House";
            Assert.AreEqual("House", top.Name);

            // After Dispose the top part no longer follows the project and keeps "House".
            top.Dispose();
            project.EIBProj.Name = "Other";
            Assert.AreEqual("House", top.Name);
        }
    }
}
