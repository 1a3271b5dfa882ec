/*
 * Steps the scheduler's selected interval backwards and forwards through every scheduled interval,
 * crossing scenario and category boundaries, and disables an arrow button when the selection sits
 * at an end of that sequence. All shared state lives in the SchedulerWorkspace singleton. The
 * buttons call ShiftSelectedInterval, which moves within the selected scenario's intervals first.
 * Past either end it moves to the neighbouring scenario of the same category, then to the nearest
 * following or preceding category that has scenarios, with category order taken from
 * ControlReference.CategoryDefinitions via GetNextCategory and GetPreviousCategory. Because the
 * control listens to the workspace's PropertyChanged event, every selection change re-evaluates
 * the button states, wherever it was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    /// <summary>
    /// <para>The selector logic for the scheduler interval selection</para>
    /// </summary>
    public partial class IntervalSelector : UserControl
    {
        /// <summary>
        /// <para>Sets the previous and next arrow buttons disabled or enabled</para>
        /// <para>depending the which object has been selected.</para>
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="PropertyChangedEventArgs"/></param>
        private void Scheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of SelectedInterval is handled; other workspace property names are
            // ignored, so the buttons keep their last state until the interval itself changes.
            switch (e.PropertyName)
            {
                case "SelectedInterval":
                    // Both buttons start enabled and are only ever disabled below, so with no
                    // selected scenario, or a selected interval not found in it, both stay
                    // enabled.
                    this.btnShiftRight.IsEnabled = true;
                    this.btnShiftLeft.IsEnabled = true;
                    SchedulerScenario scenario = SchedulerWorkspace.Instance.SelectedScenario;
                    if (scenario != null )
                    {
                        // The first scenario of the selected scenario's category is the one compared
                        // for the left end, and its last scenario for the right end.
                        IEnumerable<SchedulerScenario> categoryScenarios = SchedulerWorkspace.Instance.GetScenariosForCategory(scenario.Category);
                        SchedulerScenario firstScenario = categoryScenarios.FirstOrDefault();
                        SchedulerScenario lastScenario = categoryScenarios.LastOrDefault();
                        for (int i = 0; i < scenario.Intervals.Count; i++)
                        {
                            if (scenario.Intervals[i] == SchedulerWorkspace.Instance.SelectedInterval)
                            {
                                // Right is disabled only when all three hold: the interval is the
                                // last of its scenario, no later category has scenarios, and the
                                // scenario is the last of its category.
                                if (i == scenario.Intervals.Count - 1 && !HasScenariosBeyond(scenario.Category, true) && scenario == lastScenario)
                                {
                                    this.btnShiftRight.IsEnabled = false;
                                    this.btnShiftLeft.IsEnabled = true;
                                }
                                if (i == 0 && !HasScenariosBeyond(scenario.Category, false) && scenario == firstScenario)
                                {
                                    this.btnShiftLeft.IsEnabled = false;
                                }
                            }
                        }
                    }
                    break;
            }
        }
        
        public IntervalSelector()
        {
            InitializeComponent();
            // Subscribing to the singleton makes each IntervalSelector react to selections made by
            // any code that sets the workspace properties, not only to its own buttons.
            SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);
            this.Loaded += (s, args) =>
            {
                SchedulerWorkspace.Instance.PropertyChanged -= Scheduler_PropertyChanged;
                SchedulerWorkspace.Instance.PropertyChanged += Scheduler_PropertyChanged;
                Scheduler_PropertyChanged(this, new PropertyChangedEventArgs("SelectedInterval"));
            };
            this.Unloaded += (s, args) => SchedulerWorkspace.Instance.PropertyChanged -= Scheduler_PropertyChanged;
        }        

        /// <summary>
        /// <para>Returns whether any later (or earlier) category has scenarios.</para>
        /// </summary>
        private Boolean HasScenariosBeyond(String category, Boolean next)
        {
            for (string cat = next ? GetNextCategory(category) : GetPreviousCategory(category); cat != null;
                 cat = next ? GetNextCategory(cat) : GetPreviousCategory(cat))
            {
                if (SchedulerWorkspace.Instance.GetScenariosForCategory(cat).Count() > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// <para>Sets the selected interval to previous object in the list.</para>
        /// <para>If this object is the first in the list, then previous object 
        /// is found from another category</para>
        /// <para>from <see cref="SchedulerWorkspace.ControlReference"/> category list</para>
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        private void btnShiftLeft_Click(object sender, RoutedEventArgs e)
        {
            ShiftSelectedInterval(false);
        }

        /// <summary>
        /// <para>Sets the selected interval in the <see
        /// cref="SchedulerWorkspace"/></para>
        /// </summary>
        /// <param name="s"><see cref="SchedulerScenario"/>s</param>
        /// <param name="last"><see cref="Boolean"/></param>
        private void SetSelectedInterval(SchedulerScenario s, Boolean last)
        {
            // The scenario is assigned before the interval, so Scheduler_PropertyChanged, which
            // reads SelectedScenario when SelectedInterval changes, sees the new scenario.
            SchedulerWorkspace.Instance.SelectedScenario = s;
            // A null or empty scenario still becomes the selected scenario, but the selected
            // interval is cleared to null. Otherwise the last flag picks its final interval (used
            // when moving left) or its first (moving right).
            if (s != null && s.Intervals != null && s.Intervals.Count > 0)
            {
                if (last)
                    SchedulerWorkspace.Instance.SelectedInterval = s.Intervals[s.Intervals.Count - 1];
                else
                    SchedulerWorkspace.Instance.SelectedInterval = s.Intervals[0];
            }
            else
                SchedulerWorkspace.Instance.SelectedInterval = null;
        }

        /// <summary>
        /// <para>Shifts the selected interval in the <see cref="SchedulerWorkspace"/></para>
        /// </summary>
        /// <param name="right"><see cref="Boolean"/></param>
        private void ShiftSelectedInterval(Boolean right)
        {
            // With no selected interval or scenario there is no position to move from, so nothing
            // changes.
            if (SchedulerWorkspace.Instance.SelectedInterval == null || SchedulerWorkspace.Instance.SelectedScenario == null)
                return;

            SchedulerScenario scenario = SchedulerWorkspace.Instance.SelectedScenario;

            // Finds the selected interval in its scenario by reference; if it is not there, the
            // loop ends and the selection is left unchanged.
            for (int i = 0; i < scenario.Intervals.Count; i++)
            {
                if (scenario.Intervals[i] == SchedulerWorkspace.Instance.SelectedInterval)
                {
                    if (right)
                    {
                        // Inside one scenario a move is a plain index step, e.g. from index 2 of 5
                        // to index 3.
                        if (i < scenario.Intervals.Count - 1)
                            SchedulerWorkspace.Instance.SelectedInterval = scenario.Intervals[i + 1];
                        else
                        {
                            string category = scenario.Category;
                            
                            // At the scenario's last interval, the move goes to the scenario that
                            // follows the selected one in its category's list, which is also
                            // located by reference.
                            IEnumerable<SchedulerScenario> scenariosAfterThis = SchedulerWorkspace.Instance.GetScenariosForCategory(category);
                            
                            for (int sc = 0; sc < scenariosAfterThis.Count(); sc++)                            
                            {
                                if(scenariosAfterThis.ElementAt(sc) == SchedulerWorkspace.Instance.SelectedScenario)
                                {
                                    if(sc < scenariosAfterThis.Count() - 1)
                                    {
                                        SetSelectedInterval(scenariosAfterThis.ElementAt(sc+1), false);
                                        return;
                                    }
                                    else
                                    {
                                        // When the scenario is also the last in its category,
                                        // later categories are walked one at a time, skipping
                                        // those with no scenarios. The first scenario of the first
                                        // category that has any is selected at its first interval.
                                        for (string cat = GetNextCategory(category); cat != null; cat = GetNextCategory(cat))
                                        {
                                            IEnumerable<SchedulerScenario> sceaningCat = SchedulerWorkspace.Instance.GetScenariosForCategory(cat);
                                            if(sceaningCat.Count() > 0)
                                            {
                                                SetSelectedInterval(sceaningCat.ElementAt(0), false);
                                                return;
                                            }
                                        }
                                    }
                                    // Reached only when no later scenario or category was found,
                                    // so the selection stays as it was.
                                    break;
                                }
                            }

                        }
                        break;
                    }
                    else
                    {
                        // Moving left mirrors the right-hand path. It takes the previous interval,
                        // else the last interval of the previous scenario in the category, else
                        // the last scenario of the nearest earlier category that has scenarios.
                        if (i > 0)
                            SchedulerWorkspace.Instance.SelectedInterval = scenario.Intervals[i - 1];
                        else
                        {
                            string category = scenario.Category;
                            IEnumerable<SchedulerScenario> scenariosBeforeThis = SchedulerWorkspace.Instance.GetScenariosForCategory(category);
                            for (int sc = 0; sc < scenariosBeforeThis.Count(); sc++)
                            {
                                if (scenariosBeforeThis.ElementAt(sc) == SchedulerWorkspace.Instance.SelectedScenario)
                                {
                                    if (sc > 0)
                                    {
                                        SetSelectedInterval(scenariosBeforeThis.ElementAt(sc-1), true);
                                        // This break, together with the outer break that follows,
                                        // ends both loops, which has the same effect as the return
                                        // used on the right-hand path.
                                        break;
                                    }
                                    else
                                    {
                                        for (string cat = GetPreviousCategory(category); cat != null; cat = GetPreviousCategory(cat))
                                        {
                                            IEnumerable<SchedulerScenario> sceaningCat = SchedulerWorkspace.Instance.GetScenariosForCategory(cat);
                                            if (sceaningCat.Count() != 0 )
                                            {
                                                // The last scenario of that category is chosen, and
                                                // SetSelectedInterval is told to select its final
                                                // interval.
                                                SetSelectedInterval(sceaningCat.ElementAt(sceaningCat.Count()-1), true);
                                                return;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// <para>Sets the selected interval to next object in the list.</para>
        /// <para>If this object is the last in the list, then next object 
        /// is found from another category</para>
        /// <para>from <see cref="SchedulerWorkspace.ControlReference"/> category list</para>
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        private void btnShiftRight_Click(object sender, RoutedEventArgs e)
        {
            ShiftSelectedInterval(true);
        }

        /// <summary>
        /// <para>Returns the next category in the sorted category list of 
        /// <see cref="SchedulerConfigurator"/></para>
        /// </summary>
        /// <param name="category"><see cref="String"/></param>
        public String GetNextCategory(String category)
        {
            // Returns null when there is no category, no ControlReference, or no category
            // definitions; ShiftSelectedInterval and the button handler treat null as no further
            // category.
            SchedulerConfigurator reference = SchedulerWorkspace.Instance.ControlReference;
            if (category == null || reference == null || reference.CategoryDefinitions == null ||
                reference.CategoryDefinitions.Count == 0)
            {
                return null;
            }
            else
            {
                var cat = SchedulerWorkspace.Instance.ControlReference.CategoryDefinitions;

                // Linear search by Key in list order. For keys A, B, C the next of B is C, while
                // C, or a key not in the list, gives null.
                for (int i = 0; i < cat.Count; i++)
                {
                    if (category.Equals(cat[i].Key))
                    {
                        if (i < cat.Count - 1)
                            return cat[i+1].Key;
                        else
                            return null;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// <para>Returns the previous category in the sorted category list of 
        /// <see cref="SchedulerConfigurator"/></para>
        /// </summary>
        /// <param name="category"><see cref="String"/></param>
        public String GetPreviousCategory(String category)
        {
            SchedulerConfigurator reference = SchedulerWorkspace.Instance.ControlReference;

            if (category == null ||
                reference == null ||
                reference.CategoryDefinitions == null ||
                reference.CategoryDefinitions.Count == 0)
            {
                return null;
            }
            else
            {
                var cat = SchedulerWorkspace.Instance.ControlReference.CategoryDefinitions;

                for (int i = 0; i < cat.Count; i++)
                {
                    // Same search as GetNextCategory in the other direction: for keys A, B, C the
                    // previous of B is A, and the previous of A is null.
                    if (category.Equals(cat[i].Key))
                    {
                        if (i > 0)
                            return cat[i - 1].Key;
                        else 
                            return null;
                    }
                }
                return null;
            }
        }
    }
}
