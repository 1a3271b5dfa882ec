/*
 * Lets the user adjust an interval's start and end times in quarter-hour steps, and its value in
 * whole-number steps, with plus and minus repeat buttons beside three text boxes. The time
 * steppers parse the box text as a TimeSpan, move it by 15 minutes and write it back as HH:mm:00.
 * If the text fails to parse, the box is left untouched and the exception message is appended to
 * errorMessage. The close button only collapses the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Butler.Library.Processors.GUI.Heating_GUI.Heating;

namespace Butler.Library.Processors.GUI.Heating_GUI
{
    /// <summary>
    /// <para>The editor logic to modify the selected <see  cref="HeatingInterval"/></para>
    /// </summary>
    public partial class IntervalEditor : UserControl
    {
        /// <summary>
        /// Collects the message of every time-parsing failure, appended one after another with no
        /// separator.
        /// </summary>
        String errorMessage = "";

        public IntervalEditor()
        {
            InitializeComponent();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        ///  <para>Increases the value of <see cref="TextBox"/>
        ///  in form of text like "HH:mm:ss" by 15 minutes</para>
        /// </summary>
        /// <param name="textBox">Time formatted <see cref="TextBox"/></param>
        private void IncreaseTimeValue(TextBox textBox)
        {
            String time = textBox.Text;
            int hours = 0;
            int minutes = 0;
            try
            {
                TimeSpan currentTimeSpan = TimeSpan.Parse(time);
                // A minute value of 45 or more carries into the next hour (23 wraps to 00) and any
                // lower value adds 15, so 08:30:00 becomes 08:45:00 and 08:45:00 becomes 09:00:00.
                // Seconds are dropped: 08:10:30 becomes 08:25:00.
                if (currentTimeSpan.Minutes >= 45)
                {
                    hours = (currentTimeSpan.Hours + 1) % 24;
                    minutes = currentTimeSpan.Minutes - 45;
                }
                else
                {
                    hours = currentTimeSpan.Hours;
                    minutes = currentTimeSpan.Minutes + 15;
                }

               
                // Values below 10 get a leading zero so the text keeps the two-digit HH:mm form,
                // e.g. hour 9 and minute 5 give 09:05:00.
                String hoursFormat = hours < 10 ? "0" + hours.ToString() : hours.ToString();
                String minutesFormat = minutes < 10 ? "0" + minutes.ToString() : minutes.ToString();

                textBox.Text = hoursFormat + ":" + minutesFormat + ":00";
            }
            catch (Exception ex)
            {
                // On a parse failure the text box keeps its previous text.
                errorMessage += ex.Message;
            }            
        }

        /// <summary>
        ///  <para>Decreases the value of <see cref="TextBox"/>
        ///  in form of text like "HH:mm:ss" by 15 minutes</para>
        /// </summary>
        /// <param name="textBox">Time formatted <see cref="TextBox"/></param>
        private void DecreaseTimeValue(TextBox textBox)
        {
            String time = textBox.Text;
            int hours = 0;
            int minutes = 0;
            try
            {
                TimeSpan currentTimeSpan = TimeSpan.Parse(time);
                // A minute value below 15 borrows from the hour (00 wraps to 23) and any other value
                // subtracts 15, so 09:00:00 becomes 08:45:00 and 08:30:00 becomes 08:15:00.
                if (currentTimeSpan.Minutes < 15)
                {
                    hours = (currentTimeSpan.Hours + 23) % 24;
                    minutes = currentTimeSpan.Minutes + 45;
                }
                else
                {
                    hours = currentTimeSpan.Hours;
                    minutes = currentTimeSpan.Minutes - 15;
                }

                String hoursFormat = hours < 10 ? "0" + hours.ToString() : hours.ToString();
                String minutesFormat = minutes < 10 ? "0" + minutes.ToString() : minutes.ToString();

                textBox.Text = hoursFormat + ":" + minutesFormat + ":00";
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message;
            }
        }

        private void startUpButton_Click(object sender, RoutedEventArgs e)
        {
            this.IncreaseTimeValue(this.txtStartTime);
        }

        private void startDownButton_Click(object sender, RoutedEventArgs e)
        {
            this.DecreaseTimeValue(this.txtStartTime);
        }

        private void endUpButton_Click(object sender, RoutedEventArgs e)
        {
            this.IncreaseTimeValue(this.txtEndTime);
        }

        private void endDownButton_Click(object sender, RoutedEventArgs e)
        {
            this.DecreaseTimeValue(this.txtEndTime);
        }

        private void StepValue(int step)
        {
            // The text is read as a number and stepped, e.g. 20 becomes 21 and 20.5 becomes 21.5.
            // Text that is no number keeps the box unchanged.
            try
            {
                this.txtValue.Text = (Convert.ToDouble(this.txtValue.Text) + step).ToString();
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message;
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
    }
}
