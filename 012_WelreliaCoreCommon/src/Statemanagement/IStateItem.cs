using System;

namespace Welrelia.Core.Common.Statemanagement
{
	/// <summary>
	/// A state item; Handled is raised once the item has been dealt with (StateItemList then drops it).
	/// </summary>
	public interface IStateItem
	{
		event EventHandler Handled;
	}
}
