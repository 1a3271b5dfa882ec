/*
 * Base that adds a list of user groups, starting empty, to a named object; building parts, devices
 * and device parameters inherit it.
 */
using System;
using System.Collections.Generic;

namespace Butler.WSContracts.Structure
{
	[Serializable,System.Runtime.Serialization.DataContract]
	public class WSBuildingAccessRights : ButlerWSObject
	{
		public WSBuildingAccessRights(String idName) : base(idName)
		{
			UserGroups = new List<WSUserGroup>();
		}

		[System.Runtime.Serialization.DataMember]
		public List<WSUserGroup> UserGroups { get; set; }
	}
}
