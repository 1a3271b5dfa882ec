/*
 * Edits counter settings through the DataContext, while the TrueCount flag is kept in two radio
 * buttons instead of a binding. The setter pushes the flag to both buttons. The getter writes the
 * true button's state back into the data before returning it.
 */
using Butler.Library.WSContracts.Counter;
using System.Windows;
using System.Windows.Controls;

namespace Butler.Library.Processors.GUI.Counter_GUI
{
    /// <summary>
    /// Interaction logic for CounterMain.xaml
    /// </summary>
    public partial class CounterMain : UserControl
    {
        private CounterData mGUIData;

        public CounterMain()
        {
            InitializeComponent();
            GUIData = new CounterData();
        }

        public CounterData GUIData
        {
            get
            {
                // IsChecked is a nullable bool. The setter has always given it a definite value,
                // which .Value reads here.
                mGUIData.TrueCount = rbTrueCount.IsChecked.Value;
                return mGUIData;
            }
            set
            {
                mGUIData = value;
                DataContext = mGUIData;
                rbTrueCount.IsChecked = mGUIData.TrueCount;
                rbFalseCount.IsChecked = !mGUIData.TrueCount;
            }
        }
    }
}
