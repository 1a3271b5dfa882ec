namespace Welrelia.Core.Common.Statemanagement
{
	/// <summary>
	/// A state item with a typed view of Value; both views read and write the same stored value, with
	/// the change detection and events of AbstractStateItem.
	/// </summary>
	public class GenericStateItem<V> : AbstractStateItem
	{
		public new V Value
		{
			get { return base.Value == null ? default(V) : (V)base.Value; }
			set { base.Value = value; }
		}
	}
}
