/*
 * A time and value pair; the parameterless constructor leaves TimeStamp at DateTime.MinValue and
 * Value at 0.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor.Calender
{
	[Serializable, DataContract()]
	public class WSSwitchPoint
	{
		public WSSwitchPoint() { }
		
		public WSSwitchPoint(DateTime time, double value)
		{
			TimeStamp = time;
			Value = value;		
		}

		[DataMember]
		public System.DateTime TimeStamp { get; set; }

		[DataMember]
		public double Value { get; set; }
	}
}
