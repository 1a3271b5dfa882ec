/*
 * Kinds of state item: None is the default value (0), the other is Exception.
 */
namespace Welrelia.Core.Common.Statemanagement
{
	public enum StateItemType
	{
		None,
		Exception,
	}
}
