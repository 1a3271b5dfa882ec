/*
 * Groups switch points under one date range identifier; the list starts empty and DateRangeID
 * stays null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor.Calender
{
	[Serializable, DataContract()]
	public class WSScenarioSwitchPoints
	{
		public WSScenarioSwitchPoints()
		{
			SwitchPoints = new List<WSSwitchPoint>();
		}

		[DataMember]
		public WSIdentifier DateRangeID { get; set; }

		[DataMember]
		public List<WSSwitchPoint> SwitchPoints { get; set; }
	}
}
