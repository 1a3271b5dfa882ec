/*
 * Configuration page for the time processor's ITimeWS service. On connect it reads the processor's
 * data through the client and hands it to the embedded TimeMain control. On save it writes that
 * control's GUIData back.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Butler.Library.Processors.GUI;
namespace Butler.Library.Processors.GUI.Time_GUI
{
    public partial class TimeConfig : Butler.WPFButlerGUI.ProcessorConfig<Butler.Library.WSContracts.Time.ITimeWS>
    {
        #region Constructors
        public TimeConfig()
            : base(false)
        {
            InitializeComponent();
        }

     
        #endregion

        #region Methods

        /// <summary>
        /// Loads the time data from the processor and shows it on the page
        /// </summary>
        protected override void OnConnect(Butler.WSContracts.Processor.WSUseCase.Usecase usecase)
        {
            TimeGUI.GUIData = this.mClient.ProcClient.GetData();
        }


        /// <summary>
        /// Sends the time data shown on the page to the processor
        /// </summary>
        protected override bool OnSave()
        {
            this.mClient.ProcClient.SetData(TimeGUI.GUIData);
            // Returns true once SetData has returned; an exception from the call is not caught
            // here.
            return true;
        }


       

        #endregion Methods


    }


}
