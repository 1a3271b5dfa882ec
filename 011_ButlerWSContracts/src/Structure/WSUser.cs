/*
 * User with a login name, password and group identifiers; unlike most contracts here it has only
 * the Serializable attribute, with no DataContract or DataMember.
 */
using System;
using System.Collections.Generic;

namespace Butler.WSContracts.Structure
{
	[Serializable]
	public class WSUser : ButlerWSObject
	{
		public WSUser(String idName) : base(idName)
		{
			GroupIDs = new List<WSIdentifier>();
		}

		/// <summary>
		/// Chains to the one-name constructor, so GroupIDs starts as an empty list.
		/// </summary>
		public WSUser(String idName, String username, String password)
			: this(idName)
		{
			UserName = username;
			PassWord = password;
		}

		public String UserName { get; set;}
		public String PassWord { get; set; }

		//Describes the groups, that this user is part of
		public List<WSIdentifier> GroupIDs { get; set;}
	}
}
