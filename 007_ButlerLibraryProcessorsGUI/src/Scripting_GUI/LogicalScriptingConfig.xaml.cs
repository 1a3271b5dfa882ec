/*
 * Configuration page for the logical scripting processor. On connect it pulls the script data from
 * the service and builds the editor from the processor's ports. On save it pushes the data back
 * and shows any returned error position.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Scripting;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Scripting_GUI
{
    /// <summary>
    /// Interaktionslogik für LogicalScriptingConfig.xaml
    /// </summary>
    public partial class LogicalScriptingConfig : ProcessorConfig<ILogicalScriptingWS>
    {
        public LogicalScriptingConfig()
            :
            base(true)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            // Must come before FillGUI, so the list can use what is already assigned.
            LogicalGUI.GUIData = mClient.ProcClient.GetData();
            
            // füllt nun die Liste abhängig von den input/output-Ports bzw.
            // der schon zugewiesenen Parser

            LogicalGUI.FillGUI(mClient.MyProcessor.Ports);
        }

        protected override bool OnSave()
        {
            var res = mClient.ProcClient.SetData(LogicalGUI.GUIData);

            // versucht Code erst jetzt zu kompilieren

            if (res != null)
            {
                // A non-null result means the save was rejected; returning false reports that to
                // the base class.
                MessageBox.Show("Failure in Line " + res.Line + " column " +
                    res.Column + " :\n" + res.ErrorText);
                return false;
            }
            else
                return true;
        }
    }
}
