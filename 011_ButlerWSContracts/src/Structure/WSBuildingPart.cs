/*
 * Node of the building tree: child parts nest recursively, and each node also holds devices,
 * processors and, through its base, user groups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts.Processor;

namespace Butler.WSContracts.Structure
{
	[Serializable,DataContract]
	public class WSBuildingPart : WSBuildingAccessRights
	{
		/// <summary>
		/// All three lists start empty, so walking a newly built tree needs no null checks on them.
		/// </summary>
		public WSBuildingPart(String idName) : base(idName)
		{
			BuildingParts = new List<WSBuildingPart>();
			Devices = new List<WSDevice>();
			Processors = new List<WSProcessor>();
		}

		[DataMember]
		public List<WSBuildingPart> BuildingParts { get; set; }

		[DataMember]
		public List<WSDevice> Devices { get; set; }

		[DataMember]
		public List<WSProcessor> Processors { get; set; }

		[DataMember]
		public BuildingPartType TypeOfBuilding { get; set; }
	}
}
