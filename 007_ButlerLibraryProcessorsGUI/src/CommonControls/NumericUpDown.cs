/*
 * Number box with up and down buttons. Value is the number shown; the buttons add or take one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Butler.Library.Processors.GUI.CommonControls
{
    public partial class NumericUpDown : UserControl
    {
        /// <summary>
        /// Defaults to 1 and binds two-way by default, so a binding on Value writes the control's
        /// changes back to its source without naming the mode.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal), typeof(NumericUpDown),
                new FrameworkPropertyMetadata(1m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public NumericUpDown()
        {
            TextBox text = new TextBox();
            text.MinWidth = 40;
            // Binds to this control's own Value and updates on each keystroke. Text the binding
            // cannot convert to decimal leaves Value at its last number.
            text.SetBinding(TextBox.TextProperty, new Binding("Value") { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

            RepeatButton up = new RepeatButton();
            up.Content = "+";
            // A RepeatButton raises Click again while held, so holding it keeps stepping by one,
            // with no bound either way.
            up.Click += (s, e) => Value++;
            RepeatButton down = new RepeatButton();
            down.Content = "-";
            down.Click += (s, e) => Value--;

            StackPanel buttons = new StackPanel();
            buttons.Children.Add(up);
            buttons.Children.Add(down);

            DockPanel panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Right);
            panel.Children.Add(buttons);
            // The text box is added last, so the DockPanel gives it the space left beside the
            // right-docked buttons.
            panel.Children.Add(text);
            Content = panel;
        }

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
