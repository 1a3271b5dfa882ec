/*
 * Edits a TimeSpan as days, hours, minutes and seconds under a header. A box that holds no whole
 * number counts as 0; larger numbers carry over (90 seconds read as 00:01:30).
 */
using System;
using System.Windows.Controls;

namespace Butler.Library.Processors.GUI.CommonControls
{
    public partial class TimeSpanPicker : UserControl
    {
        public TimeSpanPicker()
        {
            InitializeComponent();
            SetTimeSpan(TimeSpan.Zero);
        }

        public void SetHeader(string header)
        {
            lHeader.Content = header;
        }

        public void SetTimeSpan(TimeSpan span)
        {
            tbDays.Text = span.Days.ToString();
            tbHours.Text = span.Hours.ToString();
            tbMinutes.Text = span.Minutes.ToString();
            tbSeconds.Text = span.Seconds.ToString();
        }

        public TimeSpan GetTimeSpan()
        {
            return new TimeSpan(Read(tbDays), Read(tbHours), Read(tbMinutes), Read(tbSeconds));
        }

        private static int Read(TextBox box)
        {
            int value;
            int.TryParse(box.Text, out value);
            return value;
        }
    }
}
