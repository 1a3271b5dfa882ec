/*
 * Configuration screen for a sequence processor that hosts the SequenceMain control SequenceGUI
 * and moves its data through mClient.ProcClient. On connect, the server data is loaded and the
 * processor's ports are listed. On save, the edited data is sent back.
 */
using System.Windows;
using Butler.WPFButlerGUI;
using System.Windows.Controls;
using Butler.WSContracts;
using Butler.Library;
using Butler.WSContracts.Communication;
using Butler.Core;
using Butler.WSContracts.Processor;
using Butler.Library.Devices;
using Butler.Library.WSContracts.Sequence;

namespace Butler.Library.Processors.GUI.Sequence_GUI
{
    public partial class SequenceConfig : ProcessorConfig<ISequenceWS>
    {
        public SequenceConfig()
            : base(true)
        {
            InitializeComponent();
        }
        /// <summary>
        /// GUIData is assigned before FillGUI receives the ports, which are reached by casting the
        /// processor to WSModule; that cast throws if the processor is of another type.
        /// </summary>
        protected override void OnConnect(Butler.WSContracts.Processor.WSUseCase.Usecase usecase)
        {
            SequenceGUI.GUIData = mClient.ProcClient.GetData();
            SequenceGUI.FillGUI(((WSModule)mClient.MyProcessor).Ports);
        }
        protected override bool OnSave() //refreshes the data from the GUI: is needed when the save is done from outside this control ( done when we do a run ... ) 
        {
            // Sends the whole GUIData object back and always reports success.
            mClient.ProcClient.SetData(SequenceGUI.GUIData);
            return true;
        }
    }
}
