/*
 * Text box for a value typed in a fixed form (the calendar's switch-point time); the page checks
 * the text itself when the box loses focus.
 */
using System.Windows.Controls;

namespace Butler.Library.Processors.GUI.CommonControls
{
    public class MaskedTextBox : TextBox
    {
    }
}
