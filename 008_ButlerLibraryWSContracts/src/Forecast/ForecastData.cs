/*
 * Holds forecast configuration and results: the location, an update interval, the station's
 * geographic data and the list of forecast days.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Forecast
{
  [DataContract(Namespace = "Butler.Library.Processors.Forecast")]
  public class ForecastData : IPersistable
  {
    /// <summary>
    /// This static default is mutable, and its value at construction time becomes each new
    /// instance's UpdateInterval.
    /// </summary>
    public static double DefaultUpdateIntervalHours = 6.0;

    public ForecastData()
    {
      UpdateInterval = DefaultUpdateIntervalHours;
      WeatherStationGeoData = new ForecastGeoData();
    }

    /// <summary>
    /// Not initialized by the constructor, so it stays null until forecast days are assigned.
    /// </summary>
    [DataMember]
    public List<ForecastDay> ForecastedDays { get; set; }

    [DataMember]
    public double? LocationLatitude { get; set; }

    [DataMember]
    public double? LocationLongitude { get; set; }

    [DataMember]
    public string LocationName { get; set; }


    [DataMember]
    public double? UpdateInterval { get; set; }

    [DataMember]
    public ForecastGeoData WeatherStationGeoData { get; set; }
  }
}
