/*
 * Switching scenario for one port: its type info, a default set of switch points and further sets,
 * each set tied to a date range.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor.Calender
{
	[Serializable,DataContract]
	public class WSScenario
	{
		/// <summary>
		/// Only the extra sets start as an empty list; DefaultSwitchPoints stays null until set.
		/// </summary>
		public WSScenario()
		{
			AdditionalSwitchPoints = new List<WSScenarioSwitchPoints>();
		}

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public WSIdentifier PortID { get; set; }

		[DataMember]
		public TypeInfo.WSTypeInfo TypeInfo { get; set; }

		[DataMember]
		public WSScenarioSwitchPoints DefaultSwitchPoints { get; set; }

		[DataMember]
		public List<WSScenarioSwitchPoints> AdditionalSwitchPoints { get; set; }
	}
}
