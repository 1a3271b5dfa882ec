/*
 * Calendar profile: an identifier plus the port identifiers and date ranges it covers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor.Calender
{
	[Serializable, DataContract()]
	public class WSProfile
	{
		private WSProfile() { }

		/// <summary>
		/// Both lists start empty; the private constructor leaves them null.
		/// </summary>
		public WSProfile(string idName)
		{
			ProfileID = new WSIdentifier(idName);
			PortIDs = new List<WSIdentifier>();
			DateRanges = new List<WSDateRange>();
		}

		[DataMember]
		public WSIdentifier ProfileID { get; set; }

		[DataMember]
		public List<WSIdentifier> PortIDs { get; set; }

		[DataMember]
		public List<WSDateRange> DateRanges { get; set; }
	}
}
