/*
 * Configuration page for the forecast processor. On connect the service's forecast is put into
 * ForecastGUI and shown; save sends it back once the fields validate. Custom button 0 asks the
 * service to refresh the days for the entered coordinates and shows the result.
 */
using Butler.WPFButlerGUI;
using Butler.Library.WSContracts.Forecast;
using static Butler.WSContracts.Processor.WSUseCase;

namespace Butler.Library.Processors.GUI.Forecast_GUI
{
    public partial class ForecastConfig : ProcessorConfig<IForecastProcessorWS>
    {
        public ForecastConfig()
            :
            base(false)
        {
            InitializeComponent();

            this.CustomButtons.Add(Properties.Resources.button_refresh_forecast);
        }

        protected override void OnConnect(Usecase usecase)
        {
            ForecastGUI.GUIData.ForecastData = mClient.ProcClient.GetForecastData();
            ForecastGUI.RefreshGUI();
        }

        protected override bool OnSave()
        {
            if (!ForecastGUI.CheckForecastValidation())
                return false;
            mClient.ProcClient.WriteForecastConfigurationAndData(ForecastGUI.GUIData.ForecastData);
            return true;
        }

        public override void CustomButtonClick(int index)
        {
            switch (index)
            {
                case 0:
                    if (ForecastGUI.CheckValidLocation())
                    {
                        ForecastData data = ForecastGUI.GUIData.ForecastData;
                        ForecastGUI.GUIData.ForecastData = mClient.ProcClient.RefreshForecastDays(data.LocationLongitude.Value, data.LocationLatitude.Value);
                        ForecastGUI.RefreshGUI();
                    }
                    break;
            }
        }
    }
}
