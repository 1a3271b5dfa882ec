/*
 * Kinds of forecast message with fixed numbers: 1 to 25 name data items, some of them per day
 * part, while a separate block from 251 to 255 holds NextFrameSet1–4 and EndOfFrame.
 */
namespace Butler.WSContracts.Forecast
{
	public enum ForecastMessageType
	{
		TemperatureDayParts = 1,
		ConditionDayParts = 2,
		WindSpeedDayParts = 3,
		SnowDepth = 4,
		Pollen = 5,
		PrecipitationProbabilityDayParts = 6,
		StormWarning = 7,
		AvalancheWarningLevel = 8,
		StartTextStream = 9,
		TextMessage = 10,
		MinTemperature = 11,
		MaxTemperature = 12,
		Condition = 13,
		WindSpeed = 14,
		PrecipitationProbability = 15,
		MinFeelsLikeTemperature = 16,
		MaxFeelsLikeTemperature = 17,
		FeelsLikeTemperatureDayParts = 18,
		SunriseTime = 19,
		SunsetTime = 20,
		UVIndex = 21,
		RelativeHumidityDayParts = 22,
		ThunderProbabilityDayParts = 23,
		ThunderProbability = 24,
		StormWarningDayParts = 25,
		/// <summary>
		/// The gap after 25 keeps these five values apart from the data kinds.
		/// </summary>
		NextFrameSet1 = 251,
		NextFrameSet2 = 252,
		NextFrameSet3 = 253,
		NextFrameSet4 = 254,
		EndOfFrame = 255
	}
}
