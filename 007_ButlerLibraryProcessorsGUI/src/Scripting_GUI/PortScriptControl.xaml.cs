/*
 * Editor for one PortScript, which becomes its DataContext. Whenever a text box inside gains
 * focus, through the style's GotFocus setter, that box is recorded as the parent's ActiveTextBox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Butler.Library.WSContracts.Scripting;

namespace Butler.Library.Processors.GUI.Scripting_GUI
{
    /// <summary>
    /// Interaktionslogik für PortScriptControl.xaml
    /// </summary>
    public partial class PortScriptControl : UserControl
    {
        LogicalScriptingMain mParent;

        public PortScriptControl(PortScript ps, LogicalScriptingMain sc)
        {
            InitializeComponent();

            this.DataContext = ps;
            mParent = sc;
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            mParent.ActiveTextBox = sender as TextBox;
        }
    }
}
