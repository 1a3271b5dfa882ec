/*
 * Fetches the script data when a connection is made and fills the editor with it and the
 * processor's ports. On save it sends the data back; a returned CompilerError is shown to the user
 * with its line and column.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Butler.WPFButlerGUI;

using static Butler.WSContracts.Processor.WSUseCase;

using Butler.Library.WSContracts.Scripting;
using System.CodeDom.Compiler;

namespace Butler.Library.Processors.GUI.Scripting_GUI
{
    /// <summary>
    /// Interaction logic for ScriptingConfig.xaml
    /// </summary>
    public partial class ScriptingConfig : ProcessorConfig<IScriptingWS>
    {
        public ScriptingConfig():base(true)
        {
            this.InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            ScriptingGUI.GUIData = mClient.ProcClient.GetData();
            // GUIData is set before FillGUI, so the editor has its data when it fills.
            ScriptingGUI.FillGUI(mClient.MyProcessor.Ports);
        }

        protected override bool OnSave()
        {
            CompilerError anError = mClient.ProcClient.SetData(ScriptingGUI.GUIData);
            // A null result means the data was accepted.
            if (anError != null)
            {
                MessageBox.Show("Failure in Line " + anError.Line +
                                " column " + anError.Column + " :\n" +
                                anError.ErrorText);
                // Returns false on a compile error, leaving the script in the editor as the user
                // wrote it.
                return false;
            }
            return true;
        }
    }
}
