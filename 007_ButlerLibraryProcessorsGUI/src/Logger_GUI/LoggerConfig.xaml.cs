/*
 * Configuration page for the logger processor. On connect the service's data is handed to
 * LoggerGUI, and on save that same object is sent back with SetData.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Logger;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Logger_GUI
{
    /// <summary>
    /// Interaktionslogik für LoggerConfig.xaml
    /// </summary>
    public partial class LoggerConfig : ProcessorConfig<ILoggerWS>
    {
        public LoggerConfig()
            :
            base(false)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            LoggerGUI.GUIData = mClient.ProcClient.GetData();
        }

        protected override bool OnSave()
        {
            mClient.ProcClient.SetData(LoggerGUI.GUIData);
            // Always reports success once SetData returns.
            return true;
        }
    }
}
