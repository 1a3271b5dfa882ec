/*
 * Loads the processor's delay into a time-span picker when a connection is made, and writes the
 * picker's value back as a new DelayData on save. One custom reset button zeroes the picker
 * locally; the zero reaches the processor only on the next save.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


using Butler.WPFButlerGUI;

using static Butler.WSContracts.Processor.WSUseCase;

using Butler.Library.WSContracts.Delay;
using Butler.Library.Processors.GUI.Properties;

namespace Butler.Library.Processors.GUI.Timer_GUI
{
    /// <summary>
    /// Interaction logic for TimerConfig.xaml
    /// </summary>
    public partial class TimerConfig : ProcessorConfig<ITimerWS>
    {
        public TimerConfig()
            : base(false)
        {
            this.InitializeComponent();

            //Add Reset Button
            CustomButtons.Add(Properties.Resources.button_reset);

            TimeSpanPicker.SetHeader(Properties.Resources.timer_label_setinterval);
        }

        protected override void OnConnect(Usecase usecase)
        {
            DelayData data = this.mClient.ProcClient.GetDelay();
            // If GetDelay returns null, the picker keeps whatever value it already shows.
            if (data != null)
                TimeSpanPicker.SetTimeSpan(data.Span);
        }

        protected override bool OnSave()
        {
            DelayData data = new DelayData();
            data.Span = this.TimeSpanPicker.GetTimeSpan();

            this.mClient.ProcClient.SetDelay(data);
            // Save always succeeds here, since the span is not checked.
            return true;
        }

        public override void CustomButtonClick(int index)
        {
            switch (index)
            {
                case 0:
                    // Zero ticks means a span of 00:00:00.
                    TimeSpanPicker.SetTimeSpan(new TimeSpan(0));
                    break;
            }
        }
    }
}
