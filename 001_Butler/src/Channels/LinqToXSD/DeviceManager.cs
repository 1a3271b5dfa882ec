/*
 * Gives typed access to a loaded device description: the Device property returns the root element
 * held by ManagerBase, and the verification hook adds no checks of its own.
 */
using Microsoft.Xml.Schema.Linq;
using Butler.Channels.Xml.ETSDom;
using System.Xml.Schema;
using Butler.Channels.LinqToXSD.Interface;


namespace Butler.Channels.LinqToXSD {
	/// <summary>
	/// Manager class for ETS Product Device files
	/// </summary>
	public class DeviceManager : ManagerBase<DeviceManager, Device>
	{
		#region Public Properties
		public Device Device
		{
			get
			{
				return rootTypedElement;
			}
		}
		#endregion Public Properties

		#region Public Methods
		#endregion Public Methods

		protected override void ApplyCustomizedVerification()
		{
		}


	}
}
