/*
 * Drives a forecast settings panel. The constructor builds a ForecastGUIData, makes it the data
 * context, and fills the day strip with one ForecastDayControl per forecast day. It also binds the
 * location and update-interval text boxes to that data with validation rules. Map events keep the
 * map and the coordinate boxes in step: loading draws the pins and centers the view, and moving
 * the view writes its center back into the latitude and longitude boxes. RefreshGUI redraws days
 * and pins after ForecastData changes, and the two Check methods report problems by message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Butler.WPFButlerGUI;
using Butler.Library.Processors.GUI.ValidationRules;
using Butler.Library.WSContracts.Forecast;

namespace Butler.Library.Processors.GUI.Forecast_GUI
{
  /// <summary>
  /// Interaktionslogik für ForecastMain.xaml
  /// </summary>
  public partial class ForecastMain : UserControl
  {
    #region Public Constructor
    public ForecastMain()
      : base()
    {
      InitializeComponent();
      GUIData = new ForecastGUIData();
      // NumberOfDays must be set before InitializeForecast, because the default days for an empty
      // forecast are built from it (3 here).
      GUIData.NumberOfDays = mDefaultForecastedDays;
      this.DataContext = GUIData;
      // The XAML puts one ForecastDayControl into stackPanelDays; it is removed so that only the
      // controls built from the data remain.
      DeleteControlsCreatedByXaml();
      InitializeForecast(GUIData.ForecastData);
      // The handlers are attached after setup, and every map call waits for IsMapLoaded or the
      // MapLoaded event.
      vemControl.MapLoaded += new EventHandler( vemControl_MapLoaded );
      vemControl.ViewChanged += new EventHandler( vemControl_ViewChanged );
    }
    #endregion

    #region Public Properties
    public ForecastGUIData GUIData { get; set; }
    #endregion

    #region Public Methods

    /// <returns>true, if the forecast is validated successfully.</returns>
    public bool CheckForecastValidation()
    {
      // Scans the whole gridUserControl, so errors on either tab count, not just the location
      // boxes.
      bool hasValidationError = GUIHelper.HasValidationError( gridUserControl, TextBox.TextProperty );

      if( hasValidationError == true )
      {
        MessageBox.Show( Properties.Resources.validation_error_text, Properties.Resources.validation_error_title, MessageBoxButton.OK, MessageBoxImage.Hand );
      }

      // True only when no TextBox.Text binding reports an error; the message box has already been
      // shown otherwise.
      return hasValidationError == false;
    }

    /// <returns>true, if the forecast is validated successfully and has data available (latitude and longitude is set)</returns>
    public bool CheckValidLocation()
    {
      bool latitudeHasError = GUIHelper.HasValidationError( textBoxLatitude, TextBox.TextProperty );
      bool longitudeHasError = GUIHelper.HasValidationError( textBoxLongitude, TextBox.TextProperty );

      if( latitudeHasError == true ||
         longitudeHasError == true)
      {
        MessageBox.Show( Properties.Resources.validation_error_text, Properties.Resources.validation_error_title, MessageBoxButton.OK, MessageBoxImage.Hand );
      }
      else
      {
        // Valid text is not enough: both coordinates must hold values, or the no-geodata message
        // is shown and the method returns false.
        if (GUIData.ForecastData.LocationLatitude != null &&
             GUIData.ForecastData.LocationLongitude != null &&
             GUIData.ForecastData.LocationLatitude.HasValue &&
             GUIData.ForecastData.LocationLongitude.HasValue)
        {
           return true;
        }
        
        MessageBox.Show(Properties.Resources.forecast_msg_no_geodata_set);
      }

      return false;
    }

    public void RefreshGUI()
    {
      if( GUIData.ForecastData.ForecastedDays != null && GUIData.ForecastData.ForecastedDays.Count > 0 )
      {
        // With days present, this rebuilds the day controls, syncs the days-to-forecast box with
        // the count and switches to the Forecast tab; pins are redrawn only once the map is ready.
        InitializeForecastDays( GUIData.ForecastData.ForecastedDays );
        textBoxDaysToForecast.Text = GUIData.ForecastData.ForecastedDays.Count.ToString();
        tabControlDays.SelectedItem = tabItemForecastDays;

        if( vemControl.IsMapLoaded == true )
        {
          UpdatePushpins();
        }
      }
      else
      {
        MessageBox.Show( Properties.Resources.forecast_msg_no_geodata_available);
        // The data list is replaced here with NumberOfDays default days, and the stack panel is
        // rebuilt from that list.
        GUIData.ForecastData.ForecastedDays = CreateDefaultForecastDays( GUIData.NumberOfDays );
        InitializeForecastDays( GUIData.ForecastData.ForecastedDays );
      }
    }
    #endregion

    #region Private Constants
    /// <summary>
    /// Property paths relative to GUIData, which is the binding source for the settings boxes.
    /// </summary>
    private const string mPropertyNameLocationLatitude = "ForecastData.LocationLatitude";
    private const string mPropertyNameLocationLongitude = "ForecastData.LocationLongitude";
    private const string mPropertyNameLocationName = "ForecastData.LocationName";
    private const string mPropertyNameUpdateInterval = "ForecastData.UpdateInterval";

    private const int mDefaultForecastedDays = 3;
    /// <summary>
    /// Temperature given to the morning, midday and night parts of every generated default day.
    /// </summary>
    private const int mDefaultTemperature = 25;
    #endregion

    #region Private Methods

    private void DeleteControlsCreatedByXaml()
    {
      stackPanelDays.Children.Clear();
    }

    private void InitializeForecast( ForecastData forecastData )
    {

      InitializeForecastSettings( forecastData );
      // This reads the list before InitializeForecastDays, which stores default days in place
      // of a null or empty list.
      bool hasNoForecastedDays = forecastData.ForecastedDays == null || forecastData.ForecastedDays.Count == 0;
      InitializeForecastDays( forecastData.ForecastedDays );

      if( hasNoForecastedDays )
      {
        tabControlDays.SelectedItem = tabItemSettings;
      }
    }

    private void InitializeForecastDays( System.Collections.Generic.List<Butler.Library.WSContracts.Forecast.ForecastDay> forecastedDays )
    {
      stackPanelDays.Children.Clear();

      int count = 0;

      if( forecastedDays != null && forecastedDays.Count > 0 )
      {
        count = forecastedDays.Count;

        // A read-only panel shows at most NumberOfDays controls: 7 days with NumberOfDays 3 gives
        // 3 controls, while an editable panel shows all 7.
        if( GUIData.Editable == false )
        {
          if( GUIData.NumberOfDays < count )
          {
            count = GUIData.NumberOfDays;
          }
        }

        CreateForecastDayControls( forecastedDays, count );
      }
      else
      {
        // With no days, defaults are built, shown and stored, so the controls and
        // GUIData.ForecastData share the same list.
        System.Collections.Generic.List<Butler.Library.WSContracts.Forecast.ForecastDay> forecastDays = CreateDefaultForecastDays( GUIData.NumberOfDays );

        CreateForecastDayControls( forecastDays, GUIData.NumberOfDays );

        GUIData.ForecastData.ForecastedDays = forecastDays;
      }
      
    }

    private System.Collections.Generic.List<Butler.Library.WSContracts.Forecast.ForecastDay> CreateDefaultForecastDays( int forecastedDaysCount )
    {
      System.Collections.Generic.List<Butler.Library.WSContracts.Forecast.ForecastDay> forecastDays = new System.Collections.Generic.List<Butler.Library.WSContracts.Forecast.ForecastDay>();

      // For a count of 3 this yields DayFromNow 0, 1 and 2, with ForecastTime set to now, now plus
      // one day and now plus two days.
      for( int i = 0; i < forecastedDaysCount; i++ )
      {
        Butler.Library.WSContracts.Forecast.ForecastDay forecastDay = new Butler.Library.WSContracts.Forecast.ForecastDay()
            {DayFromNow = i, ForecastTime = System.DateTime.Now.AddDays(i),
             MorningForecast = new Butler.WSContracts.Forecast.WSForecastDayPart() {Temperature = mDefaultTemperature},
             MiddayForecast = new Butler.WSContracts.Forecast.WSForecastDayPart() {Temperature = mDefaultTemperature},
             NightForecast = new Butler.WSContracts.Forecast.WSForecastDayPart() {Temperature = mDefaultTemperature}};

        forecastDays.Add( forecastDay );
      }

      return forecastDays;
    }

    private void CreateForecastDayControls(System.Collections.Generic.List<Butler.Library.WSContracts.Forecast.ForecastDay> forecastedDays, int count)
    {
      // count must not exceed the list size; callers pass the list count, a smaller NumberOfDays,
      // or a NumberOfDays matching a list just built.
      for( int i = 0; i < count; i++ )
      {
        // The XAML-named field is reassigned on each pass and ends up referring to the last
        // control created.
        forecastDayControl = new ForecastDayControl( forecastedDays[i] );
        stackPanelDays.Children.Add( forecastDayControl );
      }
    }

    private void InitializeForecastSettings( ForecastData forecastData )
    {
      // All four bindings read from GUIData through the paths above; the forecastData parameter is
      // used only for the day count.
      Binding latitudeBinding = GUIHelper.CreateBinding( GUIData, textBoxLatitude, mPropertyNameLocationLatitude, TextBox.TextProperty );
      Binding longitudeBinding = GUIHelper.CreateBinding( GUIData, textBoxLongitude, mPropertyNameLocationLongitude, TextBox.TextProperty );
      Binding addressBinding = GUIHelper.CreateBinding( GUIData, textBoxAddress, mPropertyNameLocationName, TextBox.TextProperty );

      Binding updateIntervallBinding = GUIHelper.CreateBinding( GUIData, textBoxUpdateIntervall, mPropertyNameUpdateInterval, TextBox.TextProperty );

      // The days-to-forecast box is set directly rather than bound, falling back to the default of
      // 3 when there is no list.
      if( forecastData.ForecastedDays != null )
      {
        textBoxDaysToForecast.Text = forecastData.ForecastedDays.Count.ToString();
      }
      else
      {
        textBoxDaysToForecast.Text = mDefaultForecastedDays.ToString();
      }

      // These rules produce the errors that CheckForecastValidation and CheckValidLocation later
      // look for.
      latitudeBinding.ValidationRules.Add( new FloatingPointNumbersOnly() );
      longitudeBinding.ValidationRules.Add( new FloatingPointNumbersOnly() );
      updateIntervallBinding.ValidationRules.Add( new PositiveIntegerOnly() );
    }

    private void textBox_LostFocus( object sender, RoutedEventArgs e )
    {
      if( vemControl.IsMapLoaded == true )
      {
        // Leaving either coordinate box recenters the map, but only after the map has loaded.
        SetMapToCoordinates();
      }
    }

    private void textBoxAddress_LostFocus( object sender, RoutedEventArgs e )
    {
      SetMapToAddress();
    }

    private void textBoxAddress_KeyDown( object sender, KeyEventArgs e )
    {
      // Return and Tab both trigger the city lookup without waiting for focus to leave the box.
      if( e.Key == Key.Return || e.Key == Key.Tab )
      {
        SetMapToAddress();
      }
    }

    private void SetMapToAddress()
    {
      // An unloaded map or an empty address does nothing.
      if( vemControl.IsMapLoaded == true && string.IsNullOrEmpty( GUIData.ForecastData.LocationName ) == false )
      {
        vemControl.FindCity( GUIData.ForecastData.LocationName );
      }
    }

    private void SetMapToCoordinates()
    {
		// Map control exceptions are logged and not rethrown, so a map failure does not break
		// editing.
		try
		{
      if( GUIData.ForecastData.LocationLatitude.HasValue == true && GUIData.ForecastData.LocationLongitude.HasValue == true )
      {
        // Centers on the home coordinates at zoom level 12; nothing happens unless both values are
        // set.
        vemControl.SetCenterAndZoom( GUIData.ForecastData.LocationLatitude.Value, GUIData.ForecastData.LocationLongitude.Value, 12 );
      }
		}
		catch(Exception  ex)
		{
			Butler.Core.ErrorHandling.LogHandler.Instance.LogException("Virtual Earth Error", ex);
		}
    }

    private void UpdatePushpins()
    {
		try
		{
        // All shapes are removed first so that repeated refreshes do not stack duplicate pins.
        vemControl.DeleteAllShapes();

        // Without geo data the map is left empty after the clear.
        if( GUIData.IsGeoDataAvailable == true )
        {
          vemControl.AddPushpin( GUIData.ForecastData.LocationLatitude.Value, GUIData.ForecastData.LocationLongitude.Value,
                                    GUIData.ForecastData.LocationName, "Home Location");

          // The station pin text puts its altitude on a second line with a " m" suffix.
          vemControl.AddPushpin( GUIData.ForecastData.WeatherStationGeoData.Latitude.Value, GUIData.ForecastData.WeatherStationGeoData.Longitude.Value,
                                 GUIData.ForecastData.WeatherStationGeoData.Name, "Weather Station\n" + GUIData.ForecastData.WeatherStationGeoData.Altitude.ToString()  + " m" );
        }
		}
		catch( Exception ex)
		{
			Butler.Core.ErrorHandling.LogHandler.Instance.LogException("Virtual Earth Error", ex);
		}
    }

    private void vemControl_ViewChanged( object sender, EventArgs e )
    {
      WpfVirtualEarthControl.VELatLong center = vemControl.GetCenter();

      // F3 with the invariant culture gives three decimals and a dot separator on any locale, e.g.
      // 48.13745 becomes "48.137".
      textBoxLatitude.Text = center.Latitude.ToString( "F3", System.Globalization.CultureInfo.InvariantCulture );
      textBoxLongitude.Text = center.Longitude.ToString( "F3", System.Globalization.CultureInfo.InvariantCulture );
    }

    private void vemControl_MapLoaded( object sender, EventArgs e )
    {
      // The pins are drawn first and the view is then centered on home; both need the map, which
      // is why they wait for this event.
      UpdatePushpins();
      SetMapToCoordinates();
    }
    #endregion
  }

}
