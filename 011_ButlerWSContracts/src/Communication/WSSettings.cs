/*
 * Server settings record carried over the service: file paths, the network node address, router
 * number, redundancy and master flags, log size and level, live database level and server id.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Communication
{
    [Serializable, DataContract]
	public class WSSettings
	{
		[DataMember]
		public string ConfigPath { get; set; }

		[DataMember]
		public string TypesConfigFile { get; set; }

		[DataMember]
		public string LogPath { get; set; }

		[DataMember]
		public string ProjectPath { get; set; }

		[DataMember]
		public string VisuFilesPath { get; set; }

		[DataMember]
		public string NetnNodeIP { get; set; }

		/// <summary>
		/// Limited to 0–65535 by its type.
		/// </summary>
		[DataMember]
		public ushort RouterNumber { get; set; }

		[DataMember]
		public bool Redundancy { get; set; }

		/// <summary>
		/// Nullable, so an unset value stays apart from false.
		/// </summary>
		[DataMember]
		public bool? IsMaster { get; set; }

		[DataMember]
		public bool RebootAfterFailure { get; set; }

		[DataMember]
		public int MaxSizeOfLogFiles { get; set; }

		[DataMember]
		public Log4netLevel LogFileLevel { get; set; }

		[DataMember]
		public LiveDBLevel LiveDBLevel { get; set; }

		[DataMember]
		public int ServerID { get; set; } 
	}
}
