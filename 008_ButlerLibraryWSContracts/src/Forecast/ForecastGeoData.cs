/*
 * Holds a named place with nullable latitude, longitude, altitude, sunrise and sunset. Each value
 * stays null until something sets it.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.Library.WSContracts.Forecast
{
  [DataContract(Namespace = "Butler.Library.Processors.Forecast")]
  public class ForecastGeoData
  {
    public ForecastGeoData()
    {
    }


    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public double? Latitude { get; set; }

    [DataMember]
    public double? Longitude { get; set; }

    [DataMember]
    public int? Altitude { get; set; }

    [DataMember]
    public DateTime? Sunset { get; set; }

    [DataMember]
    public DateTime? Sunrise { get; set; }
  }
}
