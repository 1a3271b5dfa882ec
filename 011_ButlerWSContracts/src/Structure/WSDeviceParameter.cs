/*
 * Device parameter holding a state string and type info.
 */
using System;
using Butler.WSContracts.TypeInfo;

namespace Butler.WSContracts.Structure
{
	[Serializable,System.Runtime.Serialization.DataContract]
	public class WSDeviceParameter : WSBuildingAccessRights
	{
		/// <summary>
		/// The base builds a new identifier from id.HumanreadableUniqueId, which may include a
		/// parent path, and then takes id's UUID so the two share it.
		/// </summary>
		public WSDeviceParameter(WSIdentifier id, IDescription desc)
			: base(id.HumanreadableUniqueId)
		{
			Description = new WSDescription(desc);
			//overwrite default UUID with Generated
			Identifier.UUID = id.UUID;
		}

		[System.Runtime.Serialization.DataMember]
		public String State { get; set; }

		[System.Runtime.Serialization.DataMember]
		public WSTypeInfo TypeInfo { get; set; }
	}
}
