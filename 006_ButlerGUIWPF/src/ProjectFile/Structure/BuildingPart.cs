/*
 * A part of the building structure (the project itself, a building, a floor, a room, ...) with
 * its sub-parts, the KNX lines and devices placed in it and its logic devices (processors).
 */
using System.Collections.ObjectModel;
using Butler.Project.Application;
using Butler.Project.eib;
using Butler.WSContracts.Structure;

namespace Butler.ProjectFile.Structure
{
    public class BuildingPart
    {
        public BuildingPart(Butler.ProjectFile.Project project, BuildingPartType type)
        {
            this.Project = project;
            this.Type = type;
            this.BuildingParts = new ObservableCollection<BuildingPart>();
            this.KnxLines = new ObservableCollection<Line>();
            this.KnxDevices = new ObservableCollection<Device>();
            this.LogicDevices = new ObservableCollection<AbstractProcessor>();
        }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public BuildingPartType Type { get; private set; }

        public Butler.ProjectFile.Project Project { get; private set; }

        public ObservableCollection<BuildingPart> BuildingParts { get; private set; }

        public ObservableCollection<Line> KnxLines { get; private set; }

        public ObservableCollection<Device> KnxDevices { get; private set; }

        public ObservableCollection<AbstractProcessor> LogicDevices { get; private set; }
    }
}
