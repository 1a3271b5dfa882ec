/*
 * Named parameter whose type info starts as the unknown type (0, 0).
 */
using System;
using System.Runtime.Serialization;
using Butler.WSContracts.TypeInfo;

namespace Butler.WSContracts.Processor
{
	[Serializable,DataContract]
	public class WSParam : ButlerWSObject
	{
		public WSParam(String idName) : base(idName)
		{
			TypeInfo = new WSTypeInfo();
		}

		[DataMember]
		public WSTypeInfo TypeInfo { get; set; }
	}
}
