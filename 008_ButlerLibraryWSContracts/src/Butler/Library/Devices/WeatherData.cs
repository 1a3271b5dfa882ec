/*
 * Carries one weather reading across the service boundary: night and rain flags, a timestamp, and
 * wind, brightness, temperature and sun position as doubles.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.Library.Devices
{
  /// <summary>
  /// Marked for both the data contract serializer and binary serialization, so it can be sent over
  /// the service and also serialized outside it.
  /// </summary>
  [DataContract]
  [Serializable]
  public class WeatherData
  {
    [DataMember]
    public bool Night { get; set; }

    [DataMember]
    public bool Rain { get; set; }

    [DataMember]
    public DateTime TimeStamp { get; set; }

    [DataMember]
    public double Wind { get; set; }

    [DataMember]
    public double Brightness { get; set; }

    [DataMember]
    public double Temperature { get; set; }

    [DataMember]
    public double SunAzimuth { get; set; }

    [DataMember]
    public double SunElevation { get; set; }
  }
}
