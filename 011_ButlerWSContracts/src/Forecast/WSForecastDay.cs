/*
 * One forecast day: the shared values plus daily extremes, pollen, snow depth, UV band, sunrise
 * and sunset, and three day-part forecasts.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Forecast
{
	[DataContract(Namespace = "Butler.WSForecastContracts")]
	public class WSForecastDay : WSForecastBasicData
	{
		[DataMember]
		public int? AvalancheWarningLevel { get; set; }
		[DataMember]
		public int? DayFromNow { get; set; }
		[DataMember]
		public int? MaxTemperature { get; set; }
		[DataMember]
		public int? MinTemperature { get; set; }
		[DataMember]
		public int? MaxFeelsLikeTemperature { get; set; }
		[DataMember]
		public int? MinFeelsLikeTemperature { get; set; }
		[DataMember]
		public int? Pollen { get; set; }
		[DataMember]
		public int? SnowDepth { get; set; }
		[DataMember]
		public UVIndex? UVIndex { get; set; }
		/// <summary>
		/// The morning, midday and night parts are not created here and stay null until set.
		/// </summary>
		[DataMember]
		public WSForecastDayPart MorningForecast { get; set; }
		[DataMember]
		public WSForecastDayPart MiddayForecast { get; set; }
		[DataMember]
		public WSForecastDayPart NightForecast { get; set; }
		/// <summary>
		/// Sun times also appear on WSForecastGeoData; the two pairs are set independently.
		/// </summary>
		[DataMember]
		public DateTime? SunriseTime { get; set; }
		[DataMember]
		public DateTime? SunsetTime { get; set; }
	}
}
