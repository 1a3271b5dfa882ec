/*
 * Weather conditions with fixed numbers 0 to 19; NotAvailable is 0, so an unset enum field reads
 * as NotAvailable.
 */
namespace Butler.WSContracts.Forecast
{
	public enum WeatherConditionCode
	{
		NotAvailable = 0,
		Sunny = 1,
		LightlyCloudy = 2,
		PartlyCloudy = 3,
		Cloudly = 4,
		Rain = 5,
		RainAndSnow_Sleet = 6,
		Snow = 7,
		Hail_Graupel = 8,
		RainShower = 9,
		SnowShower = 10,
		SleetShower = 11,
		Fog = 12,
		DenseFog = 13,
		Slipperiness = 14,
		ThunderStorms = 15,
		Drizzle = 16,
		Sandstorm = 17,
		WetAndCold = 18,
		Dry = 19
	}
}
