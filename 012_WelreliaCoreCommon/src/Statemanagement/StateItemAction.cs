using System;

namespace Welrelia.Core.Common.Statemanagement
{
	/// <summary>
	/// An action of a state item; ParentID is the ID of the item whose collection holds it (0 when removed).
	/// </summary>
	[Serializable]
	public class StateItemAction
	{
		private int mParentID;

		public int ParentID
		{
			get { return mParentID; }
			set { mParentID = value; }
		}
	}
}
