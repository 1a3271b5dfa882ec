/*
 * Identifier with a random UUID and a name part; the readable id can be rebuilt from a parent path
 * supplied through RequestParentId.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Butler.WSContracts
{
	[Serializable, DataContract]
	public class WSIdentifier
	{
		[DataMember]
		public string HumanUniqueIdPart { get; set; }

		[DataMember]
		public string UUID { get; set; }

		private string mHumanId;
		
		/// <summary>
		///  This event is invoked(readonly) to 'Build' the parent path of current WSIdentifier  
		/// </summary>
        public delegate String RequestParentIdHandler();
        public event RequestParentIdHandler RequestParentId;
		
        [XmlIgnore]
        [DataMember]
		public string HumanreadableUniqueId
		{
			// With a handler, the id is rebuilt on each read: a parent of "Building.Floor1" with
			// the part "Room2" gives "Building.Floor1.Room2", and an empty parent gives "Room2".
			// Without a handler, the stored value is returned.
			get
			{
				if (RequestParentId != null)
				{
					mHumanId = RequestParentId();
					if (mHumanId.Length > 0)
					{
						mHumanId += ".";
					}
					mHumanId += HumanUniqueIdPart;
				}
                return mHumanId;
			}
			set 
            { 
                mHumanId = value; 
            }
		}

		public WSIdentifier(string idName)
		{
			UUID = Guid.NewGuid().ToString();
			HumanUniqueIdPart = idName;
			HumanreadableUniqueId = idName;
		}

		/// <summary>
		/// Leaves both name members null.
		/// </summary>
		public WSIdentifier()
		{
			UUID = Guid.NewGuid().ToString();
		}
	}
}
