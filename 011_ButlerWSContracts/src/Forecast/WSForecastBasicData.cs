/*
 * Abstract set of forecast values shared by whole days and day parts; every member is nullable, so
 * a missing value stays null rather than zero.
 */
using System;
using System.Runtime.Serialization;
namespace Butler.WSContracts.Forecast
{
	/// <summary>
	/// The explicit namespace matches the other forecast contracts, so their XML names share one
	/// namespace.
	/// </summary>
	[DataContract(Namespace = "Butler.WSForecastContracts")]
	public abstract class WSForecastBasicData
	{
		[DataMember]
		public DateTime? ForecastTime { get; set; }
		[DataMember]
		public int? PercipitationProbability { get; set; }
		[DataMember]
		public int? RelativeHumidity { get; set; }
		[DataMember]
		public int? ThunderProbability { get; set; }
		[DataMember]
		public WeatherConditionCode? WeatherCondition { get; set; }
		[DataMember]
		public string WeatherConditionText { get; set; }
		[DataMember]
		public double? WindSpeed { get; set; }
		[DataMember]
		public int? StormWarning { get; set; }
	}
}
