/*
 * Script editor panel with a data-bound text area and a column of template buttons, one per port,
 * each inserting its port identifier at the caret.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Butler.Library.WSContracts.Scripting;
using Butler.WSContracts.Communication;

namespace Butler.Library.Processors.GUI.Scripting_GUI
{
    public partial class ScriptingMain : UserControl
    {
        private ScriptingData mGUIData;
        public ScriptingMain()
        {
            InitializeComponent();
            GUIData = new ScriptingData();
        }

        public ScriptingData GUIData
        {
            get { return mGUIData; }
            set
            {
                mGUIData = value;
                this.DataContext = mGUIData;
            }
        }

        /// <summary>
        /// Inserts the identifier by way of the clipboard, so whatever the user had copied is
        /// replaced. Focus moves into the script box first.
        /// </summary>
        private void b_Click(object sender, RoutedEventArgs e)
        {
            tbScript.Focus();
            Clipboard.SetText(((Button)sender).Tag.ToString());
            tbScript.Paste();
        }

        /// <summary>
        /// Appends buttons without clearing spTemplates, so a second call adds duplicates. Each
        /// button shows the port's name, identifier and server data type, and keeps the identifier
        /// in Tag for b_Click.
        /// </summary>
        public void FillGUI(List<WSPort> ports)
        {
            Button b;
            foreach (WSPort port in ports)
            {
                b = new Button();
                b.Tag = port.Identifier.HumanUniqueIdPart;
                b.HorizontalContentAlignment = HorizontalAlignment.Center;
                b.Content = port.Description.Name + "(" + port.Identifier.HumanUniqueIdPart +")\n" + port.DataType.ServerType;
                b.Margin = new Thickness(5);
                b.Click += new RoutedEventHandler(b_Click);

                spTemplates.Children.Add(b);
            }
        }
    }
}
