/*
 * Configuration page for the boolean delay processor. A TimeSpanPicker shows the delay read from
 * the service on connect, a Reset button sets it to zero, and save sends the picked span back as a
 * new DelayData.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Delay;
using Butler.Library.Processors.GUI.CommonControls;
using Butler.Library.Processors.GUI.Properties;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Delay_GUI
{
    /// <summary>
    /// Interaktionslogik für DelayBoolConfig.xaml
    /// </summary>
    public partial class DelayBoolConfig : ProcessorConfig<IDelayBoolWS>
    {
        public DelayBoolConfig()
            :
            base(false)
        {
            InitializeComponent();

            // As the first custom button, Reset is index 0 in CustomButtonClick.
            this.CustomButtons.Add(Properties.Resources.button_reset);

            TimeSpanPicker.SetHeader(Properties.Resources.delay_label_setdelay);
        }

        protected override void OnConnect(Usecase usecase)
        {
            DelayData delayData = mClient.ProcClient.GetDelay();
            // A null result leaves the picker at whatever it showed before.
            if (delayData != null)
                TimeSpanPicker.SetTimeSpan(delayData.Span);
        }

        protected override bool OnSave()
        {
            DelayData DelayData = new DelayData();
            DelayData.Span = TimeSpanPicker.GetTimeSpan();
            mClient.ProcClient.SetDelay(DelayData);
            return true;
        }

        public override void CustomButtonClick(int index)
        {
            switch (index)
            {
                case 0:
                    // Only the picker changes; the service keeps its delay until the next save.
                    TimeSpanPicker.SetTimeSpan(TimeSpan.Zero);
                    break;
            }
        }
    }
}
