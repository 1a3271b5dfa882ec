/*
 * Checks that TopologyViewModel and the project's Areas collection stay in step both ways, so an
 * add or remove on either side shows on the other. After Dispose, neither the topology nor an area
 * view model follows further changes.
 */
using Butler.GUI.WPF.ViewModels;
using Butler.Project.eib;
using NUnit.Framework;

namespace Butler.GUI.WPF.Tests
{
    using Project = Butler.ProjectFile.Project;

    [TestFixture]
    public class TopologyViewModelTests
    {
        [Test]
        public void AreasStayInStepBothWaysAndAreReleasedOnDispose()
        {
            Project project = new Project();
            Area first = new Area();
            project.EIBProj.Areas.Add(first);
            TopologyViewModel topology = new TopologyViewModel(project);
            Assert.AreSame(first, topology.Areas[0].Area);

            Area second = new Area();
            project.EIBProj.Areas.Add(second);
            // Trace: construction gives one area, the model side adds the second and the view side
            // adds the third, so both sides count 3.
            topology.Areas.Add(new AreaViewModel(new Area()));
            Assert.AreEqual(3, topology.Areas.Count);
            Assert.AreEqual(3, project.EIBProj.Areas.Count);

            topology.Areas.RemoveAt(0);
            project.EIBProj.Areas.Remove(second);
            Assert.IsFalse(project.EIBProj.Areas.Contains(first));
            Assert.AreEqual(1, topology.Areas.Count);

            AreaViewModel last = topology.Areas[0];
            topology.Dispose();
            project.EIBProj.Areas.Add(new Area());
            last.Area.Lines.Add(new Line());
            Assert.AreEqual(1, topology.Areas.Count);
            Assert.AreEqual(0, last.Lines.Count);
        }
    }
}
