/*
 * An empty marker interface; it declares no members.
 */
namespace Butler.WSContracts
{
	public interface IPersistable
	{
	}
}
