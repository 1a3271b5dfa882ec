/*
 * Holds a device's display text, order number, keys and manufacturer details as plain string
 * properties. Each property is backed by a private field with no checks or conversion, so the
 * object can be filled piece by piece by whatever reads the device data.
 */
namespace Butler.Channels.LinqToXSD
{
	/// <summary>
	/// Summary description for FlatDeviceInfo.
	/// </summary>
	public class FlatDeviceInfo
	{
		private string text;
		private string orderNumber;
		private string deviceKey;
		private string butlerKey;
		private string mManufacturerName;
		private string mManufacturerKey;
		
		#region Public Properties

		public string Text { get=> text; set=> text = value; }

		public string OrderNumber { get=> orderNumber; set=>orderNumber = value; }

		public string DeviceKey { get=> deviceKey; set=>deviceKey = value; }

		public string ButlerKey { get=> butlerKey; set=>butlerKey = value; }

		public string ManufacturerName { get=> mManufacturerName; set =>mManufacturerName = value; }

		public string ManufacturerKey { get=> mManufacturerKey; set=>mManufacturerKey = value; }

		#endregion	Public Properties

		#region Private Properties
		#endregion	Private Properties

		#region Public Methods

		/// <summary>
		/// Every value starts null until a setter assigns it.
		/// </summary>
		public FlatDeviceInfo()
		{
		}

		#endregion	Public Methods

		#region Private Methods
		#endregion	Private Methods

	}
}
