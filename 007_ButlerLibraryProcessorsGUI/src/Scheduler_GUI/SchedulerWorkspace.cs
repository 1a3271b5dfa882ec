/*
 * Keeps one lazily created workspace that the scheduler screens share, and raises change
 * notifications for the selected scenario, the selected interval and the timeline. On first read,
 * Timeline and NavigationStep take their values from SchedulerDefaultSetup. SetFullTimeline later
 * replaces both with the whole day and a step of zero. Every category and scenario lookup goes
 * through ControlReference, so until that is assigned they return false, empty or null.
 * WeekDaySetupValidation fans a changed scenario out over its active weekdays and picks the
 * per-category rule from the category's setup flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    internal class SchedulerWorkspace : INotifyPropertyChanged
    {

        /// <summary>
        /// Null until Instance is first read, or after Instance is set to null; the next read then
        /// builds a fresh workspace with default state.
        /// </summary>
        private static SchedulerWorkspace _instance;

        private SchedulerWorkspace()
        {
        }

        /// <summary>
        /// A new timeline object is always assigned, so Timeline always raises its change event
        /// here. NavigationStep has no notification, so its change to 0 is silent.
        /// </summary>
        public void SetFullTimeline()
        {
            SchedulerTimeLine timeline = new SchedulerTimeLine();

            timeline.Start = TimeSpan.Zero;
            timeline.End = new TimeSpan(23, 59, 59);

            this.Timeline = timeline;
            this.NavigationStep = 0;
        }

        /// <summary>
        /// The setter lets callers swap in another workspace or clear the shared one; clearing
        /// makes the getter build a new one on the next read.
        /// </summary>
        public static SchedulerWorkspace Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SchedulerWorkspace();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        SchedulerScenario _selectedScenario = null;
        public SchedulerScenario SelectedScenario
        {
            get
            {
                return _selectedScenario;
            }

            set
            {
                // Assigning the scenario that is already selected raises nothing.
                if (_selectedScenario != value)
                {
                    _selectedScenario = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("SelectedScenario"));
                }
            }
        }

        SchedulerInterval _selectedInterval = null;
        public SchedulerInterval SelectedInterval
        {
            get
            {
                return _selectedInterval;
            }

            set
            {
                // Unlike SelectedScenario, this raises a change on every assignment, even of the
                // same interval.
                _selectedInterval = value;
                OnPropertyChanged(this, new PropertyChangedEventArgs("SelectedInterval"));
            }
        }

        SchedulerTimeLine _timeline = null;
        public SchedulerTimeLine Timeline
        {
            get
            {
                // The first read builds the timeline from the defaults and assigns it through the
                // property, so listeners get a Timeline change during this get.
                if (_timeline == null)
                {
                    SchedulerTimeLine timeline = new SchedulerTimeLine();
                    timeline.Start = SchedulerDefaultSetup.Instance.TimelineStart;
                    timeline.End = SchedulerDefaultSetup.Instance.TimelineEnd;
                    Timeline = timeline;
                }

                return _timeline;
            }

            set
            {
                // Assigning the current timeline again raises no notification.
                if (_timeline != value)
                {
                    _timeline = value;
                    OnPropertyChanged(this, new PropertyChangedEventArgs("Timeline"));
                }
            }
        }

        /// <summary>
        /// Null means the step has not been read or set yet. The first get copies the default step.
        /// A 0 from SetFullTimeline is a real value, so it is kept instead of the default.
        /// </summary>
        int? _navigationStep = null;
        public int NavigationStep
        {
            get
            {
                if (!_navigationStep.HasValue)
                {
                    NavigationStep = SchedulerDefaultSetup.Instance.TimelineNavigationStep;
                }

                return _navigationStep.Value;
            }

            private set
            {
                _navigationStep = value;
            }
        }

        /// <summary>
        /// Gives the category's SingleWeekDaySetup flag; false when there is no configurator or the
        /// key finds no category.
        /// </summary>
        public bool SingleWeekDaySetup(string categKey)
        {

            if (ControlReference != null)
            {
                SchedulerCategory category = ControlReference.GetSchedulerCategory(categKey);
                if (category != null)
                    return category.SingleWeekDaySetup;
            }
            return false;
        }

        /// <summary>
        /// Same lookup as SingleWeekDaySetup, but it reads GroupWeekDaySetup; false when there is
        /// no configurator or no category.
        /// </summary>
        public bool GroupWeekDaySetup(string categKey)
        {

            if (ControlReference != null)
            {
                SchedulerCategory category = ControlReference.GetSchedulerCategory(categKey);
                if (category != null)
                    return category.GroupWeekDaySetup;
            }
            return false;
        }

        //Scheduler Configurator Reference
        public SchedulerConfigurator ControlReference { get; set; }

        /// <summary>
        /// Walks up the logical Parent chain starting at the child's parent, so the child itself is
        /// never tested. It returns the nearest SchedulerConfigurator and stops with null at a
        /// parent that is not a FrameworkElement, or when child is null.
        /// </summary>
        internal static SchedulerConfigurator GetConfiguratorControl(System.Windows.FrameworkElement child)
        {
            if (child != null)
            {
                for (System.Windows.FrameworkElement parent = child.Parent as
                              System.Windows.FrameworkElement; parent != null;
                         parent = parent.Parent as System.Windows.FrameworkElement)
                    if (parent is SchedulerConfigurator)
                        return parent as SchedulerConfigurator;
            }
            return null;
        }

        /// <summary>
        /// True takes the key of the last category definition, false the first; for example, with
        /// three definitions true uses index 2 and false index 0. The category control for that key
        /// then answers with the same flag.
        /// </summary>
        internal SchedulerScenario GetLastScenario(bool last)
        {
            SchedulerConfigurator configurator = ControlReference;
            if (configurator == null || configurator.CategoryDefinitions == null ||
                configurator.CategoryDefinitions.Count == 0)
                return null;
            string key = (last) ?
                configurator.CategoryDefinitions[configurator.CategoryDefinitions.Count - 1].Key :
                configurator.CategoryDefinitions[0].Key;

            SchedulerCategoryControl control = configurator.GetControlForKey(key);

            if (control != null)
                return control.GetLastScenario(last);
            return null;
        }

        public ObservableCollection<SchedulerScenario> Scenarios
        {
            get
            {
                SchedulerConfigurator configurator = ControlReference;
                if (configurator != null)
                    return configurator.Scenarios;

                // Without a configurator, each read returns a new empty collection, so a binding
                // to it is not tied to any later scenarios.
                return new ObservableCollection<SchedulerScenario>();
            }
        }

        /// <summary>
        /// Returns a deferred query that filters again on each enumeration and compares categories
        /// with ordinal string equality.
        /// </summary>
        public IEnumerable<SchedulerScenario> GetScenariosForCategory(string category)
        {
            SchedulerConfigurator configurator = ControlReference;
            if (configurator != null)
            {
                return from scenario in configurator.Scenarios
                       where scenario.Category == category
                       select scenario;
            }

            return null;
        }

        #region WeekDaySetup
        /// <summary>
        /// Runs the per-day rule once for each active day, Monday through Sunday; a scenario active
        /// on Monday and Friday gives two passes.
        /// </summary>
        public void WeekDaySetupValidation(SchedulerScenario scenario)
        {
            if (scenario == null)
                return;

            if (scenario.Period.MondayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Monday);

            if (scenario.Period.TuesdayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Tuesday);

            if (scenario.Period.WednesdayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Wednesday);

            if (scenario.Period.ThursdayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Thursday);

            if (scenario.Period.FridayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Friday);

            if (scenario.Period.SaturdayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Saturday);

            if (scenario.Period.SundayActive)
                WeekDaySetupValidation(scenario, DayOfWeek.Sunday);
        }
        public void WeekDaySetupValidation(SchedulerScenario changedScenario, DayOfWeek day)
        {
            if (changedScenario == null)
                return;

	        // The single-day rule is checked first, so a category with both flags set uses it; a
	        // category with neither flag changes nothing.
	        if (SingleWeekDaySetup(changedScenario.Category))
	        {
		        SingleWeekDaySetupValidation(changedScenario, day);
	        }
	        else if (GroupWeekDaySetup(changedScenario.Category))
	        {
                ReferenceWeekDayValidation(changedScenario, day);
	        }
        }

        /// <summary>
        /// Reached only after the category lookup succeeded, so ControlReference is set and the
        /// query is not null. Example: with A, B and C in one category and A changed for Monday, B
        /// and C lose Monday and A keeps it.
        /// </summary>
        private void SingleWeekDaySetupValidation(SchedulerScenario changedScenario, DayOfWeek day)
        {
            if (changedScenario == null)
                return;

            IEnumerable<SchedulerScenario> alrdyExistingScenario =
                GetScenariosForCategory(changedScenario.Category);

            foreach (SchedulerScenario scenario in alrdyExistingScenario)
            {
                if (scenario != changedScenario)
                {
                    scenario.Period.SetDayActive(day, false);
                }
            }
        }
        /// <summary>
        /// Switches the day off only on the other scenarios in the category whose Reference equals
        /// the changed scenario's; scenarios with a null Reference are never touched.
        /// </summary>
        private void ReferenceWeekDayValidation(SchedulerScenario changedScenario, DayOfWeek day)
        {
            if (changedScenario == null)
                return;

            IEnumerable<SchedulerScenario> alrdyExistingScenario =
                GetScenariosForCategory(changedScenario.Category);

            foreach (SchedulerScenario scenario in alrdyExistingScenario)
            {
                if (scenario != changedScenario && scenario.Reference != null && scenario.Reference.Equals(changedScenario.Reference))
                {
                    scenario.Period.SetDayActive(day, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Explicit event accessors over this field let NonSerialized apply, which keeps
        /// subscribers out of serialized data.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _PropertyChanged;
        /// <summary>
        /// Public, so any code can raise a change with any sender; it does nothing when there are
        /// no subscribers.
        /// </summary>
        public void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_PropertyChanged != null)
            {
                this._PropertyChanged(sender, e);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._PropertyChanged += value;
            }
            remove
            {
                this._PropertyChanged -= value;
            }
        }
    }
}
