/*
 * What the weather display binds to: the last WeatherData from the station and the icon indexes
 * derived from it (0 sun, 1 sun and rain, 2 moon, 3 moon and rain; 4 no wind, 5 wind).
 */
using System.ComponentModel;
using Butler.Library.Devices;

namespace Butler.Library.Processors.GUI.WeatherStation_GUI
{
    public class WeatherGuiData : INotifyPropertyChanged
    {
        private WeatherData mWeatherData;

        public event PropertyChangedEventHandler PropertyChanged;

        public WeatherData WeatherData
        {
            get { return mWeatherData; }
            set
            {
                mWeatherData = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("WeatherData"));
            }
        }

        public int SunIndex
        {
            get
            {
                if (mWeatherData == null)
                    return 0;
                return (mWeatherData.Night ? 2 : 0) + (mWeatherData.Rain ? 1 : 0);
            }
        }

        public int WindIndex
        {
            get { return (mWeatherData != null && mWeatherData.Wind > 0) ? 5 : 4; }
        }
    }
}
