/*
 * Drives the editor for one slot of the selected scenario, keeping it in step with the shared
 * SchedulerWorkspace singleton, whose PropertyChanged events reset the enabled buttons and rebuild
 * the value editor. The start and end boxes are edited by typing or by quarter-hour up/down
 * buttons. Each edit is parsed and validated, then either written back through the TextBox binding
 * or reverted from it. The value editor is built from the scenario category's value type and
 * placed as the last child of ValueEditorDock, and the no-action checkbox can hide it. Split and
 * delete go through the selected scenario, and the resulting interval becomes the workspace's
 * selection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Butler.Library.Processors.GUI.Properties;
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;
using System.ComponentModel;
using System.Globalization;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    /// <summary>
    /// Interaction logic for IntervalEditor.xaml
    /// </summary>
    public partial class IntervalEditor : UserControl
    {
        public IntervalEditor()
        {
            InitializeComponent();
            // The workspace is a singleton, so this subscription outlives any one selection and
            // drives the whole control while it is loaded; Loaded subscribes again after Unloaded.
            SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);
            this.Unloaded += (s, args) => SchedulerWorkspace.Instance.PropertyChanged -= new PropertyChangedEventHandler(Scheduler_PropertyChanged);
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(IntervalEditor_DataContextChanged);

            Type valueType = IntervalValueType;
            FrameworkElement intervalEditor = EditorManager.CreateEditors(valueType);
            // If no editor can be built here, AddIntervalEditor still adds a collapsed
            // placeholder, so the dock always gains one child for CreateAddIntervalEditor to
            // replace later.
            AddIntervalEditor(intervalEditor);
        }
        #region Events

        private void IntervalEditor_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // With no interval selected, the whole control and both action buttons are disabled;
            // once one is selected, Split follows the scenario's interval limit and Delete is
            // enabled.
            if (this.DataContext == null)
            {
                this.IsEnabled = false;
                SplitButton.IsEnabled = false;
                DeleteButton.IsEnabled = false;
            }
            else
            {
                this.IsEnabled = true;
                EnableDisableSplitButton();
                DeleteButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Steps a time forward by 15 minutes and rewrites the box as "HH:m:00", with the hour
        /// padded and the minutes not. Example: 08:00 becomes "08:15:00", and 07:45 becomes
        /// "08:0:00", which ParseTime's 7 to 8 character rule still accepts.
        /// </summary>
        private void IncreaseTimeValue(TextBox textBox)
        {
            String m_IntervalLengthEditorText = textBox.Text;

            int hours = 0, minutes = 0;
            try
            {
                TimeSpan __Time = TimeSpan.Parse(m_IntervalLengthEditorText);
                // 23:59 is the day's end marker and cannot move further; 00:00 is the day's start
                // marker and may not be raised.
                if (__Time.Hours == 23 && __Time.Minutes == 59)
                {
                    MessageBox.Show(Properties.Resources.scheduler_msg_timeline_top_limit);
                    return;
                }
                else if (__Time.Hours == 0 && __Time.Minutes == 0)
                {
                    MessageBox.Show(Properties.Resources.scheduler_msg_not_allowed);
                    return;
                }
                else if (__Time.Hours == 23 && __Time.Minutes >= 45)
                {
                    hours = 23;
                    minutes = 59;
                }
                else if (__Time.Minutes == 45)
                {
                    hours = __Time.Hours + 1;
                    minutes = 0;
                }
                else
                {
                    hours = __Time.Hours;
                    minutes = __Time.Minutes + 15;
                }
                string h = hours < 10 ? "0" + hours.ToString() : hours.ToString();
                string m = minutes.ToString();
                textBox.Text = h + ":" + m + ":00";
            }
            catch (Exception)
            {
                // On a parse failure the text is left as typed; the validate call that follows in
                // the click handlers then reports the error and restores the bound value.
                return;
            }
        }

        /// <summary>
        /// Mirror of IncreaseTimeValue: steps back 15 minutes, borrowing an hour on the full hour.
        /// Example: 10:00 becomes "09:45:00", and 01:15 becomes "01:0:00".
        /// </summary>
        private void DecreaseTimeValue(TextBox textBox)
        {
            String m_IntervalLengthEditorText = textBox.Text;
            int hours = 0, minutes = 0;
            try
            {
                TimeSpan __Time = TimeSpan.Parse(m_IntervalLengthEditorText);
                // 00:00 cannot go lower, and 23:59 may not be lowered because it marks the end of
                // the day.
                if (__Time.Hours == 0 && __Time.Minutes == 0)
                {
                    MessageBox.Show(Properties.Resources.scheduler_msg_timeline_bottom_limit);
                    return;
                }
                else if (__Time.Hours == 23 && __Time.Minutes == 59)
                {
                    MessageBox.Show(Properties.Resources.scheduler_msg_not_allowed);
                    return;
                }
                else if (__Time.Minutes == 0)
                {
                    hours = __Time.Hours - 1;
                    minutes = 45;
                }
                else
                {
                    hours = __Time.Hours;
                    minutes = __Time.Minutes - 15;
                }
                string h = hours < 10 ? "0" + hours.ToString() : hours.ToString();
                string m = minutes.ToString();
                textBox.Text = h + ":" + m + ":00";
            }
            catch (Exception)
            {
                return;
            }
        }
        #region Event-Handlers EditorBoxes

        /// <summary>
        /// Each button first changes only the box text; the validate call then writes it to the
        /// interval or reverts it, so an invalid step never reaches the model.
        /// </summary>
        private void startUpButton_Click(object sender, RoutedEventArgs e)
        {
            IncreaseTimeValue(txtStartTime);
            ValidateStartTime();
        }

        private void startDownButton_Click(object sender, RoutedEventArgs e)
        {
            DecreaseTimeValue(txtStartTime);
            ValidateStartTime();
        }

        private void endUpButton_Click(object sender, RoutedEventArgs e)
        {
            IncreaseTimeValue(txtEndTime);
            ValidateEndTime();
        }

        private void endDownButton_Click(object sender, RoutedEventArgs e)
        {
            DecreaseTimeValue(txtEndTime);
            ValidateEndTime();
        }
        #endregion

        /// <summary>
        /// The panel is shown only for a Channel or Scene scenario that has a Reference, and only
        /// for the interval that starts at exactly 00:00. It defaults to Hidden, so every other
        /// case hides it.
        /// </summary>
        private void SetNoActionVisibility()
        {
            SchedulerScenario scenario = SchedulerWorkspace.Instance.SelectedScenario;
            SchedulerInterval interval = SchedulerWorkspace.Instance.SelectedInterval;
            NoActionPanel.Visibility = Visibility.Hidden;
            if (scenario != null && interval != null)
            {
                if ("Channel".Equals(scenario.Category) || "Scene".Equals(scenario.Category))
                {
                    if(scenario.Reference != null )
                    {
                        if (interval.Start.Equals(new TimeSpan(0, 0, 0)))
                        {
                            NoActionPanel.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }

        private void NoActionCbx_Checked(object sender, RoutedEventArgs e)
        {
            CheckUncheckNoAction();
        }

        private void NoActionCbx_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckUncheckNoAction();
        }

        /// <summary>
        /// Binds to whatever interval is selected at load time and shows or hides the no-action
        /// panel to match.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SchedulerWorkspace.Instance.PropertyChanged -= new PropertyChangedEventHandler(Scheduler_PropertyChanged);
            SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);
            this.DataContext = SchedulerWorkspace.Instance.SelectedInterval;

            SetNoActionVisibility();
            CreateAddIntervalEditor();
        }

        /// <summary>
        /// Old scenarios keep this subscription after the selection moves on, so the sender check
        /// ignores changes on any scenario that is no longer selected.
        /// </summary>
        private void SelectedScenario_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ("Reference".Equals(e.PropertyName) && sender.Equals(SchedulerWorkspace.Instance.SelectedScenario))
            {
                CreateAddIntervalEditor();
            }
        }

        /// <summary>
        /// Sends value edits through the workspace's SelectedInterval setter by assigning the
        /// interval to itself.
        /// </summary>
        void IntervalEditor_ContentValueChanged(object sender, EventArgs e)
        {
            SchedulerWorkspace.Instance.SelectedInterval = SchedulerWorkspace.Instance.SelectedInterval;
        }

        void Scheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SelectedInterval":
                    // Every control is re-enabled first, and the checks below then lock the fixed
                    // edges, so no lock is carried over from the previous interval.
                    this.DataContext = SchedulerWorkspace.Instance.SelectedInterval;
                        txtStartTime.IsEnabled = true;
                        txtEndTime.IsEnabled = true;
                        startUpButton.IsEnabled = true;
                        startDownButton.IsEnabled = true;
                        endUpButton.IsEnabled = true;
                        endDownButton.IsEnabled = true;
                        // This must run before CreateAddIntervalEditor, because AddIntervalEditor
                        // reads NoActionPanel's visibility to decide whether to bind the checkbox.
                        SetNoActionVisibility();

                        // A scenario must keep at least one interval, so Delete is disabled when
                        // only one is left.
                        if (SchedulerWorkspace.Instance.SelectedScenario != null && SchedulerWorkspace.Instance.SelectedScenario.Intervals.Count == 1) { DeleteButton.IsEnabled = false; }

                        if (SchedulerWorkspace.Instance.SelectedInterval != null)
                        {

                            // A slot starting at 00:00 begins the day, so its start is locked; a
                            // slot ending at 23:59:59 ends the day, so its end is locked.
                            if (TimeSpan.Compare(SchedulerWorkspace.Instance.SelectedInterval.Start, new TimeSpan(0, 0, 0)) == 0)
                            {
                                txtStartTime.IsEnabled = false;
                                startUpButton.IsEnabled = false;
                                startDownButton.IsEnabled = false;
                            }
                            if (TimeSpan.Compare(SchedulerWorkspace.Instance.SelectedInterval.End, new TimeSpan(23, 59, 59)) == 0)
                            {
                                txtEndTime.IsEnabled = false;
                                endUpButton.IsEnabled = false;
                                endDownButton.IsEnabled = false;
                            }

                            CreateAddIntervalEditor();
                        }
                    break;
                case "SelectedScenario":
                    if (SchedulerWorkspace.Instance.SelectedScenario != null)
                    {
                        // Removing and re-adding keeps exactly one subscription, even when the
                        // same scenario is selected again.
                        SchedulerWorkspace.Instance.SelectedScenario.PropertyChanged -= new PropertyChangedEventHandler(SelectedScenario_PropertyChanged);
                        SchedulerWorkspace.Instance.SelectedScenario.PropertyChanged += new PropertyChangedEventHandler(SelectedScenario_PropertyChanged);
                    }
                    break;
            }
        }

        private void SplitButton_Click(object sender, RoutedEventArgs e)
        {
            // SplitInterval returns the index of the interval to select after the split. This
            // assumes a scenario and an interval are selected.
            int newIndex = SchedulerWorkspace.Instance.SelectedScenario.SplitInterval(SchedulerWorkspace.Instance.SelectedInterval); 
            SchedulerInterval newRelativeInterval = SchedulerWorkspace.Instance.SelectedScenario.Intervals[newIndex];
            SchedulerWorkspace.Instance.SelectedInterval = newRelativeInterval;

            EnableDisableSplitButton();
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            SchedulerScenario selectedScenario = SchedulerWorkspace.Instance.SelectedScenario;
            if (selectedScenario != null)
            {
                // DeleteInterval returns the index of the interval to select next; -1 leaves the
                // selection as it is.
                int activeIndex = selectedScenario.DeleteInterval(SchedulerWorkspace.Instance.SelectedInterval);
                if (activeIndex > -1) SchedulerWorkspace.Instance.SelectedInterval = selectedScenario.Intervals[activeIndex];
                if (SchedulerWorkspace.Instance.SelectedScenario.Intervals.Count == 1) { DeleteButton.IsEnabled = false; }
                EnableDisableSplitButton();
            }
        }

        private void EnableDisableSplitButton()
        {
            SchedulerScenario selectedScenario = SchedulerWorkspace.Instance.SelectedScenario;
            // A MaxIntervals of zero or less means there is no limit. Otherwise Split is disabled
            // once the count reaches the limit: with a limit of 4 and 4 intervals, no further
            // split is allowed.
            if (SchedulerWorkspace.Instance.ControlReference.MaxIntervals > 0 && SchedulerWorkspace.Instance.ControlReference.MaxIntervals <= selectedScenario.Intervals.Count)
            {
                SplitButton.IsEnabled = false;
            }
            else
            {
                SplitButton.IsEnabled = true;
            }
        }

        private void txtStartTime_LostFocus(object sender, RoutedEventArgs e)
        {
            ValidateStartTime();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Computes end minus start from hours and minutes only, borrowing an hour when end's
        /// minutes are smaller, and ignores seconds. Example: end 10:05 and start 09:50 give 0
        /// hours and 65 - 50 = 15 minutes, which meets the 15 minute minimum.
        /// </summary>
        private bool CompareTime(TimeSpan end, TimeSpan start)
        {
            bool returnValue = false;

            TimeSpan ts = new TimeSpan();
            if (end.Minutes < start.Minutes)
            {
                ts = new TimeSpan(end.Hours - start.Hours - 1, (end.Minutes + 60) - start.Minutes, 0);
            }
            else
            {
                ts = new TimeSpan(end.Hours - start.Hours, end.Minutes - start.Minutes, 0);
            }

            if (TimeSpan.Compare(ts, new TimeSpan(0, 15, 0)) >= 0)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// A start is valid only if it is before the current end, lies on a quarter hour and leaves
        /// at least 15 minutes. It reads SelectedInterval, so an interval must be selected.
        /// </summary>
        private bool IsValidStartTime(TimeSpan startTime)
        {
            if (TimeSpan.Compare(SchedulerWorkspace.Instance.SelectedInterval.End, startTime) > 0 && IsMinutesPattern (startTime) && CompareTime(SchedulerWorkspace.Instance.SelectedInterval.End, startTime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rules for the end, measured against the current start.
        /// </summary>
        private bool IsValidEndTime(TimeSpan endTime)
        {
            if (TimeSpan.Compare(SchedulerWorkspace.Instance.SelectedInterval.Start, endTime) < 0 && IsMinutesPattern(endTime) && CompareTime(endTime, SchedulerWorkspace.Instance.SelectedInterval.Start))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts minute values of 0, 15, 30 or 45, plus the 23:59 end-of-day marker; seconds are
        /// not checked.
        /// </summary>
        private bool IsMinutesPattern(TimeSpan time)
        {
            int section = 15;
            if (time.Minutes == 0)
            {
                return true;
            }
            if (time.Hours == 23 && time.Minutes == 59)
            {
                return true;
            }
            if ((time.Minutes % section) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only texts of 7 or 8 characters are considered, such as "8:15:00", "08:15:00" or the
        /// "08:0:00" form the step methods produce. A short entry like "08:15" is rejected.
        /// </summary>
        private TimeSpan? ParseTime(string text)
        {
            if (text.Length < 7 || text.Length > 8)
            {
                return null;
            }

            TimeSpan basicEndTime;
            // TryParse supplies the value and Parse is used only to detect failure; the result is
            // rebuilt from hours, minutes and seconds, dropping days and milliseconds.
            TimeSpan.TryParse(text, out basicEndTime);
            try
            {
               TimeSpan.Parse(text);
            }
            catch (Exception)
            {
                return null;
            }
            return new TimeSpan(basicEndTime.Hours, basicEndTime.Minutes, basicEndTime.Seconds);
        }

        private void txtEndTime_LostFocus(object sender, RoutedEventArgs e)
        {
            ValidateEndTime();
        }

        private void txtStartTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ValidateStartTime();
            }
        }
        private void txtEndTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ValidateEndTime();
            }
        }

        /// <summary>
        /// A valid time is pushed through the TextBox binding into the interval. Otherwise a
        /// message is shown and UpdateTarget overwrites the text with the interval's current value,
        /// undoing the edit.
        /// </summary>
        private void ValidateStartTime()
        {
            TimeSpan? startTime = ParseTime(txtStartTime.Text);

            if (startTime != null)
            {
                if (IsValidStartTime((TimeSpan)startTime))
                {
                    BindingExpression be = BindingOperations.GetBindingExpression(txtStartTime, TextBox.TextProperty);
                    be.UpdateSource();
                }
                else
                {
                    // Any parseable but rejected time shows this message, including one that is
                    // only off the quarter-hour grid.
                    MessageBox.Show(Properties.Resources.scheduler_msg_minimum_interval_length_error);
                    BindingExpression binding = BindingOperations.GetBindingExpression(txtStartTime, TextBox.TextProperty);
                    binding.UpdateTarget();
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.scheduler_msg_timeline_error);
                BindingExpression binding = BindingOperations.GetBindingExpression(txtStartTime, TextBox.TextProperty);
                binding.UpdateTarget();
            }
        }

        private void ValidateEndTime()
        {
            TimeSpan? endTime = ParseTime(txtEndTime.Text);

            if (endTime != null)
            {
                if (IsValidEndTime((TimeSpan)endTime))
                {
                    BindingExpression be = BindingOperations.GetBindingExpression(txtEndTime, TextBox.TextProperty);
                    be.UpdateSource();
                }
                else
                {
                    MessageBox.Show(Properties.Resources.scheduler_msg_minimum_interval_length_error);
                    BindingExpression binding = BindingOperations.GetBindingExpression(txtEndTime, TextBox.TextProperty);
                    binding.UpdateTarget();
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.scheduler_msg_timeline_error);
                BindingExpression binding = BindingOperations.GetBindingExpression(txtEndTime, TextBox.TextProperty);
                binding.UpdateTarget();
            }
        }

        /// <summary>
        /// Replaces the value editor for the current category, so changing selection or reference
        /// never stacks editors in the dock.
        /// </summary>
        private void CreateAddIntervalEditor()
        {
            FrameworkElement intervalEditor = EditorManager.CreateEditors(this.IntervalValueType);
            // Only the last child is removed, and only when more than one is present, so the
            // dock's first child stays in place.
            if (ValueEditorDock.Children.Count > 1)
            {
                ValueEditorDock.Children.RemoveAt(ValueEditorDock.Children.Count - 1);
            }
            if (intervalEditor is ICustomEditor)
            {
                ((ICustomEditor)intervalEditor).ContentValueChanged -= new EventHandler(IntervalEditor_ContentValueChanged);
                ((ICustomEditor)intervalEditor).ContentValueChanged += new EventHandler(IntervalEditor_ContentValueChanged);
            }

            AddIntervalEditor(intervalEditor);
        }

        /// <summary>
        /// The editor's DataContext is bound two-way to the selected interval's Value, and its Tag
        /// carries the scenario's Reference. This reads SelectedScenario.Reference, so a scenario
        /// must be selected.
        /// </summary>
        private void AddIntervalEditor(FrameworkElement intervEditor)
        {
            if (intervEditor != null)
            {
                System.Windows.Data.Binding ValueBinding = new System.Windows.Data.Binding("Value");
                ValueBinding.Source = SchedulerWorkspace.Instance.SelectedInterval;
                ValueBinding.Mode = BindingMode.TwoWay;
                intervEditor.SetBinding(FrameworkElement.DataContextProperty, ValueBinding);
                intervEditor.Tag = SchedulerWorkspace.Instance.SelectedScenario.Reference;
                intervEditor.SetValue(DockPanel.DockProperty, System.Windows.Controls.Dock.Left);
                ValueEditorDock.Children.Add(intervEditor);

                // The checkbox is bound to IgnoreValue only while the panel is visible;
                // CheckUncheckNoAction then applies the bound state to the new editor at once.
                if (NoActionPanel.Visibility == Visibility.Visible && SchedulerWorkspace.Instance.SelectedInterval != null)
                {
                    System.Windows.Data.Binding IgnoreBinding = new System.Windows.Data.Binding("IgnoreValue");
                    IgnoreBinding.Source = SchedulerWorkspace.Instance.SelectedInterval;
                    IgnoreBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
                    NoActionCbx.SetBinding(CheckBox.IsCheckedProperty, IgnoreBinding);
                    CheckUncheckNoAction();
                }
            }
            else
            {
                // A collapsed placeholder keeps the dock's child count the same as with a real
                // editor, so later replacement and the Children[1] lookup act on this slot.
                System.Windows.Controls.Label intervalLabel = new System.Windows.Controls.Label();

                intervalLabel.Visibility = System.Windows.Visibility.Collapsed;

                ValueEditorDock.Children.Add(intervalLabel);
            }
        }

        /// <summary>
        /// Checked hides the dock's second child, the value editor, and unchecked shows it again;
        /// Hidden rather than Collapsed keeps the layout steady. An indeterminate (null) state
        /// changes nothing.
        /// </summary>
        private void CheckUncheckNoAction()
        {
            bool? checkedBox = NoActionCbx.IsChecked;
            if (checkedBox.HasValue)
            {
                if (NoActionCbx.IsChecked.Value == true)
                {
                    if (ValueEditorDock.Children.Count > 1) ValueEditorDock.Children[1].Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    if (ValueEditorDock.Children.Count > 1) ValueEditorDock.Children[1].Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Resolved in steps: the selected scenario's category, the configurator found from this
        /// control, then that category's IntervalValueType. Null is returned if any step finds
        /// nothing.
        /// </summary>
        private Type IntervalValueType
        {
            get
            {
                SchedulerScenario selectedScenario = SchedulerWorkspace.Instance.SelectedScenario;
                if (selectedScenario != null)
                {
                    String selectedWorkspace = selectedScenario.Category;
                    SchedulerConfigurator configuratorControl = SchedulerWorkspace.GetConfiguratorControl(this);
                    if (configuratorControl != null)
                    {
                        SchedulerCategory schedulerCategory = configuratorControl.GetSchedulerCategory(selectedWorkspace);
                        if (schedulerCategory != null)
                        {
                            return schedulerCategory.IntervalValueType;
                        }
                    }
                }
                return null;
            }
        }
        #endregion

    }
    /// <summary>
    /// Inverts a nullable bool in both directions: true gives false and false gives true. Null or
    /// any non-bool value becomes null, because the as cast yields null and negating it stays null.
    /// </summary>
    internal class ReverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return (!(value as bool?));
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return (!(value as bool?));
            }
            return null;
        }
    }
}
