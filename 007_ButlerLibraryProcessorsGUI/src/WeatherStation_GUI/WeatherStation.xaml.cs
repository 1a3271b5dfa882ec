/*
 * Weather-station screen that, once connected, polls the server every 4 seconds for weather data
 * and redraws it. System.Timers.Timer fires on a thread-pool thread, so the data is fetched there
 * and only UpdateBmps is posted to the WPF Dispatcher. OnConnect starts the timer, and OnClose
 * detaches the handler and disposes the timer.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Threading;
using Butler.Library.Devices;
using Butler.WPFButlerGUI;
using Butler.WSContracts.Processor;

namespace Butler.Library.Processors.GUI.WeatherStation_GUI
{
    public partial class WeatherStation : ProcessorConfig<IWeatherStationWS>
    {
        private Timer mTimer;

        public WeatherStation()
            : base(false)
        {
            InitializeComponent();
            mTimer = new Timer(4000);
            mTimer.Elapsed += mTimer_Elapsed;
        }

        /// <summary>
        /// Stores fresh data in WeatherGUI.GUIData on the timer thread before the redraw is queued.
        /// </summary>
        void mTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //Refresh the weather data from the server
            WeatherGUI.GUIData.WeatherData = mClient.ProcClient.GetData();

            // Update the UI based on the data
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { WeatherGUI.UpdateBmps(); }));
        }

        protected override void OnConnect(Butler.WSContracts.Processor.WSUseCase.Usecase usecase)
        {
            mTimer.Enabled = true;
        }

        protected override void OnClose()
        {
            mTimer.Elapsed -= mTimer_Elapsed;
            mTimer.Dispose();
        }
    }
}
