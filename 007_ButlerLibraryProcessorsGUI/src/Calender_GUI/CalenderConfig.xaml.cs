/*
 * Configuration page for the calendar processor. CalenderMain needs the connected client (and the
 * server's IServer for the scenario types), so it is built on connect, where it loads the profiles
 * and scenarios; save hands over to its SaveData.
 */
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Calender;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Calender_GUI
{
    public partial class CalenderConfig : ProcessorConfig<ICalenderProcessorWS>
    {
        private CalenderMain mCalenderGUI;

        public CalenderConfig()
            :
            base(true)
        {
            InitializeComponent();
        }

        protected override void OnConnect(Usecase usecase)
        {
            mCalenderGUI = new CalenderMain(mClient);
            CalenderHost.Children.Add(mCalenderGUI);
        }

        protected override bool OnSave()
        {
            // SaveData reports whether anything was sent; nothing to send is no failure.
            mCalenderGUI.SaveData();
            return true;
        }
    }
}
