namespace Welrelia.Core.Common.Configuration
{
	/// <summary>
	/// Defines a custom exception for queries, if an item has not enough rights to access a specific parameter.
	/// </summary>
	public class AccessRightException : System.Exception
	{
		#region Private Variables
		/// <summary>
		/// Reference for the CfgParameter that was tried to access.
		/// </summary>
		private CfgParameter mParameter;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public AccessRightException(): this((CfgParameter)null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">Reference for CfgParameter that was tried to access.</param>
		public AccessRightException(CfgParameter parameter)
		{
			mParameter = parameter;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Reference for CfgParameter that was tried to access.
		/// </summary>
		public CfgParameter Parameter
		{
			get { return mParameter; }
		}
		#endregion
	}
}
