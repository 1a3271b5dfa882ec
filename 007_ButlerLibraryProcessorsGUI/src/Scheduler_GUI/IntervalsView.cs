/*
 * Draws the intervals in the DataContext (an ObservableCollection of SchedulerInterval) as
 * coloured bars on the intervalView canvas. Each 15-minute step of the workspace timeline gets an
 * equal share of the canvas width. Every redraw clears the canvas and rebuilds one rectangle, one
 * label and sometimes a triangle marker per interval. A redraw follows a change of data context,
 * canvas size, collection contents, any drawn interval's properties, or the workspace's
 * SelectedInterval or Timeline. A mouse press hit-tests the canvas and makes the interval under
 * the pointer, and its owning scenario, the workspace selection.
 */
using Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Butler.Library.Processors.GUI.Scheduler_GUI
{
    /// <summary>
    /// Interaction logic for IntervalsView.xaml
    /// </summary>
    public partial class IntervalsView : UserControl
    {
        private SchedulerInterval _selectedInterval;
        /// <summary>
        /// Pixel offset of the timeline start, subtracted from each bar's left edge so that the
        /// timeline start lands at x = 0. It is recomputed for every interval before use.
        /// </summary>
        private float retractLength;

        public IntervalsView()
        {
            InitializeComponent();

            // The workspace is a shared singleton, so selection and timeline changes made
            // elsewhere also redraw this view through Scheduler_PropertyChanged.
            SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);
            this.Loaded += (s, e) =>
            {
                SchedulerWorkspace.Instance.PropertyChanged -= new PropertyChangedEventHandler(Scheduler_PropertyChanged);
                SchedulerWorkspace.Instance.PropertyChanged += new PropertyChangedEventHandler(Scheduler_PropertyChanged);
                DrawIntervals();
            };
            this.Unloaded += (s, e) => SchedulerWorkspace.Instance.PropertyChanged -= new PropertyChangedEventHandler(Scheduler_PropertyChanged);

            this.DataContextChanged += new DependencyPropertyChangedEventHandler(IntervalsView_DataContextChanged);
            // PreviewMouseDown is the tunnelling event, so the selection is taken before child
            // elements see the press.
            this.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(IntervalsView_PreviewMouseDown);
        }

        void IntervalsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DrawIntervals();
        }

        void IntervalsView_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The rectangle, triangle and label of a bar all carry the interval as DataContext, so
            // a hit on any of them yields the interval. A hit on bare canvas yields the inherited
            // collection, which the cast below rejects.
            var item = GetItemAtLocation(e.GetPosition(this), this);
            if (item != null)
            {
                SchedulerInterval interval = item as SchedulerInterval;
                if (interval != null)
                {
                    // The owning scenario is made current before the interval is selected. The
                    // break leaves only the inner loop, so the remaining scenarios are still
                    // scanned.
                    foreach (var scenario in SchedulerWorkspace.Instance.Scenarios)
                    {
                        foreach (var singleInterval in scenario.Intervals)
                        {
                            if (singleInterval.Equals(interval))
                            {
                                if (SchedulerWorkspace.Instance.SelectedScenario != scenario)
                                {
                                    SchedulerWorkspace.Instance.SelectedScenario = scenario;
                                }
                                break;
                            }
                        }
                    }
                    // The new highlight appears on the redraw that Scheduler_PropertyChanged runs
                    // for a "SelectedInterval" notification.
                    SchedulerWorkspace.Instance.SelectedInterval = interval;
                    _selectedInterval = interval;
                }
            }
        }

        /// <summary>
        /// Attached to every drawn interval, so any property change on one interval rebuilds the
        /// whole canvas.
        /// </summary>
        private void SchedulerInterval_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DrawIntervals();
        }

        void Scheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two property names cause a redraw; all others are ignored.
            switch (e.PropertyName)
            {
                case "SelectedInterval":
                case "Timeline":
                    DrawIntervals();
                    break;
            }
        }

        private void intervalView_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Any other kind of DataContext leaves the canvas untouched. The selected interval is
        /// drawn through the overload that recomputes the division length, which gives the same
        /// value here.
        /// </summary>
        private void DrawIntervals()
        {
            var dc = DataContext as ObservableCollection<SchedulerInterval>;
            if (dc == null)
                return;

            var divisionLength = GetDivisionLength();
            // Removing before adding keeps exactly one subscription across repeated redraws.
            // Removing a handler that was never added has no effect, and delegates to the same
            // method on the same instance compare equal.
            dc.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(intervals_CollectionChanged);
            dc.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(intervals_CollectionChanged);

            // Every redraw starts from an empty canvas; without this, old bars would stay on
            // screen under the new ones.
            intervalView.Children.Clear();
            foreach (var interval in dc)
            {
                if (interval.Equals(SchedulerWorkspace.Instance.SelectedInterval))
                {
                    DrawInterval(interval, true);
                }
                else
                {
                    DrawInterval(interval, divisionLength, false);
                }
            }
        }

        private void intervals_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            _selectedInterval = SchedulerWorkspace.Instance.SelectedInterval;
            
            DrawIntervals();
        }

        private void DrawInterval(SchedulerInterval si, bool selected)
        {
            var divisionLength = GetDivisionLength();
            DrawInterval(si, divisionLength, selected);
        }

        /// <summary>
        /// Bar geometry is counted in whole 15-minute divisions. A division's minutes are
        /// truncated, so 07:50 counts 7*4 + 3 = 31 divisions from midnight. Intervals that end at
        /// or before the timeline start are not drawn.
        /// </summary>
        private void DrawInterval(SchedulerInterval si, float divisionLength, bool selected)
        {
            if (si == null)
                return;

            if (TimeSpan.Compare(si.End, SchedulerWorkspace.Instance.Timeline.Start) <= 0)
                return;

            TimeSpan length;
            // Hour and minute difference with a borrow. For 08:45 to 10:15, the hours are 10-8-1 =
            // 1 and the minutes are 15+60-45 = 30, giving 1:30. Seconds are ignored.
            if (si.End.Minutes < si.Start.Minutes)
            {
                length = new TimeSpan(si.End.Hours - si.Start.Hours - 1, si.End.Minutes + 60 - si.Start.Minutes, 0);
            }
            else
            {
                length = new TimeSpan(si.End.Hours - si.Start.Hours, si.End.Minutes - si.Start.Minutes, 0);
            }


            // When the timeline start falls strictly inside the interval, this offset is replaced
            // by rl = 0 below. Otherwise it is the timeline start measured from midnight.
            if (TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.Start, si.Start) > 0 && TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.Start, si.End) < 0)
            {
                if (SchedulerWorkspace.Instance.Timeline.Start.Minutes < si.Start.Minutes)
                {
                    TimeSpan tempRetract = new TimeSpan(
                        SchedulerWorkspace.Instance.Timeline.Start.Hours - si.Start.Hours - 1,
                        SchedulerWorkspace.Instance.Timeline.Start.Minutes + 60 - si.Start.Minutes, 0);
                    retractLength = (tempRetract.Hours * 4 + tempRetract.Minutes / 15) * GetDivisionLength();
                }
                else
                {
                    TimeSpan tempRetract = new TimeSpan(
                        SchedulerWorkspace.Instance.Timeline.Start.Hours - si.Start.Hours,
                        SchedulerWorkspace.Instance.Timeline.Start.Minutes - si.Start.Minutes, 0);
                    retractLength = (tempRetract.Hours * 4 + tempRetract.Minutes / 15) * GetDivisionLength();
                }
            }
            else
            {
                // Example: with the timeline starting at 06:00 and 10 px per division, the offset
                // is 24*10 = 240. A bar starting at 07:30 then has left = 30*10 - 240 = 60, six
                // divisions into the view.
                TimeSpan tempRetract = new TimeSpan(
                    SchedulerWorkspace.Instance.Timeline.Start.Hours,
                   SchedulerWorkspace.Instance.Timeline.Start.Minutes, 0);
                retractLength = (tempRetract.Hours * 4 + tempRetract.Minutes / 15) * GetDivisionLength();
            }

            int x1 = 0;
            int x2 = 0;
            float rl = retractLength;
            bool isTimelineStart = false;
            // Clipping at the timeline start: the length becomes the interval end minus the
            // timeline start, and the bar is pinned to x = 0. For an interval from 05:00 to 07:30
            // on a timeline starting at 06:00, this gives 1:30, six divisions.
            if (TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.Start, si.Start) > 0 && TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.Start, si.End) < 0)
            {
                if (SchedulerWorkspace.Instance.Timeline.Start.Minutes > si.End.Minutes)
                {
                    x1 = si.End.Hours - SchedulerWorkspace.Instance.Timeline.Start.Hours - 1;
                    x2 = (si.End.Minutes + 60) - SchedulerWorkspace.Instance.Timeline.Start.Minutes;
                    length = new TimeSpan(x1, x2, 0);
                }
                else
                {
                    x1 = si.End.Hours - SchedulerWorkspace.Instance.Timeline.Start.Hours;
                    x2 = si.End.Minutes - SchedulerWorkspace.Instance.Timeline.Start.Minutes;
                    length = new TimeSpan(x1, x2, 0);
                }
                rl = 0;
                isTimelineStart = true;
            }
            // Clipping at the timeline end: the length becomes the timeline end minus the interval
            // start (or the timeline start when the bar is pinned at zero), so the bar stops at the
            // right edge of the view. This check runs after the start clipping.
            var clipStart = isTimelineStart ? SchedulerWorkspace.Instance.Timeline.Start : si.Start;
            if (TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.End, si.Start) > 0 && TimeSpan.Compare(SchedulerWorkspace.Instance.Timeline.End, si.End) < 0)
            {
                if (SchedulerWorkspace.Instance.Timeline.End.Minutes < clipStart.Minutes)
                {
                    x1 = SchedulerWorkspace.Instance.Timeline.End.Hours - clipStart.Hours - 1;
                    x2 = (SchedulerWorkspace.Instance.Timeline.End.Minutes + 60) - clipStart.Minutes;
                    length = new TimeSpan(x1, x2, 0);
                }
                else
                {
                    x1 = SchedulerWorkspace.Instance.Timeline.End.Hours - clipStart.Hours;
                    x2 = SchedulerWorkspace.Instance.Timeline.End.Minutes - clipStart.Minutes;
                    length = new TimeSpan(x1, x2, 0);
                }

            }

            Rectangle r = new Rectangle();
            r.DataContext = si;
            // DrawInterval runs for every interval on every redraw; removing the handler first
            // keeps one subscription per interval.
            si.PropertyChanged -= new PropertyChangedEventHandler(SchedulerInterval_PropertyChanged);
            si.PropertyChanged += new PropertyChangedEventHandler(SchedulerInterval_PropertyChanged);
            // Example: a length of 1:30 is 6 divisions, and at 12.5 px per division the width is
            // 75. A length under 15 minutes gives 0 divisions, so the next check widens it to one
            // division and the bar stays visible.
            var width = (int)(((length.Hours * 4) + (length.Minutes / 15)) * divisionLength);
            if (width == 0)
                width = (int)divisionLength;
            // An end of exactly 23:59:59 counts only 23:59 above, one division short of midnight.
            // From 00:00, that is 92 + 3 = 95 divisions; one more makes the full 96.
            if (TimeSpan.Compare(si.End, new TimeSpan(23, 59, 59)) == 0)
            {
                width = width + (int)divisionLength;
            }
            var left = ((si.Start.Hours * 4) + (si.Start.Minutes / 15)) * divisionLength - rl;
            if (isTimelineStart)
            {
                left = 0;
            }
            r.Width = width;
            r.Height = 20;
            SolidColorBrush solidBrush = null;
            // Temperature values are coloured by interpolating over the configured value colours.
            // Every other value is coloured by the interval's category position and its index
            // within its scenario.
            if (si.Value != null && si.Value is Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler.Temperature)
            {
                Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler.Temperature temperature = (Butler.Library.Processors.GUI.Scheduler_GUI.Scheduler.Temperature)si.Value;
                solidBrush = GetBrush(temperature.Value);
            }
            else
            {
                solidBrush = GetAlternateBrush(si);
            }

            TextBlock t = new TextBlock();
            t.DataContext = si;
            // A set IgnoreValue blanks the label. A null Value leaves the TextBlock at its default
            // empty text.
            if (si.Value != null)
            {
                if (si.IgnoreValue)
                    t.Text = "";
                else
                    t.Text = si.Value.ToString();
            }
            t.Foreground = new SolidColorBrush(Colors.Black);
            t.MinWidth = 15;
            t.Margin = new Thickness(2);
            // The label is centred on the bar using its width as measured by GetStringSize; width
            // / 2 is integer division.
            double wid = GetStringSize(t.Text);
            Canvas.SetLeft(t, left + (width / 2 - (wid / 2)));

            r.StrokeThickness = 2;

            Polygon polygon = null;
            System.Windows.Media.Brush foreColor = solidBrush;
            System.Windows.Media.Brush borderColor = solidBrush;
            // The dictionary is loaded as a component resource of this assembly on every call.
            // Only its CaptionBrush is used, and only in the IgnoreValue and triangle branches.
            ResourceDictionary brushStyleDictionary = new ResourceDictionary();
            brushStyleDictionary.Source = new Uri("Butler.Library.GUI;component/Resources/ControlCommonStyle.xaml", UriKind.RelativeOrAbsolute);
            // Ignored-value bars get a fixed light fill, a caption-brush border and a thin stroke,
            // whatever colour was computed above.
            if (si.IgnoreValue)
            {
                BrushConverter converter1 = new BrushConverter();
                foreColor = (System.Windows.Media.Brush)converter1.ConvertFromString("#ECE9D8");
                borderColor = (System.Windows.Media.LinearGradientBrush)brushStyleDictionary["CaptionBrush"];
                r.StrokeThickness = 1;
            }
            else
            {
                // A category without continuous state is marked by a triangle in the computed
                // colour at the bar's left end, while the rectangle itself turns white. The
                // triangle is at most as wide as the bar is high (20 px), so it never extends past
                // a narrow bar.
                var scenario = GetCurrentScenario(si);
                if (scenario != null)
                {
                    var categoryId = scenario.Category;
                    if (!string.IsNullOrEmpty(categoryId))
                    {
                        if (SchedulerWorkspace.Instance.ControlReference != null)
                        {
                            var categoryEx = SchedulerWorkspace.Instance.ControlReference.GetSchedulerCategory(categoryId);
                            if (!categoryEx.HasContinousState)
                            {
                                polygon = new Polygon();
                                double hi = r.Height;
                                double wi = r.Width;
                                PointCollection polygonPoints = new PointCollection();
                                System.Windows.Point Point1 = new System.Windows.Point(0, 0);
                                System.Windows.Point Point2 = new System.Windows.Point(0, hi);
                                System.Windows.Point Point3;
                                if (wi < hi)
                                {
                                    Point3 = new System.Windows.Point(wi, hi / 2);
                                }
                                else
                                    Point3 = new System.Windows.Point(hi, hi / 2);
                                polygonPoints.Add(Point1);
                                polygonPoints.Add(Point2);
                                polygonPoints.Add(Point3);
                                // Draw the polygon
                                polygon.Fill = solidBrush;
                                polygon.Stroke = solidBrush;
                                polygon.Points = polygonPoints;
                                polygon.DataContext = si;
                                foreColor = System.Windows.Media.Brushes.White;
                                borderColor = (System.Windows.Media.LinearGradientBrush)brushStyleDictionary["CaptionBrush"];
                                r.StrokeThickness = 1;
                                // The label moves to just right of the triangle when more than 10
                                // px of bar remain after it; otherwise it stays centred.
                                if (wi - Point3.X > 10)
                                {
                                    Canvas.SetLeft(t, left + Point3.X + 2);
                                }

                            }
                        }
                    }


                }
            }

            // The selection colour replaces only the border; the fill keeps its computed colour.
            if (selected)
            {
                BrushConverter converter1 = new BrushConverter();
                r.Stroke = (SolidColorBrush)converter1.ConvertFromString(SchedulerDefaultSetup.Instance.ColorSelect);
                r.StrokeThickness = 2;
            }
            else
            {
                r.Stroke = borderColor;
            }
            r.Fill = foreColor;


            // Add the interface element.
            Canvas.SetLeft(r, left);
            // Children are added in the order rectangle, triangle, label. Later children draw on
            // top, so the marker and the text are visible over the fill.
            intervalView.Children.Add(r);
            if (polygon != null)
            {
                Canvas.SetLeft(polygon, left);
                intervalView.Children.Add(polygon);
            }
            intervalView.Children.Add(t);
        }

        /// <summary>
        /// Returns the first scenario whose Intervals contains this interval, compared with ==, or
        /// null when no scenario holds it.
        /// </summary>
        private SchedulerScenario GetCurrentScenario(SchedulerInterval si)
        {
            SchedulerScenario result = null;
            foreach (var scenario in SchedulerWorkspace.Instance.Scenarios)
            {
                foreach (var singleInterval in scenario.Intervals)
                {
                    if (si == singleInterval)
                    {
                        result = scenario;
                        return result;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Measures the text as Arial 12 in the current culture; the result is used only to
        /// position labels.
        /// </summary>
        private double GetStringSize(string text)
        {


            FormattedText formattedText = new FormattedText(text,
            System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Arial"), 12, Brushes.Black);
            return formattedText.Width;
        }

        /// <summary>
        /// HitTest returns the topmost visual under the point. The result is that element's
        /// DataContext, or null when nothing is hit or the hit visual is not a FrameworkElement.
        /// </summary>
        private object GetItemAtLocation(Point location, Visual control)
        {
            object item = null;
            var result = System.Windows.Media.VisualTreeHelper.HitTest(control, location);
            if (result != null)
            {
                if (result.VisualHit is FrameworkElement)
                {
                    item = (result.VisualHit as FrameworkElement).DataContext;
                }
            }
            return item;
        }

        
        /// <summary>
        /// Returns the pixel width of one 15-minute division: the canvas's ActualWidth divided by
        /// the number of divisions in the timeline. It returns 0 when there is no timeline or no
        /// divisions, which makes bars zero-width.
        /// </summary>
        private float GetDivisionLength()
        {
            var timeline = SchedulerWorkspace.Instance.Timeline;
            if (timeline == null)
                return 0;

            var start = timeline.Start;
            var end = timeline.End;
            var length = new TimeSpan(end.Hours - start.Hours, end.Minutes - start.Minutes, 0);
            var lengthDivisions = (length.Hours * 4) + (length.Minutes / 15);
            // A timeline ending at :59 gets one extra division. For 00:00 to 23:59, that is 92 + 3
            // + 1 = 96 divisions, so on a 960 px canvas each division is 10 px.
            if (length.Minutes == 59)
            {
                lengthDivisions++;
            }
            if (lengthDivisions == 0)
                return 0;

            return (float)intervalView.ActualWidth / lengthDivisions;
        }

        /// <summary>
        /// An exact value match returns that configured colour. Otherwise the nearest configured
        /// values below and above are found, starting from the fixed bounds at -1000 and 1000, and
        /// the colour is interpolated between them. With entries at 18 and 22, a value of 20 lands
        /// halfway.
        /// </summary>
        private SolidColorBrush GetBrush(float value)
        {
            BrushConverter converter = new BrushConverter();
            ColorSetup firstColor = new ColorSetup("#0000FF", -1000);
            ColorSetup secondColor = new ColorSetup("#FF0000", 1000);
            var colors = SchedulerDefaultSetup.Instance.Colors;
            for (var i = 0; i < colors.Count; i++)
            {
                if (colors[i].Value == value)
                {
                    return new SolidColorBrush(HexToColor(colors[i].Color));
                }
                if (colors[i].Value > firstColor.Value && colors[i].Value < value)
                    firstColor = colors[i];
                if (colors[i].Value < secondColor.Value && colors[i].Value > value)
                    secondColor = colors[i];
            }
            return new SolidColorBrush(GetColorForValue(value, firstColor, secondColor));
        }
        /// <summary>
        /// Finds the interval's scenario and its index there; the loops do not stop early, so the
        /// last match wins. The scenario's 1-based position among scenarios of the same Category
        /// picks a colour group. The interval index then picks a colour within that group. White is
        /// returned when the scenario is not found or the group is empty.
        /// </summary>
        private SolidColorBrush GetAlternateBrush(SchedulerInterval interval)
        {
            var category = -1;
            int categoryCtr = 0;

            var intervalIndex = -1;
            var intervalCtr = 0;
            SchedulerScenario scen = null;
            foreach (var scenario in SchedulerWorkspace.Instance.Scenarios)
            {
                intervalCtr = 0;
                foreach (var singleInterval in scenario.Intervals)
                {
                    if (singleInterval == interval)
                    {
                        intervalIndex = intervalCtr;
                        scen = scenario;
                    }
                    intervalCtr++;
                }
            }

            if (scen != null)
            {

                foreach (var scenario in SchedulerWorkspace.Instance.Scenarios)
                {
                    if (scenario.Category == scen.Category)
                    {
                        if (scenario != scen)
                        {
                            categoryCtr++;
                        }
                        else
                        {
                            categoryCtr++;
                            break;
                        }
                    }
                }

                category = categoryCtr;

                if (SchedulerDefaultSetup.Instance.AlternateColors == null ||
                    SchedulerDefaultSetup.Instance.AlternateColors.Count == 0)
                {
                    // Fills the shared default setup with generated colours the first time none
                    // are configured; later calls reuse them.
                    SchedulerDefaultSetup.Instance.AlternateColors = SchedulerDefaultSetup.GenerateAlternateColors();
                }

                //for the given category, we need to calculate the number of categories.
                var max = 0;
                // Each AlternateColors Value is a group number, so max+1 groups exist. Example:
                // values 0,0,1,1,1 give 2 groups. The second scenario of a category maps to 2 % 2
                // = 0, whose 2 colours serve interval index 3 through 3 % 2 = 1, the second entry
                // with value 0.
                for (var i = 0; i < SchedulerDefaultSetup.Instance.AlternateColors.Count; i++)
                {
                    if (SchedulerDefaultSetup.Instance.AlternateColors[i].Value > max)
                        max = (int)SchedulerDefaultSetup.Instance.AlternateColors[i].Value;
                }
                max = max + 1;
                var categoriesMod = category % max;
                var totalCategoriesFound = 0;
                for (var i = 0;
                    i < SchedulerDefaultSetup.Instance.AlternateColors.Count;
                    i++)
                {
                    if ((int)SchedulerDefaultSetup.Instance.AlternateColors[i].Value == categoriesMod)
                    {
                        totalCategoriesFound++;
                    }
                }
                if (totalCategoriesFound > 0)
                {
                    var intervalsMod = intervalIndex % totalCategoriesFound;
                    var totalIntervalsFound = 0;
                    for (var i = 0;
                        i < SchedulerDefaultSetup.Instance.AlternateColors.Count;
                        i++)
                    {
                        if ((int)SchedulerDefaultSetup.Instance.AlternateColors[i].Value == categoriesMod)
                        {
                            if (totalIntervalsFound == intervalsMod)
                            {
                                return new SolidColorBrush(HexToColor(SchedulerDefaultSetup.Instance.AlternateColors[i].Color));
                            }
                            totalIntervalsFound++;
                        }
                    }
                }
            }
            return new SolidColorBrush(HexToColor("#FFFFFF"));
        }




        /// <summary>
        /// Linear interpolation per channel with p = (value - low) / (high - low). A p of 0 gives
        /// the first colour, 1 gives the second, and 0.5 gives the channel midpoints. Alpha is
        /// always 255 here.
        /// </summary>
        private Color GetColorForValue(float value, ColorSetup firstColor, ColorSetup secondColor)
        {
            Color firstColorC = HexToColor(firstColor.Color);
            Color secondColorC = HexToColor(secondColor.Color);
            float lowestValue = firstColor.Value;
            float highestValue = secondColor.Value;
            Color lowestColor = firstColorC;
            Color highestColor = secondColorC;
            float p = (value - lowestValue) / (float)(highestValue - lowestValue);
            return Color.FromArgb(255, (byte)Math.Round(lowestColor.R * (1 - p) + highestColor.R * p), (byte)Math.Round(lowestColor.G * (1 - p) + highestColor.G * p), (byte)Math.Round(lowestColor.B * (1 - p) + highestColor.B * p));
        }

        /// <summary>
        /// Accepts only the "#RRGGBB" form. Parsed colours always get alpha 100, and any other
        /// string yields a fixed fallback colour with the same alpha.
        /// </summary>
        private Color HexToColor(string hexString)
        {
            Color clr;
            byte r = 0, g = 0, b = 0;
            if (hexString.StartsWith("#") && hexString.Length == 7)
            {
                r = HexToByte(hexString.Substring(1, 2));
                g = HexToByte(hexString.Substring(3, 2));
                b = HexToByte(hexString.Substring(5, 2));
                clr = Color.FromArgb(100, r, g, b);
            }
            else
            {
                clr = Color.FromArgb(100, 255, 0, 255);
            }
            return clr;
        }

        /// <summary>
        /// An invalid hex pair becomes 0 instead of throwing, so a malformed channel reads as zero.
        /// </summary>
        private byte HexToByte(string hex)
        {
            byte cTemp = 0;
            try
            {
                cTemp = Convert.ToByte(hex, 16);
            }
            catch
            {
                cTemp = 0;
            }
            return cTemp;
        }

        /// <summary>
        /// The division length depends on the canvas's ActualWidth, so every resize has to rebuild
        /// the bars.
        /// </summary>
        private void intervalView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.DataContext != null)
            {
                DrawIntervals();
            }
        }

    }
}
