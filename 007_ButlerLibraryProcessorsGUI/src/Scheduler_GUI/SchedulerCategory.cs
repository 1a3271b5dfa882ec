/*
 * One category of the scheduler screen: its key (the Category of its scenarios), display name,
 * the types of its scenario Reference and of its interval values, and the week-day, presence and
 * continuous-state flags the views read. New scenarios come from the setup's template for the key.
 */
using System;
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    public class SchedulerCategory
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public Type ReferenceType { get; set; }
        public Type IntervalValueType { get; set; }
        public bool SingleWeekDaySetup { get; set; }
        public bool GroupWeekDaySetup { get; set; }
        public bool HasPresence { get; set; }
        public bool HasContinousState { get; set; }

        /// <summary>
        /// A clone of the setup's template for this key, or an empty scenario of this category. The
        /// setup file keeps no interval values, so each interval gets a new value of
        /// IntervalValueType, when the category names one, for the interval editor to edit.
        /// </summary>
        public SchedulerScenario CreateNewScenario()
        {
            SchedulerScenario scenario = SchedulerDefaultSetup.Instance.GetTemplateFromSetupFile(Key);
            if (IntervalValueType != null)
                foreach (SchedulerInterval interval in scenario.Intervals)
                    interval.Value = (ICloneable)Activator.CreateInstance(IntervalValueType);
            return scenario;
        }
    }
}
