/*
 * UV index bands whose values run one below the number in each name, so Moderate3 is 2.
 */
namespace Butler.WSContracts.Forecast
{
	public enum UVIndex
	{
		Low1 = 0,
		Low2 = 1,
		Moderate3 = 2,
		Moderate4 = 3,
		Moderate5 = 4,
		High6 = 5,
		High7 = 6,
		VeryHigh8 = 7,
		VeryHigh9 = 8,
		VeryHigh10 = 9,
		Extreme11plus = 10
	}
}
