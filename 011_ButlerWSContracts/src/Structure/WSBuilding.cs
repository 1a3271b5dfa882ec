/*
 * Building object whose Root holds the top building part; Root stays null until set.
 */
using System;

namespace Butler.WSContracts.Structure
{
	[Serializable,System.Runtime.Serialization.DataContract]
	public class WSBuilding : ButlerWSObject
	{
		public WSBuilding(String idName) : base(idName)
		{

		}

		[System.Runtime.Serialization.DataMember]
		public WSBuildingPart Root { get; set; }
	}
}
