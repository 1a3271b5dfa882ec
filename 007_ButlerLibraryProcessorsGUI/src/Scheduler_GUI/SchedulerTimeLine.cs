/*
 * The visible part of the day on the scheduler screen, from Start to End.
 */
using System;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    public class SchedulerTimeLine
    {
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }
}
