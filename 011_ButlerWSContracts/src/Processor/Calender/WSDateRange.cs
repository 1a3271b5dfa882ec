/*
 * Named date range for calendar profiles: weekdays plus optional start and end times, with its own
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor.Calender
{
	[Serializable, DataContract()]
	public class WSDateRange
	{
		/// <summary>
		/// Leaves every member null, including Weekdays.
		/// </summary>
		private WSDateRange() { }

		/// <summary>
		/// Creates a fresh identifier with a new UUID and an empty weekday list; StartTime and
		/// EndTime stay null.
		/// </summary>
		public WSDateRange(string idName, string description)
		{
			DateRangeID = new WSIdentifier(idName);
			Weekdays = new List<DayOfWeek>();
			Description = description;
		}

		[DataMember]
		public WSIdentifier DateRangeID { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public List<DayOfWeek> Weekdays { get; set; }

		[DataMember]
		public DateTime? StartTime;
		[DataMember]
		public DateTime? EndTime;

	}
}
