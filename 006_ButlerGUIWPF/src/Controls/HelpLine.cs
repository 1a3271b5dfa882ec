/*
 * A line of help or error text under a pane (e.g. the device selector's paste hints).
 */
using System.Windows;
using System.Windows.Controls;

namespace Butler.GUI.WPF.Controls
{
    public class HelpLine : TextBlock
    {
        public HelpLine()
        {
            TextWrapping = TextWrapping.Wrap;
            Margin = new Thickness(2);
        }
    }
}
