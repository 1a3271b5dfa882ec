/*
 * Builds the port-scripting panel. FillGUI turns each output port into a button in the left stack
 * and each GUIData port script into a PortScriptControl on the right. Clicking a port button
 * pastes that port's identifier into the text box held in ActiveTextBox.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Butler.Library.WSContracts.Scripting;
using Butler.WSContracts.Communication;
namespace Butler.Library.Processors.GUI.Scripting_GUI {
    /// <summary>
    /// Interaction logic for LogicalScriptingMain.xaml
    /// </summary>
    public partial class LogicalScriptingMain : System.Windows.Controls.UserControl {
        public LogicalScriptingMain() {
            InitializeComponent();
        }
        public LogicalScriptingData GUIData {
            get;
            set;
        }
        /// <summary>
        /// GUIData must be set first. The panels are never cleared, so a second call adds
        /// duplicates. A port named Pump with id P1 shows Pump(P1), with its server type on the
        /// line below.
        /// </summary>
        public void FillGUI(List<WSPort> ports) {
            //FIll the ports
            foreach (var item in ports) {
                if (item.Direction == PortDirection.OutPort) {
                    Button b = new Button();
                    b.Tag = item.Identifier.HumanUniqueIdPart;
                    b.Content = item.Description.Name + "(" + item.Identifier.HumanUniqueIdPart + ")" + "\n" + item.DataType.ServerType;
                    b.Margin = new Thickness(5);
                    b.Click += new RoutedEventHandler(b_Click);
                    this.spTemplates.Children.Add(b);
                }
            }

            foreach (var item in this.GUIData.PortScripts) {
                var control = new PortScriptControl(item, this);
                this.spScripts.Children.Add(control);
            }
        }
/// <summary>
/// Define the text box where the info should be copyed it
/// </summary>
        public System.Windows.Controls.TextBox ActiveTextBox {
            get;
            set;
        }

        /// <summary>
        /// Focuses the target, puts the button's Tag on the system clipboard in place of its
        /// contents, then pastes at the caret; does nothing while ActiveTextBox is null.
        /// </summary>
        void b_Click(object sender, RoutedEventArgs e) {
            if (this.ActiveTextBox != null) {
                this.ActiveTextBox.Focus();
                Clipboard.SetText((sender as Button).Tag.ToString());
                this.ActiveTextBox.Paste();
            }
        }
    }
}
