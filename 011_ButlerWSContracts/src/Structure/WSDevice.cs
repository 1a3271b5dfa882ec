/*
 * Device data for the service, backed by a live device object when one is given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Structure
{
	/// <summary>
	/// Represents a device
	/// </summary>
	[Serializable, DataContract]
	public class WSDevice : WSBuildingAccessRights
	{
		IRealDevice mRealDevice;
		List<WSDeviceParameter> mDeviceParameters;

		/// <summary>
		/// realDevice must not be null. Its ModulID replaces the identifier the base made from
		/// idName, and its DeviceType is copied.
		/// </summary>
		public WSDevice(String idName, IRealDevice realDevice, IDescription desc)
			: base(idName)
		{
			mRealDevice = realDevice;
			Identifier = realDevice.ModulID;
			DeviceType = realDevice.DeviceType;
			Description = new WSDescription(desc);
		}

		[DataMember]
		public DeviceType DeviceType 
      {get; private set; }

		[DataMember]
		public List<WSDeviceParameter> DeviceParameters
		{
			// With a real device, each read returns that device's list. Without one, as on an
			// instance a serializer filled, the stored list is used.
			get { return mRealDevice != null ? mRealDevice.DeviceParameters : mDeviceParameters; }
			private set { mDeviceParameters = value; }
		}

	}
}
