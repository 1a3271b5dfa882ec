/*
 * Port description sent over the service: a named object with a data type, a direction and an IO
 * flag.
 */
using System;
using System.Runtime.Serialization;
using Butler.WSContracts.TypeInfo;

namespace Butler.WSContracts.Communication
{
	[Serializable,DataContract]
	public class WSPort : ButlerWSObject
	{
		private WSPort()
			: base("")
		{
			IsIOPort = false;
		}

		/// <summary>
		/// Starts DataType as the unknown type (0, 0); Direction stays at InPort, the enum's zero
		/// value.
		/// </summary>
		public WSPort(String humanreadableId)
			: base(humanreadableId)
		{
			DataType = new WSTypeInfo();
		}

		[DataMember]
		public WSTypeInfo DataType { get; set; }

		[DataMember]
		public PortDirection Direction { get; set; }

		[DataMember]
		public bool IsIOPort { get; set; }
	}
}
