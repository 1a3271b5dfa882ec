/*
 * Holds forecast-screen state and raises PropertyChanged from each setter so bound controls
 * refresh. Replacing the forecast also signals IsGeoDataAvailable, which is computed from the
 * forecast and has no setter.
 */
using Butler.Library.WSContracts.Forecast;

namespace Butler.Library.Processors.GUI.Forecast_GUI
{
    public class ForecastGUIData: System.ComponentModel.INotifyPropertyChanged
    {
        ForecastData mForecastData;
        bool mEditable;
        bool mDownloading;
        int mNumberOfdays;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public ForecastGUIData()
        {
            // Goes through the setter so the forecast starts non-null; no handlers are attached
            // yet, so no event fires here.
            ForecastData = new ForecastData();
        }
        public ForecastData ForecastData
        {
            get { return mForecastData; }
            set
            {
                mForecastData = value;
                RaisePropertyChanged("ForecastData");
                RaisePropertyChanged("IsGeoDataAvailable");
            }
        }

        public bool Editable
        {
            get { return mEditable; }
            set
            {
                mEditable = value;
                RaisePropertyChanged("Editable");
            }
        }

        public bool Downloading
        {
            get { return mDownloading; }
            set
            {
                mDownloading = value;
                RaisePropertyChanged("Downloading");
            }
        }

        public bool IsGeoDataAvailable
        {
            // True only when the forecast, its station geo data and that data's Name are all
            // non-null; an empty name still counts.
            get { return ((mForecastData!=null)&&(mForecastData.WeatherStationGeoData!=null)&&(mForecastData.WeatherStationGeoData.Name!=null)); }
        }

        public int NumberOfDays
        {
            get { return mNumberOfdays; }
            // Unlike the other setters, assigning the same value raises no event.
            set { if (mNumberOfdays!=value)
                    {
                        mNumberOfdays = value;
                        RaisePropertyChanged("NumberOfDays");
                    }
                }
        }
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler to a local means a subscriber removed between the null check and
            // the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
