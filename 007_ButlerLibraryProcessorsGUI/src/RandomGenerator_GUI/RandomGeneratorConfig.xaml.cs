/*
 * Configuration page for the random generator processor. The service's data is loaded into
 * RandomGUI on connect, and the edited object is sent back on save.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.RandomGenerator;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.RandomGenerator_GUI
{
    /// <summary>
    /// Interaktionslogik für RandomGeneratorConfig.xaml
    /// </summary>
    public partial class RandomGeneratorConfig : ProcessorConfig<IRandomGeneratorWS>
    {
        public RandomGeneratorConfig()
            :
            base(false)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            RandomGUI.WPFData = mClient.ProcClient.GetData();
        }

        protected override bool OnSave()
        {
            mClient.ProcClient.SetData(RandomGUI.WPFData);
            // Save is reported as successful whenever SetData returns without throwing.
            return true;
        }
    }
}
