/*
 * Threshold settings panel: the level is bound through the DataContext, and Greater is kept in
 * two radio buttons (as CounterMain does) and written back when GUIData is read.
 */
using System.Windows.Controls;
using Butler.Library.WSContracts.Threshold;

namespace Butler.Library.Processors.GUI.Threshold_GUI
{
    public partial class ThresholdMain : UserControl
    {
        private ThresholdData mGUIData;

        public ThresholdMain()
        {
            InitializeComponent();
            GUIData = new ThresholdData();
        }

        public ThresholdData GUIData
        {
            get
            {
                mGUIData.Greater = rbGreater.IsChecked.Value;
                return mGUIData;
            }
            set
            {
                mGUIData = value;
                DataContext = mGUIData;
                rbGreater.IsChecked = mGUIData.Greater;
                rbLess.IsChecked = !mGUIData.Greater;
            }
        }
    }
}
