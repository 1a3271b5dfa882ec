/*
 * Configuration page for the e-mail processor. On connect the service's data is handed to
 * EmailGUI, and on save that same object is sent back with SetData.
 */
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Email;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Email_GUI
{
    public partial class EmailConfig : ProcessorConfig<IEmailWS>
    {
        public EmailConfig()
            :
            base(false)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            EmailGUI.GUIData = mClient.ProcClient.GetData();
        }

        protected override bool OnSave()
        {
            mClient.ProcClient.SetData(EmailGUI.GUIData);
            return true;
        }
    }
}
