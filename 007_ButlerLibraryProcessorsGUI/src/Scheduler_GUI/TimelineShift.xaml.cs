/*
 * Pair of repeat buttons that scroll the scheduler's shared visible window,
 * SchedulerWorkspace.Instance.Timeline, left or right by NavigationStep hours within one day from
 * 00:00:00 to 23:59:59. Each click builds a new SchedulerTimeLine through StepTimeUp or
 * StepTimeDown and assigns it back whole. The step helpers clamp at the day's edges and, as a side
 * effect, enable or disable the buttons, so button state follows the last computed times.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    public partial class TimelineShift : UserControl
    {
        public TimelineShift()
        {
            InitializeComponent();

            // Both buttons start disabled until Loaded has seen the timeline.
            timelineShiftLeft.IsEnabled = false;
            timelineShiftRight.IsEnabled = false;
        }

        /// <summary>
        /// Enables each button unless the timeline already sits at that edge of the day.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            timelineShiftLeft.IsEnabled = TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.Start, new TimeSpan(0, 0, 0)) != 0;

            timelineShiftRight.IsEnabled = TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.End, new TimeSpan(23, 59, 59)) != 0;
        }

        private void timelineShiftRight_Click(object sender, RoutedEventArgs e)
        {
            SchedulerTimeLine tl = new SchedulerTimeLine();

            // A click that would leave End unchanged does nothing; StepTimeUp is evaluated again
            // on the next line.
            if (TimeSpan.Compare(
                StepTimeUp(SchedulerWorkspace.Instance.Timeline.End, SchedulerWorkspace.Instance.NavigationStep),
                SchedulerWorkspace.Instance.Timeline.End) != 0)
            {
                tl.End = StepTimeUp(SchedulerWorkspace.Instance.Timeline.End, SchedulerWorkspace.Instance.NavigationStep);

                // From an End in hour 23, the jump to 23:59:59 is less than a full step, so Start
                // moves by 24 - 23 = 1 hour. Otherwise Start moves by NavigationStep: with step 2,
                // 14:00-22:00 becomes 16:00-23:59:59.
                if (TimeSpan.Compare(tl.End, new TimeSpan(23, 59, 59)) == 0 &&
                   SchedulerWorkspace.Instance.Timeline.End.Hours == 23)
                    tl.Start = StepTimeUp(SchedulerWorkspace.Instance.Timeline.Start, 24 - tl.End.Hours);
                else
                    tl.Start = StepTimeUp(SchedulerWorkspace.Instance.Timeline.Start, SchedulerWorkspace.Instance.NavigationStep);

                SchedulerWorkspace.Instance.Timeline = tl;
            }
        }

        private void timelineShiftLeft_Click(object sender, RoutedEventArgs e)
        {
            SchedulerTimeLine tl = new SchedulerTimeLine();

            if (TimeSpan.Compare(
                StepTimeDown(SchedulerWorkspace.Instance.Timeline.Start, SchedulerWorkspace.Instance.NavigationStep),
                SchedulerWorkspace.Instance.Timeline.Start) != 0)
            {
                tl.Start = StepTimeDown(SchedulerWorkspace.Instance.Timeline.Start, SchedulerWorkspace.Instance.NavigationStep);

                // When Start lands on 00:00 from an hour-0 Start, End moves down by that hour (0),
                // mirroring the right shift at the day's end. Otherwise End moves down by
                // NavigationStep.
                if (TimeSpan.Compare(tl.Start, new TimeSpan(0, 0, 0)) == 0 && 
                    SchedulerWorkspace.Instance.Timeline.Start.Hours == 0)
                    tl.End = StepTimeDown(SchedulerWorkspace.Instance.Timeline.End, SchedulerWorkspace.Instance.Timeline.Start.Hours);
                else
                    tl.End = StepTimeDown(SchedulerWorkspace.Instance.Timeline.End, SchedulerWorkspace.Instance.NavigationStep);

                SchedulerWorkspace.Instance.Timeline = tl;
            }
        }

        /// <summary>
        /// Adds step hours, keeping minutes and dropping seconds, while time is before 24 -
        /// NavigationStep hours; otherwise it clamps to 23:59:59. With step 2, 20:30:15 becomes
        /// 22:30:00 and 22:00 becomes 23:59:59. It enables the left button on a move and disables
        /// the right one at the day's end.
        /// </summary>
        private TimeSpan StepTimeUp(TimeSpan time, int step)
        {
            if (TimeSpan.Compare(time, new TimeSpan(24 - SchedulerWorkspace.Instance.NavigationStep, 0, 0)) < 0)
            {
                time = new TimeSpan(time.Hours + step, time.Minutes, 0);
                timelineShiftLeft.IsEnabled = true;
            }
            else
            {
                time = new TimeSpan(23, 59, 59);
                timelineShiftRight.IsEnabled = false;
            }

            if (TimeSpan.Compare(time, new TimeSpan(23, 59, 59)) == 0)
                timelineShiftRight.IsEnabled = false;

            return time;
        }

        /// <summary>
        /// Subtracts step hours while time is at least NavigationStep hours, keeping minutes;
        /// otherwise it clamps to 00:00 and disables the left button. A result ending in :59 is
        /// rounded up to the hour: 23:59:59 with step 2 gives 21:59, then 22:00.
        /// </summary>
        private TimeSpan StepTimeDown(TimeSpan time, int step)
        {
            if (TimeSpan.Compare(time, new TimeSpan(SchedulerWorkspace.Instance.NavigationStep, 0, 0)) >= 0)
            {
                time = new TimeSpan(time.Hours - step, time.Minutes, 0);

                if (time.Minutes == 59)
                    time = new TimeSpan(time.Hours + 1, 0, 0);

                timelineShiftRight.IsEnabled = true;
            }
            else
            {
                time = new TimeSpan(0, 0, 0);
                timelineShiftLeft.IsEnabled = false;
            }

            return time;
        }
    }
}
