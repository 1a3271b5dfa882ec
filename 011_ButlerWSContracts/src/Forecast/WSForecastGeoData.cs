/*
 * Where the forecast applies: station name, latitude, longitude, altitude and sun times, each
 * nullable so unknown values stay null.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Forecast
{
	[DataContract(Namespace = "Butler.WSForecastContracts")]
	public class WSForecastGeoData
	{
		[DataMember]
		public string WeatherStation { get; set; }
		[DataMember]
		public double? LocationLatitude { get; set; }
		[DataMember]
		public double? LocationLongitude { get; set; }
		[DataMember]
		public int? Altitude { get; set; }
		[DataMember]
		public DateTime? SunriseTime { get; set; }
		[DataMember]
		public DateTime? SunsetTime { get; set; }
	}
}
