/*
 * Three levels of live database use, numbered 0 to 2 in declared order.
 */
namespace Butler.WSContracts.Communication
{
	public enum LiveDBLevel
	{
		NoLifeDB,
		OnlyKNX,
		WithSequencer
	}
}
