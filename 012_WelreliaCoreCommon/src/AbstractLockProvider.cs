namespace Welrelia.Core.Common
{
	/// <summary>
	/// Base implementation of <see cref="ILockProvider"/> holding its own set of locks.
	/// </summary>
	public abstract class AbstractLockProvider : ILockProvider
	{
		#region Protected Fields
		/// <summary>
		/// Locks of this provider.
		/// </summary>
		protected Locks mLocks;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		protected AbstractLockProvider()
		{
			mLocks = new Locks(this, null, null, null);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Signals whether the provider is ready. Always true; setting has no effect.
		/// </summary>
		public virtual bool Ready
		{
			get { return true; }
			set { }
		}

		/// <summary>
		/// Locks of this provider.
		/// </summary>
		public virtual Locks Locks
		{
			get { return mLocks; }
		}
		#endregion
	}
}
