using System;

namespace Butler.WSContracts.Structure
{
	[Serializable]
	public class WSUserGroup : ButlerWSObject
	{
		public WSUserGroup(String idName) : base(idName)
		{

		}

		/// <summary> If users of this Groups are Allowed to Read/Write for this Building Part</summary>
		[System.Runtime.Serialization.DataMember]
		public bool Read { get; set; }
		[System.Runtime.Serialization.DataMember]
		public bool Write { get; set; }
	}
}
