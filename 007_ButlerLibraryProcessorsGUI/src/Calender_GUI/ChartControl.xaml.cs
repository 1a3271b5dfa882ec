/*
 * Shows one filled daily chart per scenario for a single date range and lets the user edit its
 * switch points, then hands the edited data back to the caller. initChart must run first. It
 * builds the charts in the same order as the scenario list, so a port's index in that list is also
 * its chart's index, and it loads the matching switch points. Mouse clicks store the chosen chart
 * and point in the shared fields mChart, mPoint and mIsSelected, and the editor handlers read them
 * through SaveSwitchPoint. The caller reads results back with IsChanged, GetSwitchPoints,
 * GetDescription and GetDateRange, each of which finds its chart by port UUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Swordfish.WPF.Charts;
using Butler.WSContracts.Processor.Calender;
using Butler.Core.ErrorHandling;
using Butler.WSContracts.TypeInfo;
using Butler.WSContracts.Service;
using Butler.WSContracts;

namespace Butler.Library.Processors.GUI.Calender_GUI
{
    /// <summary>
    /// Interaktionslogik für ChartControl.xaml
    /// </summary>
    public partial class ChartControl : UserControl
    {
        private WSDateRange mDateRange;
        private List<WSScenario> mScenarios;
        /// <summary>
        /// Left at its default, midnight of the first day, so switch point times become seconds
        /// since midnight and convert back onto that day.
        /// </summary>
        private DateTime mStartTime = new DateTime();
        /// <summary>
        /// One chart per scenario, in the same order as mScenarios; getIndex depends on that order.
        /// </summary>
        private List<XYLineChart> Charts;
        /// <summary>
        /// Coordinate of the point being edited; when mIsSelected is set, SaveSwitchPoint removes
        /// this exact point before it inserts the new one.
        /// </summary>
        private Point mPoint;
        private XYLineChart mChart;
        /// <summary>
        /// True once mPoint refers to a point already on mChart, so the next save replaces that
        /// point instead of adding a second one.
        /// </summary>
        private bool mIsSelected;
        /// <summary>
        /// Set while the value combo box is refilled, so its SelectionChanged does not save a
        /// half-built selection.
        /// </summary>
        private bool combolocked;
        
        /// <summary>
        /// Set by any weekday or date picker change and cleared by initChart and GetDateRange, so
        /// the caller can tell whether the range needs saving.
        /// </summary>
        public bool DateChanged { get; set; }

        public ChartControl()
        {
            InitializeComponent();
            Charts = new List<XYLineChart>();
        }

        /// <summary>
        /// Call once: it appends rows and charts without clearing earlier ones. mMainClient is used
        /// only here, to fetch each scenario's type, whose lookup table turns the chart into a list
        /// of named values.
        /// </summary>
        public void initChart(WSDateRange dr, List<WSScenario> wss,IServer mMainClient)
        {
            mDateRange = dr;
            mScenarios = wss;
            foreach (WSScenario s in mScenarios)
            {
                XYLineChart l = new XYLineChart();
                l.YAxisLabel = s.Description;
                WSTypeInfo ti = new WSTypeInfo();
                ti.TypeId = s.TypeInfo.TypeId;
                ti.SubtypeId = s.TypeInfo.SubtypeId;
                WSAbstractType at = mMainClient.GetAbstractType(ti);
                if (at != null)
                {
                    if (at.LookupTable.Count > 0)
                    {
                        foreach (KeyValuePair<string, Dictionary<string, string>> pair in at.LookupTable)
                        {
                            // Takes the two-letter language prefix of the current culture, for
                            // example de from de-DE, so every lookup entry needs a text under that
                            // key.
                            l.Values.Add(pair.Value[System.Globalization.CultureInfo.CurrentCulture.Name.Substring(0, 2)]);
                        }
                    }
                    else if (at.Maximum != null)
                        l.YMax = (double)at.Maximum;
                }
                // The row is added before the chart is placed, and Charts.Count is still the old
                // count, so the first scenario goes to row 0, the second to row 1.
                ChartGrid.RowDefinitions.Add(new RowDefinition());
                Grid.SetRow(l, Charts.Count);
                ChartGrid.Children.Add(l);
                Charts.Add(l);
            }
            // Both side columns start narrow at 10 and are widened to 160 only when there is
            // something to show.
            DateRangeGrid.Width = new GridLength(10);
            EditSwitchPointGrid.Width = new GridLength(10);
            expEdit.IsExpanded = false;
            dtpFrom.SelectedDate = mDateRange.StartTime;
            dtpTo.SelectedDate = mDateRange.EndTime;
            if (mDateRange.StartTime.HasValue && mDateRange.EndTime.HasValue)
            {
                dtpFrom.Visibility = System.Windows.Visibility.Visible;
                lFrom.Visibility = System.Windows.Visibility.Visible;
                dtpTo.Visibility = System.Windows.Visibility.Visible;
                lTo.Visibility = System.Windows.Visibility.Visible;
                DateRangeGrid.Width = new GridLength(160);
            }
            //init weekdays
            //weekday enum starts with Sunday, we want to start with monday
            if (mDateRange.Weekdays.Count > 0)
            {
                foreach(DayOfWeek d in mDateRange.Weekdays)
                {
                    // Maps DayOfWeek, which counts from Sunday as 0, onto the list, which starts
                    // at Monday: Monday 1 gives (1+6)%7 = 0, and Sunday 0 gives 6.
                    int idx = ((int)d + 6) % 7;
                    Weekdays.SelectedItems.Add(Weekdays.Items[idx]);
                }

                DateRangeGrid.Width = new GridLength(160);
            }
            updateScenarioLines();
            // Setting the pickers and selecting weekdays above fire SelectedDateChanged, so the
            // flag is cleared last and only user changes are reported.
            DateChanged = false;
        }

        /// <summary>
        /// return all scenario switch points for the chart with the given port id
        /// </summary>
        /// <param name="portID"></param>
        /// <returns></returns>
        public WSScenarioSwitchPoints GetSwitchPoints(WSIdentifier portID)
        {
            WSScenarioSwitchPoints s = new WSScenarioSwitchPoints();
            int idx = getIndex(portID);
            if (idx < 0)
                return null;
            s.SwitchPoints = new List<WSSwitchPoint>();
            // Reads the first primitive, which updateLine adds only when the scenario has switch
            // points for this date range.
            foreach (Point p in Charts[idx].Primitives[0].Points)
            {
                WSSwitchPoint w = new WSSwitchPoint();
                w.Value = p.Y;
                // X is seconds since midnight, so X = 23400 becomes 06:30 on mStartTime's day; Y
                // is stored unchanged as the value.
                w.TimeStamp = mStartTime.AddSeconds(p.X);
                s.SwitchPoints.Add(w);
            }
            if (mDateRange != null)
                s.DateRangeID = mDateRange.DateRangeID;
            // Clearing the flag makes IsChanged report false afterwards, so callers must check
            // IsChanged before fetching.
            Charts[idx].IsChanged = false;
            return s;
        }

        /// <summary>
        /// return the description of the chart with the given port id
        /// </summary>
        /// <param name="portID"></param>
        /// <returns></returns>
        public string GetDescription(WSIdentifier portID)
        {
            int idx = getIndex(portID);
            if (idx < 0)
                return null;
            return Charts[idx].YAxisLabel;
        }

        /// <summary>
        /// get the dateRange and update if some changes have been made
        /// </summary>
        /// <returns></returns>
        public WSDateRange GetDateRange()
        {
            // The pickers always overwrite the stored start and end, including null when a picker
            // is cleared.
            mDateRange.StartTime = dtpFrom.SelectedDate;
            mDateRange.EndTime = dtpTo.SelectedDate;
            //fill weekdays
            try
            {
                // With no weekday ticked, the stored weekday list is kept as it was.
                if (Weekdays.SelectedItems.Count > 0)
                {
                    mDateRange.Weekdays = new List<DayOfWeek>();
                    foreach (ListBoxItem lbi in Weekdays.SelectedItems)
                    {
                        if (Enum.IsDefined(typeof(DayOfWeek), lbi.Tag))
                            mDateRange.Weekdays.Add((DayOfWeek)Enum.Parse(typeof(DayOfWeek), lbi.Tag.ToString()));
                    }
                }
            }
            catch
                (Exception ex)
            {
                // The exception is only logged; the range is still returned with whatever was
                // filled in before it.
                LogHandler.Instance.LogException("CalenderConfig at GetDateRang", ex);
            }
            DateChanged = false;
            return mDateRange;
        }

        /// <summary>
        /// check if the chart with the given port id has changed since the last call of GetSwitchPoints
        /// </summary>
        /// <param name="portID"></param>
        /// <returns></returns>
        public bool IsChanged(WSIdentifier portID)
        {
            int idx = getIndex(portID);
            if (idx < 0)
                return false;

            return Charts[idx].IsChanged;
        }

        /// <summary>
        /// save the current switchpoint on the chart
        /// </summary>
        public void SaveSwitchPoint()
        {
            try
            {
                // An empty name box, as left by closeEditSwitchPoint, turns a save into a no-op. A
                // click sets mChart before it fills the name box.
                if (lChartName.Text.Length > 0)
                {
                    // Name and changed flag are set before any parsing, so they stay set even when
                    // the time or value below fails and the empty catch drops the rest.
                    mChart.YAxisLabel = lChartName.Text;
                    mChart.IsChanged = true;
                    TimeSpan ts = TimeSpan.Parse(maskedTime.Text);
                    double d;
                    // Charts with named values store the combo index scaled by ValueSpacing, for
                    // example index 2 with spacing 1 gives 2; other charts take the typed number.
                    if (mChart.Values.Count > 0)
                        d = cBValue.SelectedIndex * mChart.ValueSpacing;
                    else
                        d = double.Parse(tBValue.Text);
                    if (mIsSelected)
                    {
                        // Removing the previous mPoint first makes an edit move the point instead
                        // of leaving a copy behind.
                        mChart.RemovePoint(mPoint);
                    }
                    mPoint = new System.Windows.Point(ts.TotalSeconds, d);
                    mChart.InsertPoint(mPoint);
                    // From here on, further saves replace the point that was just inserted.
                    mIsSelected = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// update all charts if the scenario or the date/weekday have been changed
        /// </summary>
        private void updateScenarioLines()
        {
            for (int i = 0; i < mScenarios.Count; i++)
            {
                //check first if the scenario has a default switchpoint with matching daterangeID
                //otherwise loop through the scenarios additional switchpoints
                if (mScenarios[i].DefaultSwitchPoints.DateRangeID != null && mDateRange.DateRangeID.UUID.Equals(mScenarios[i].DefaultSwitchPoints.DateRangeID.UUID))
                {
                    updateLine(i, mScenarios[i].DefaultSwitchPoints);
                    continue;
                }
                else
                {
                    // When no additional set matches, null is passed and the chart is left empty.
                    updateLine(i, mScenarios[i].AdditionalSwitchPoints.FirstOrDefault(a => a.DateRangeID.UUID.Equals(mDateRange.DateRangeID.UUID)));
                }
            }
        }

        /// <summary>
        /// clear all plotlines and write all in the switchpoints object into the first line
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="wsssp"></param>
        private void updateLine(int idx, WSScenarioSwitchPoints wsssp)
        {
            // Clearing first means the chart shows only the new set; the time range always spans
            // one day from mStartTime.
            Charts[idx].Primitives.Clear();
            Charts[idx].setTimeRange(mStartTime, mStartTime.AddDays(1));
            if(wsssp != null)
                Charts[idx].Primitives.Add(getLine(wsssp));
            Charts[idx].RedrawPlotLines();
        }

        /// <summary>
        /// create a plotline from all switchpoints object(caklculate how many seconds from 0h00 an which height the line should be based on the value)
        /// </summary>
        /// <param name="wsssp"></param>
        /// <returns></returns>
        private ChartPrimitive getLine(WSScenarioSwitchPoints wsssp)
        {
            ChartPrimitive cp = new ChartPrimitive();
            cp.Filled = true;
            // The line ends at 23:59:59, which is 86399 seconds.
            cp.EndValue = getSeconds(mStartTime.AddDays(1).AddSeconds(-1));
            foreach (WSSwitchPoint sp in wsssp.SwitchPoints)
            {
                cp.AddPoint(getSeconds(sp.TimeStamp), sp.Value);
            }
            return cp;
        }

        /// <summary>
        /// get the seconds of the time of day relative to the start time
        /// </summary>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        private double getSeconds(DateTime timestamp)
        {
            // Only the time of day counts, so the date of a timestamp is ignored; with mStartTime
            // at midnight, 18:00 gives 64800.
            return (timestamp.TimeOfDay - mStartTime.TimeOfDay).TotalSeconds;
        }

        /// <summary>
        /// get the index of the charts array which is related to the given port id
        /// </summary>
        /// <param name="portID"></param>
        /// <returns></returns>
        private int getIndex(WSIdentifier portID)
        {
            // Returns -1 when no scenario has that port UUID, which the public getters turn into
            // null or false.
            return mScenarios.FindIndex(s => s.PortID.UUID.Equals(portID.UUID));
        }

        /// <summary>
        /// open the expander to edit the switchpoint
        /// </summary>
        private void OpenEditSwitchPoint()
        {
            // The point at index 0 cannot be edited; removeSwitchPoint likewise removes only
            // points at indexes above 0.
            if (mChart.GetIndex(mChart.ActualCoordinate) == 0)
                return;

            mPoint = mChart.ActualCoordinate;
            // A locked chart counts as a selected point; otherwise the click selects a point only
            // when GetPoint returns exactly the clicked coordinate.
            mIsSelected = mChart.IsLocked;
            if (!mIsSelected)
            {
                Point p = mChart.GetPoint(mPoint.X, mPoint.Y);
                if (p.X == mPoint.X && p.Y == mPoint.Y)
                {

                    mPoint = p;
                    mIsSelected = true;
                }
            }
            
            if (mChart.Values.Count > 0)
            {
                combolocked = true;
                cBValue.Items.Clear();
                foreach (string s in mChart.Values)
                {
                    cBValue.Items.Add(s);
                }
                // The point's Y is used directly as the combo index.
                cBValue.SelectedIndex = (int)mPoint.Y;
                combolocked = false;
                cBValue.Visibility = System.Windows.Visibility.Visible;
                tBValue.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                cBValue.Visibility = System.Windows.Visibility.Hidden;
                tBValue.Visibility = System.Windows.Visibility.Visible;
                tBValue.Text = mPoint.Y.ToString();
            }
            
            // The chart converts X back into a clock time for the time field.
            maskedTime.Text = mChart.FromPointSeconds(mPoint.X).ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            EditSwitchPointGrid.Width = new GridLength(160);
            expEdit.IsExpanded = true;
            //save it directly when it is a new point
            if (!mIsSelected)
                SaveSwitchPoint();
        }

        /// <summary>
        /// remove the current switchpoint from the chart
        /// </summary>
        private void removeSwitchPoint()
        {
            // Does nothing when no chart has been clicked yet or the point sits at index 0.
            if (mChart != null && mChart.GetIndex(mPoint) > 0)
            {
                mChart.RemovePoint(mPoint);
                closeEditSwitchPoint();
            }
        }

        /// <summary>
        /// close the expander
        /// </summary>
        private void closeEditSwitchPoint()
        {
            // Only the column is shrunk; the expander keeps its state. Clearing the name stops
            // further saves until a chart is clicked again.
            EditSwitchPointGrid.Width = new GridLength(10);
            lChartName.Text = "";
        }

        /// <summary>
        /// set the changed flag for the date range selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            DateChanged = true;
        }

        /// <summary>
        /// check the entered time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maskedTime_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A valid time clears the error marks and saves at once; an invalid one turns the
            // field red and leaves the chart unchanged.
            try
            {
                TimeSpan ts = TimeSpan.Parse(maskedTime.Text);
                maskedTime.Foreground = new SolidColorBrush(Colors.Black);
                lTimeError.Visibility = System.Windows.Visibility.Hidden;
                SaveSwitchPoint();
            }
            catch
            {
                maskedTime.Foreground = new SolidColorBrush(Colors.Red);
                lTimeError.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// check the entered value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBValue_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same check as for the time: a parsable number saves at once, anything else only
            // shows the error label.
            try
            {
                double d = double.Parse(tBValue.Text);
                tBValue.Foreground = new SolidColorBrush(Colors.Black);
                lValueError.Visibility = System.Windows.Visibility.Hidden;
                SaveSwitchPoint();
            }
            catch
            {
                tBValue.Foreground = new SolidColorBrush(Colors.Red);
                lValueError.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// edit or add a switchpoint on the chart under the mouse
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Only the first chart under the mouse is used. Its label is copied into the name box
            // before the editor opens, because SaveSwitchPoint needs a name that is not empty.
            foreach (XYLineChart c in Charts)
            {
                if (c.IsMouseOver)
                {
                    mChart = c;
                    lChartName.Text = mChart.YAxisLabel;
                    OpenEditSwitchPoint();
                    break;
                }
            }
        }

        /// <summary>
        /// remove a switchpoint from the chart
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            foreach (XYLineChart c in Charts)
            {
                if (c.IsMouseOver)
                {
                    mChart = c;
                    // The point to remove is the one under the cursor, not the one shown in the
                    // editor.
                    mPoint = c.ActualCoordinate;
                    removeSwitchPoint();
                    break;
                }
            }
        }

        /// <summary>
        /// remove the current switchpoint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bDelete_Click(object sender, RoutedEventArgs e)
        {
            // Removes mPoint, the point currently shown in the editor.
            removeSwitchPoint();
        }

        /// <summary>
        /// close the edit point expander. Reset all fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void expEdit_Collapsed(object sender, RoutedEventArgs e)
        {
            // Collapsing by hand closes the editor the same way a removal does.
            closeEditSwitchPoint();
        }

        /// <summary>
        /// save the changed switchpoint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cBValue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped while OpenEditSwitchPoint refills the list, so only a user's choice saves.
            if (!combolocked)
                SaveSwitchPoint();
        }
    }
}
