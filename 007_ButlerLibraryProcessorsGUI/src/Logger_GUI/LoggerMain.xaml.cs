/*
 * Logger settings panel whose GUIData object is also its DataContext, so XAML bindings always
 * point at the current LoggerData.
 */
using System.Windows;
using System.Windows.Controls;
using Butler.Library.WSContracts.Logger;

namespace Butler.Library.Processors.GUI.Logger_GUI
{
    public partial class LoggerMain : UserControl
    {
        private LoggerData mGUIData;
        public LoggerMain()
        {
            InitializeComponent();
            GUIData = new LoggerData();
        }

        public LoggerData GUIData
        {
            get { return mGUIData; }
            // Replacing GUIData rebinds the whole view, and the constructor sets an empty
            // LoggerData so the view has a data object from the start.
            set
            {
                mGUIData = value;
                this.DataContext = mGUIData;
            }
        }



    }
}
