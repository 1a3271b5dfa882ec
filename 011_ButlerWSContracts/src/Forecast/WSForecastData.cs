/*
 * Top-level forecast: a list of days plus location data. A new instance starts with an empty day
 * list and empty geo data, not nulls.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Forecast
{
	[DataContract(Namespace = "Butler.WSForecastContracts")]
	public class WSForecastData
	{
		public WSForecastData()
		{
			ForecastDays = new List<WSForecastDay>();
			ForecastGeoData = new WSForecastGeoData();
		}

		[DataMember]
		public List<WSForecastDay> ForecastDays { get; set; }

		[DataMember]
		public WSForecastGeoData ForecastGeoData { get; set; }
	}
}
