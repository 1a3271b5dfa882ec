/*
 * Shows a PortData value as a false/true combo box and writes the chosen item's Tag string back
 * into that same PortData object.
 */
using System.Windows.Controls;
using Butler.Library.WSContracts.Sequence;

namespace Butler.Library.Processors.GUI.Sequence_GUI
{
    public partial class BooleanControl : UserControl
    {
        PortData mData;

        public BooleanControl(PortData pd)
        {
            InitializeComponent();

            mData = pd;
            // Setting SelectedIndex raises SelectionChanged, so any value other than exactly
            // "true" is written back as "false".
            cbBool.SelectedIndex = mData.Value.Equals("true") ? 1 : 0;
        }

        void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem cbi = cbBool.SelectedItem as ComboBoxItem;
            if (cbi != null)
                mData.Value = cbi.Tag.ToString();
        }
    }
}
