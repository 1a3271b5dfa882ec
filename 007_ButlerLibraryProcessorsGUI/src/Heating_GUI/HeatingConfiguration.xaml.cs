/*
 * Code-behind for the heating settings panel. A data grid shows each heating scenario as a row,
 * with 96 quarter-hour columns generated when its field layout initializes, and the edit bar below
 * binds to the configuration's SelectedInterval. Clicking a quarter-hour cell maps the cell's
 * column back to the scenario interval that covers it and makes that interval the
 * SelectedInterval, so the step buttons, Split and Delete all act on it. Split and Delete find the
 * interval again in the active row's scenario by matching Start and End, then rewrite that
 * scenario's interval list. One configuration object serves both as the DataContext and as the
 * field every handler reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using System.Windows;
using Butler.Library.Processors.GUI.Heating_GUI.Behaviour;
using Butler.Library.Processors.GUI.Heating_GUI.Heating;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Butler.Library.Processors.GUI.Heating_GUI
{
    /// <summary>
    /// Interaction logic for HeatingConfiguration.xaml
    /// </summary>
    public partial class HeatingConfiguration
    {
        /// <summary>
        /// Replaced in the constructor by the instance that becomes the DataContext.
        /// </summary>
        private Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingConfiguration heatingConfig = new Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingConfiguration(true);
        private IntervalEditor intervalEditor = new IntervalEditor();
        /// <summary>
        /// Receives exception messages from the parse and validation helpers: the step helpers
        /// append to it, while the validators overwrite it.
        /// </summary>
        private string errorMessage = "";

        public List<System.Windows.Media.Brush> intervalColors = new List<Brush>();

        public HeatingConfiguration()
        {
            this.InitializeComponent();
            // This instance becomes the DataContext and then the field, so the bindings and the
            // click handlers work on the same scenarios list.
            Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingConfiguration heatingConfig = new Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingConfiguration(true);
            this.DataContext = heatingConfig;
            this.heatingConfig = heatingConfig;
        }

        /// <summary>
        /// Maps a grid cell to the interval that covers it: the record index selects the scenario
        /// and the field index selects the quarter-hour column. Quarter-hour column i is at field
        /// index first + i, first being the index of "Subinterval0" (after the fields the grid
        /// generates for the scenario's properties), so with first = 8 an interval from 08:00 to
        /// 23:00 covers fields 8 + 32 = 40 up to, but not including, 8 + 92 = 100. End is
        /// exclusive, and a fresh HeatingInterval is
        /// returned when no interval covers the cell, for example the 23:45 column when the last
        /// interval ends at 23:45.
        /// </summary>
        private Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingInterval GetSelectedInterval(Infragistics.Windows.DataPresenter.Cell selectedCell)
        {
            int fieldIndex = selectedCell.Field.Index;
            int scenarioIndex = selectedCell.Record.Index;
            int first = this.HeatingConfiguratorDP.FieldLayouts[0].Fields["Subinterval0"].Index;
            HeatingScenario heatingSceanrio = this.heatingConfig.Scenarios[scenarioIndex];

            foreach (HeatingInterval hi in heatingSceanrio.Intervals)
            {
                int fieldFromIndex = first + hi.Start.Hours * 4 + hi.Start.Minutes / 15;
                int fieldEndIndex = first + hi.End.Hours * 4 + hi.End.Minutes / 15;

                if (fieldIndex >= fieldFromIndex && fieldIndex < fieldEndIndex)
                {
                    return hi;
                }

            }
            return new HeatingInterval();

        }

        private void HilightInterval(Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingInterval hi)
        {
            foreach (HeatingScenario h in this.heatingConfig.Scenarios)
            {
                // Setting the last interval's Start to midnight and back leaves its value
                // unchanged; only the two setter calls on each scenario have an effect.
                TimeSpan temp = h.Intervals[h.Intervals.Count - 1].Start;
                h.Intervals[h.Intervals.Count - 1].Start = new TimeSpan(0, 0, 0);
                h.Intervals[h.Intervals.Count - 1].Start = temp;
            }
        }

        /// <summary>
        /// Reads the grid's ActiveCell rather than the selected items in the event args, and reacts
        /// only to columns from the first quarter-hour cell ("Subinterval0") on.
        /// </summary>
        private void HeatingConfiguratorDP_SelectedItemsChanged(object sender, Infragistics.Windows.DataPresenter.Events.SelectedItemsChangedEventArgs e)
        {
            Cell selectedCell = null;

            if (this.HeatingConfiguratorDP.ActiveCell != null)
            {
                selectedCell = this.HeatingConfiguratorDP.ActiveCell;
                int y = selectedCell.Record.Index;

                if (selectedCell.Field.Index >= this.HeatingConfiguratorDP.FieldLayouts[0].Fields["Subinterval0"].Index)
                {
                    this.heatingConfig.SelectedInterval = GetSelectedInterval(selectedCell);
                    HilightInterval(this.heatingConfig.SelectedInterval);
                }
            }
        }

        /// <summary>
        /// Adds one unbound column per quarter hour, 96 in all, and then a delete column pinned to
        /// the right edge. Each quarter-hour cell is a plain TextBlock whose text and background
        /// both bind to the row's data item through converters. The text converter gets the slot
        /// number i, and the background converter gets it together with the shared configuration.
        /// </summary>
        private void HeatingConfiguratorDP_FieldLayoutInitialized(object sender, Infragistics.Windows.DataPresenter.Events.FieldLayoutInitializedEventArgs e)
        {
            for (int i = 0; i < 96; i++)
            {
                UnboundField unboundField = new UnboundField();

                //Name
                unboundField.Name = "Subinterval" + i.ToString();

                //Width
                unboundField.Width = new FieldLength(25);

                //Label
                int lIndex = i / 4;

                string label = "";

                // Only full hours show a two-digit hour and the other three columns show the
                // minutes, so i = 40 reads "10" and i = 37 (hour 9) reads ":15".
                if (i % 4 == 0)
                {
                    if (lIndex < 10)
                    {
                        label = "0" + lIndex.ToString();
                    }
                    else
                    {
                        label = lIndex.ToString();
                    }

                }
                else if (i % 4 == 1)
                {
                    label = ":15";
                }
                else if (i % 4 == 2)
                {
                    label = ":30";
                }
                else if (i % 4 == 3)
                {
                    label = ":45";
                }

                unboundField.Label = label;

                //Style

                Style s = new Style();
                s.TargetType = typeof(CellValuePresenter);

                ControlTemplate ct = new ControlTemplate(typeof(CellValuePresenter));
                FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));

                // The converter parameter is fixed per column, so each cell's converters know its
                // slot without reading the field itself.
                Binding backgroundBinding = new Binding("DataItem.Instance");
                backgroundBinding.Converter = new ScenarioToBackgroundConverter();
                ScenarioParent parent = new ScenarioParent(i, this.heatingConfig);
                backgroundBinding.ConverterParameter = parent;

                factory.SetBinding(TextBlock.BackgroundProperty, backgroundBinding);

                Binding textValueBinding = new Binding("DataItem.Instance");
                textValueBinding.Converter = new ScenarioToTextValue();
                textValueBinding.ConverterParameter = i;

                factory.SetBinding(TextBlock.TextProperty, textValueBinding);
                ct.VisualTree = factory;

                // This is Control's Template property, reached through UserControl. Because the
                // style targets CellValuePresenter, the setter replaces the whole cell presenter
                // template with the TextBlock.
                s.Setters.Add(new Setter(UserControl.TemplateProperty, ct));


                FieldSettings fs1 = new FieldSettings();
                fs1.AllowResize = false;
                fs1.CellValuePresenterStyle = s;

                unboundField.Settings = fs1;

                e.FieldLayout.Fields.Add(unboundField);
            }

            Field delField = new Field();
            delField.Name = "DelField";
            delField.Label = "";
            delField.Width = new FieldLength(25);
            delField.FixedLocation = FixedFieldLocation.FixedToFarEdge;
            FieldSettings fs = new FieldSettings();
            fs.AllowResize = false;
            // FindResource throws if the key is not found. The style's button routes its clicks to
            // deleteScenarioButton_Click.
            fs.CellValuePresenterStyle = (Style)this.FindResource("deleteButtonStyle");

            delField.Settings = fs;

            e.FieldLayout.Fields.Add(delField);
        }

        #region Event handling
        /// <summary>
        /// One shared IntervalEditor serves every quarter-hour cell: its DataContext is re-pointed
        /// at the interval covering the adorned cell. Other columns get no adorning editor.
        /// </summary>
        private void OnRequestAdorningEditor(object sender, RequestAdorningEditorRoutedEventArgs e)
        {
            if (e.AdornedCell.Field.Name.StartsWith("Subinterval"))
            {
                intervalEditor.DataContext = this.GetSelectedInterval(e.AdornedCell);

                intervalEditor.Visibility = System.Windows.Visibility.Visible;

                e.AdorningEditor = intervalEditor;
            }
            else
            {
                e.AdorningEditor = null;
            }
        }
        #endregion

        #region Add Scenario
        /// <summary>
        /// Returns false and shows a message box when the grid has no active record; deleting a
        /// scenario checks this before reading ActiveRecord.Index.
        /// </summary>
        private bool ValidateAdd()
        {
            string illegalFields = "";

            if (this.HeatingConfiguratorDP.ActiveRecord == null)
            {
                illegalFields = "No scenario selected.Please select one and retry!";
            }
            if (illegalFields != "")
            {
                MessageBox.Show(illegalFields);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Off-grid minutes such as 08:10 are thrown into the same catch as parse failures, so both
        /// cases return false and store the exception message.
        /// </summary>
        private bool ValidateTime(string time)
        {
            try
            {
                System.TimeSpan timeSpan = System.TimeSpan.Parse(time);
                if (timeSpan.Minutes % 15 != 0)
                {
                    throw new Exception("");
                }
            }
            catch (Exception e)
            {
                this.errorMessage = e.Message;
                return false;
            }
            return true;
        }

        private bool ValidateTemperature(string temp)
        {
            try
            {
                Convert.ToDouble(temp);
            }
            catch (Exception e)
            {
                this.errorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The default scenario's three intervals cover 00:00 to 23:45 without gaps. The 23:00 to
        /// 23:45 interval is added last so it stays the final entry, which Delete treats as the end
        /// of the day. The period is active Monday to Friday only.
        /// </summary>
        private void AddNewScenarioRow()
        {
            HeatingScenario scenario = new HeatingScenario();
            HeatingInterval intervalLast = new HeatingInterval(new System.TimeSpan(23, 0, 0), new System.TimeSpan(23, 45, 0), 20f);
            HeatingInterval interval1 = new HeatingInterval(new System.TimeSpan(0, 0, 0), new System.TimeSpan(8, 0, 0), 25f);
            HeatingInterval interval2 = new HeatingInterval(new System.TimeSpan(8, 0, 0), new System.TimeSpan(23, 0, 0), 25f);
            scenario.AddInterval(interval1);
            scenario.AddInterval(interval2);
            scenario.AddInterval(intervalLast);

            HeatingPeriod hp = new HeatingPeriod();
            hp.MondayActive = true;
            hp.TuesdayActive = true;
            hp.WednesdayActive = true;
            hp.ThursdayActive = true;
            hp.FridayActive = true;
            hp.SaturdayActive = false;
            hp.SundayActive = false;
            scenario.Period = hp;
            this.heatingConfig.Scenarios.Add(scenario);
        }
        #endregion

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Steps a time text forward by 15 minutes, wrapping 23:45 to 00:00. The 15 is added to the
        /// minutes as they stand, so the result stays on the quarter-hour grid only if the input
        /// was on it. Minutes are not zero-padded: 08:45 becomes "09:0:00", which TimeSpan.Parse
        /// still reads as nine hours. Unparseable text leaves the box unchanged and appends the
        /// message to errorMessage. The new text reaches SelectedInterval through the box's two-way
        /// binding in the XAML.
        /// </summary>
        private void IncreaseTimeValue(System.Windows.Controls.TextBox textBox)
        {
            string tmpText = textBox.Text;
            int hours = 0;
            int minutes = 0;
            try
            {
                System.TimeSpan timespan = System.TimeSpan.Parse(tmpText);

                if (timespan.Hours == 23 && timespan.Minutes == 45)
                {
                    hours = 0;
                    minutes = 0;
                }
                else
                {
                    if (timespan.Minutes >= 45)
                    {
                        hours = (timespan.Hours + 1) % 24;
                        minutes = timespan.Minutes - 45;
                    }
                    else
                    {
                        hours = timespan.Hours;
                        minutes = timespan.Minutes + 15;
                    }
                }

                string hourString = hours < 10 ? "0" + hours.ToString() : hours.ToString();
                string minutesString = minutes.ToString();

                textBox.Text = hourString + ":" + minutesString + ":00";

            }
            catch (Exception x)
            {
                this.errorMessage += x.Message;
            }
            return;
        }

        /// <summary>
        /// Counterpart of IncreaseTimeValue: steps back 15 minutes and wraps 00:00 to 23:45, so
        /// 09:00 becomes "08:45:00" and 08:15 becomes "08:0:00".
        /// </summary>
        private void DecreaseTimeValue(System.Windows.Controls.TextBox textBox)
        {
            string tmpText = textBox.Text;
            int hours = 0;
            int minutes = 0;
            try
            {
                System.TimeSpan timespan = System.TimeSpan.Parse(tmpText);

                if (timespan.Hours == 0 && timespan.Minutes == 0)
                {
                    hours = 23;
                    minutes = 45;
                }
                else
                {
                    if (timespan.Minutes < 15)
                    {
                        hours = (timespan.Hours + 23) % 24;
                        minutes = timespan.Minutes + 45;
                    }
                    else
                    {
                        hours = timespan.Hours;
                        minutes = timespan.Minutes - 15;
                    }
                }

                string hourString = hours < 10 ? "0" + hours.ToString() : hours.ToString();
                string minutesString = minutes.ToString();

                textBox.Text = hourString + ":" + minutesString + ":00";

            }
            catch (Exception x)
            {
                this.errorMessage += x.Message;
            }
            return;
        }

        private void startUpButton_Click(object sender, RoutedEventArgs e)
        {
            IncreaseTimeValue(this.txtStartTime);
        }

        private void startDownButton_Click(object sender, RoutedEventArgs e)
        {
            DecreaseTimeValue(this.txtStartTime);
        }

        private void endUpButton_Click(object sender, RoutedEventArgs e)
        {
            IncreaseTimeValue(this.txtEndTime);
        }

        private void endDownButton_Click(object sender, RoutedEventArgs e)
        {
            DecreaseTimeValue(this.txtEndTime);
        }

        /// <summary>
        /// Steps the temperature by step degrees; a decimal such as "20.5" gives "21.5". Text that is
        /// no number leaves the box unchanged and appends the message to errorMessage.
        /// </summary>
        private void StepValue(int step)
        {
            try
            {
                this.txtValue.Text = (Convert.ToDouble(this.txtValue.Text) + step).ToString();
            }
            catch (Exception x)
            {
                this.errorMessage += x.Message;
            }
        }

        private void valueUpButton_Click(object sender, RoutedEventArgs e)
        {
            StepValue(1);
        }

        private void valueDownButton_Click(object sender, RoutedEventArgs e)
        {
            StepValue(-1);
        }


        /// <summary>
        /// Splits the selected interval at its midpoint on the quarter-hour grid into two intervals
        /// with the same temperature, placed where the original stood in the list.
        /// </summary>
        private void SplitButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing to act on until a quarter-hour cell has been activated.
            if (this.heatingConfig.SelectedInterval == null || this.HeatingConfiguratorDP.ActiveCell == null)
                return;

            //Start & End from selected interval
            TimeSpan selectedIntervalStart = this.heatingConfig.SelectedInterval.Start;
            TimeSpan selectedIntervalEnd = this.heatingConfig.SelectedInterval.End;

            //Index of selected scenario
            int scIndex = this.HeatingConfiguratorDP.ActiveCell.Record.Index;

            // The interval is found again by equal Start and End, and the loop stops at the first
            // match.
            for (int currentInterval = 0; currentInterval < this.heatingConfig.Scenarios[scIndex].Intervals.Count; currentInterval++)
            {
                if (TimeSpan.Compare(this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Start, selectedIntervalStart) == 0 &&
                        TimeSpan.Compare(this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].End, selectedIntervalEnd) == 0)
                {
                    //Calculations for new Split
                    int firstIntervalStart = this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Start.Hours * 4 + this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Start.Minutes / 15;
                    int firstIntervalEnd = this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].End.Hours * 4 + this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].End.Minutes / 15;
                    // Both ends are counted in quarter-hour slots and the midpoint is rounded
                    // down: 08:00 to 23:00 gives slots 32 and 92, so the midpoint is 62.
                    int intervalDistance = (firstIntervalStart + firstIntervalEnd) / 2;
                    // The minutes term reduces to (intervalDistance % 4) * 15, so slot 62 gives 15
                    // hours and 2 * 15 = 30 minutes, which is 15:30. A one-slot interval such as
                    // 23:00 to 23:15 gives slots 92 and 93 and a midpoint of 92, so the first half
                    // runs from 23:00 to 23:00.
                    TimeSpan newTimeSpan = new TimeSpan(intervalDistance / 4, (intervalDistance - (intervalDistance - (intervalDistance % 4))) * 15, 0);

                    //First interval
                    Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingInterval newIntervalFirst = new Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingInterval(
                        this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Start,
                        newTimeSpan,
                        this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Temperature);

                    //Second interval
                    Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingInterval newIntervalLast = new Butler.Library.Processors.GUI.Heating_GUI.Heating.HeatingInterval(
                       newTimeSpan,
                       this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].End,
                       this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Temperature);

                    //Remove old interval
                    this.heatingConfig.Scenarios[scIndex].RemoveIntervalAt(currentInterval);

                    //Insert new intervals
                    if (newIntervalFirst != null)
                    {
                        // The first half goes back at the removed interval's index and the second
                        // half directly after it, which keeps the list in time order.
                        this.heatingConfig.Scenarios[scIndex].InsertIntervalAt(currentInterval, newIntervalFirst);
                        this.heatingConfig.Scenarios[scIndex].InsertIntervalAt(currentInterval + 1, newIntervalLast);
                    }
                    else
                    {
                        this.heatingConfig.Scenarios[scIndex].InsertIntervalAt(currentInterval, newIntervalLast);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Hands the selected interval's range to a neighbour: the following interval when that one
        /// is not the last entry, otherwise the preceding one.
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing to act on until a quarter-hour cell has been activated.
            if (this.heatingConfig.SelectedInterval == null || this.HeatingConfiguratorDP.ActiveCell == null)
                return;

            TimeSpan selectedIntervalStart = this.heatingConfig.SelectedInterval.Start;
            TimeSpan selectedIntervalEnd = this.heatingConfig.SelectedInterval.End;

            //Index of selected scenario
            int scIndex = this.HeatingConfiguratorDP.ActiveCell.Record.Index;

            for (int currentInterval = 0; currentInterval < this.heatingConfig.Scenarios[scIndex].Intervals.Count; currentInterval++)
            {
                if (TimeSpan.Compare(this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Start, selectedIntervalStart) == 0 &&
                        TimeSpan.Compare(this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].End, selectedIntervalEnd) == 0)
                {
                    //End of a scenario will always be 23:45
                    if (currentInterval + 1 <= this.heatingConfig.Scenarios[scIndex].Intervals.Count - 2)
                    {
                        // The next interval is not the last entry, so its Start moves back to the
                        // selected Start. With [00:00–08:00, 08:00–23:00, 23:00–23:45], selecting
                        // the first interval makes the second one start at 00:00.
                        this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval + 1].Start = this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].Start;
                    }
                    else if (currentInterval > 0)
                    {
                        // Reached when the next interval is the last entry, or when the selected
                        // interval is itself the last; the preceding interval's End then moves
                        // forward. In the same example, selecting 08:00–23:00 makes the first
                        // interval end at 23:00.
                        this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval - 1].End = this.heatingConfig.Scenarios[scIndex].Intervals[currentInterval].End;
                    }
                    // A first interval with only the last entry after it has no neighbour to
                    // take its range, so it stays. Otherwise the scenario's neighbour refresh
                    // drops the selected interval, which now shares its Start or End with the
                    // neighbour.
                    break;
                }
            }

        }

        private void addScenarioButton_Click(object sender, RoutedEventArgs e)
        {
            this.AddNewScenarioRow();
        }

        /// <summary>
        /// Removes the active record's scenario by its index, once ValidateAdd has confirmed that a
        /// record is active.
        /// </summary>
        private void deleteScenarioButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.ValidateAdd())
            {
                this.heatingConfig.Scenarios.RemoveAt(this.HeatingConfiguratorDP.ActiveRecord.Index);
                // Applies the same Start reassignment as HilightInterval to every scenario left
                // after the removal.
                foreach (HeatingScenario h in this.heatingConfig.Scenarios)
                {
                    TimeSpan temp = h.Intervals[h.Intervals.Count - 1].Start;
                    h.Intervals[h.Intervals.Count - 1].Start = new TimeSpan(0, 0, 0);
                    h.Intervals[h.Intervals.Count - 1].Start = temp;
                }
            }
        }
    }
}
