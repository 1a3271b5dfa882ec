/*
 * One part of a day: the shared forecast values plus its temperature and felt temperature, both
 * nullable.
 */
using System.Runtime.Serialization;

namespace Butler.WSContracts.Forecast
{
	[DataContract(Namespace="Butler.WSForecastContracts")]
	public class WSForecastDayPart : WSForecastBasicData
	{
		[DataMember]
		public int? Temperature { get; set; }
		[DataMember]
		public int? FeelsLikeTemperature { get; set; }
	}
}
