/*
 * Configuration page for the counter processor. On connect it loads CounterData from the processor
 * client into the embedded CounterMain. On save it sends that view's current data, including the
 * radio-button state, back through SetData and reports success.
 */
using Butler.WPFButlerGUI;
using System.Windows;
using System.Windows.Controls;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Counter_GUI
{
    /// <summary>
    /// Interaction logic for CounterConfig.xaml
    /// </summary>
    public partial class CounterConfig : ProcessorConfig<Butler.Library.WSContracts.Counter.ICounterWS>
    {
        public CounterConfig()
            : base(false)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            CounterGUI.GUIData = mClient.ProcClient.GetData();
        }

        protected override bool OnSave()
        {
            mClient.ProcClient.SetData(CounterGUI.GUIData);
            return true;
        }

    }



}
