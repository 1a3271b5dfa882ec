/*
 * Server status snapshot: project name, KNX and server flags, and a nullable master mode and
 * NetNNode state, where null stays apart from false.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Service
{
	[Serializable]
	[DataContract]
	public class WSServerState
	{
		[DataMember]
		public String ProjectName { get; set;}
		[DataMember]
		public Boolean KNXState { get; set; }
		[DataMember]
		public Boolean ServerState { get; set; }
		[DataMember]
		public Boolean? MasterMode { get; set; }
		[DataMember]
		public Boolean? NetNNodeState { get; set; }
	}
}
