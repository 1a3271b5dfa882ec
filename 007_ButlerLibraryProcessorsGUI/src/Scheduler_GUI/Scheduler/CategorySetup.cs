/*
 * One category in the scheduler setup file: its name, the template cloned for a new scenario and
 * the scenarios it starts with.
 */
using System;
using System.Collections.ObjectModel;

namespace Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler
{
    [Serializable]
    public class CategorySetup
    {
        public string Name { get; set; }
        public SchedulerScenario TemplateNewScenario { get; set; }
        public ObservableCollection<SchedulerScenario> DefaultScenarios { get; set; }
    }
}
