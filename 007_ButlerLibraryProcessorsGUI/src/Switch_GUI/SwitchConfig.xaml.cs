/*
 * Offers ports 1 and 2 in a combo box and sends each selection change to the processor straight
 * away instead of waiting for save.
 */
using System.Windows;
using System.Windows.Controls;

using Butler.Library.WSContracts.Various;

using Butler.WPFButlerGUI;


using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Switch_GUI
{
	/// <summary>
	/// Interaction logic for SwitchConfig.xaml
	/// </summary>
    public partial class SwitchConfig : ProcessorConfig<ISwitchProcessorWS>
	{

        public SwitchConfig() : base(false) {
            this.InitializeComponent();
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 (port 1) sends true; index 1 sends false, as does -1 when nothing is
            // selected.
            mClient.ProcClient.ChangePort((sender as ComboBox).SelectedIndex == 0);
        }
	}
}
