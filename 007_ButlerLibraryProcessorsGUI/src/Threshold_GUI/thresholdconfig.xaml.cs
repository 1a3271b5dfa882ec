/*
 * Links a threshold processor's configuration page to its service. On connect the parameters are
 * fetched into the embedded ThresholdGUI editor, and on save its GUIData is sent back through
 * SetParameters.
 */
using System.Windows.Controls;
using Butler.Library.WSContracts.Threshold;
using Butler.WPFButlerGUI;
using Butler.WSContracts.Communication;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Threshold_GUI
{
    public partial class ThresholdConfig : ProcessorConfig<IThresholdWS>
    {
        public ThresholdConfig()
            : base(false)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Butler.WSContracts.Processor.WSUseCase.Usecase usecase)
        {
            ThresholdGUI.GUIData = mClient.ProcClient.GetParameters();
        }

        protected override bool OnSave()
        {
            mClient.ProcClient.SetParameters(ThresholdGUI.GUIData);
            // Reports success without checking anything from SetParameters.
            return true;
        }
    }
}
