/*
 * Time processor settings panel; GUIData is also its DataContext, so the box edits the current
 * TimeData.
 */
using System.Windows.Controls;
using Butler.Library.WSContracts.Time;

namespace Butler.Library.Processors.GUI.Time_GUI
{
    public partial class TimeMain : UserControl
    {
        private TimeData mGUIData;

        public TimeMain()
        {
            InitializeComponent();
            GUIData = new TimeData();
        }

        public TimeData GUIData
        {
            get { return mGUIData; }
            set
            {
                mGUIData = value;
                DataContext = mGUIData;
            }
        }
    }
}
