/*
 * Weather display whose DataContext is a WeatherGuiData and whose icons come from six bitmaps
 * loaded once from the assembly's resources. Callers replace GUIData and then call UpdateBmps,
 * which picks the sun and wind icons by the indexes the data carries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Butler.Core.ErrorHandling;

namespace Butler.Library.Processors.GUI.WeatherStation_GUI
{
    /// <summary>
    /// Interaktionslogik für WeatherStationMain.xaml
    /// </summary>
    public partial class WeatherStationMain : UserControl
    {
        WeatherGuiData mGUIData;
        public WeatherGuiData GUIData
        {
            get { return mGUIData; }
            // Setting DataContext here keeps bindings pointing at the current data object after it
            // is replaced.
            set { mGUIData = value; DataContext = mGUIData; }
        }

        List<System.Windows.Media.Imaging.BitmapImage> bmps;

        public WeatherStationMain()
        {
            InitializeComponent();

            // wird erst bei der Verwendung von Designer benötigt
            GUIData = new WeatherGuiData();

            // Alle Bitmaps/Bildern erzeugen - in der Reihenfolge:
            //  Sonne, SonneRegen, Mond, MondRegen, kein Wind, Wind
            bmps = new List<System.Windows.Media.Imaging.BitmapImage>();
            // List position is the icon index: 0–3 are the sun and moon variants, and 4 and 5 are
            // the no-wind and wind icons.
            bmps.Add(GetImage(@"WeatherStation_GUI/images/sun.png"));
            bmps.Add(GetImage(@"WeatherStation_GUI/images/sunrain.png"));
            bmps.Add(GetImage(@"WeatherStation_GUI/images/moon.png"));
            bmps.Add(GetImage(@"WeatherStation_GUI/images/moonrain.png"));
            bmps.Add(GetImage(@"WeatherStation_GUI/images/nowind.png"));
            bmps.Add(GetImage(@"WeatherStation_GUI/images/wind.png"));

            // Default sun image
            imgSun.Source = bmps[0];
        }

        private System.Windows.Media.Imaging.BitmapImage GetImage(string resourcePath)
        {
            System.Windows.Media.Imaging.BitmapImage bmp =
                new System.Windows.Media.Imaging.BitmapImage();

            string assemblyShortName = this.GetType().Assembly.GetName().Name;
            string path = string.Format(
              "pack://application:,,,/{0};component/{1}",
              assemblyShortName, resourcePath);

            try
            {
                bmp.BeginInit();
                // OnLoad reads the whole image at EndInit, and IgnoreImageCache bypasses any
                // previously cached copy of the same URI.
                bmp.CacheOption =
                   System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bmp.CreateOptions =
                   System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache;
                bmp.UriSource = new Uri(path);
                bmp.EndInit();
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown. The bitmap is still returned, so one bad resource
                // does not stop the constructor from filling the list.
                LogHandler.Instance.LogException(
                    "WeatherStation Error on Bitmap set", ex);
            }

            return bmp;
        }

        public void UpdateBmps()
        {
            // Both indexes select from the same six-entry list, so each must lie between 0 and 5.
            imgSun.Source = bmps[GUIData.SunIndex];
            imgWind.Source = bmps[GUIData.WindIndex];
        }
    }
}
