/*
 * Error codes of the state item list; it declares a single member.
 */
namespace Welrelia.Core.Common.Statemanagement
{
	public enum StateItemListError
	{
		RemoveRegisteredStateItemError,
	}
}
