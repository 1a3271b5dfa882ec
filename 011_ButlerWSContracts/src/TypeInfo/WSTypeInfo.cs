/*
 * Type and subtype identifier pair, with (0, 0) as the shared unknown type. In Equals, that type
 * matches any other unknown type whatever its subtype.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.TypeInfo
{
    [Serializable,DataContract]
	public class WSTypeInfo
	{
		public static WSTypeInfo UnknownType { get; private set; }

		static WSTypeInfo()
		{
			UnknownType = new WSTypeInfo(0, 0);
		}

		public WSTypeInfo()
		{
			TypeId = UnknownType.TypeId;
			SubtypeId = UnknownType.SubtypeId;
		}

		public WSTypeInfo(Int32 main, Int32 sub)
		{
			TypeId = main;
			SubtypeId = sub;
		}

		[DataMember]
		public int TypeId { get; set; }
		[DataMember]
		public int SubtypeId { get; set; }
		/// <summary> To obtain the corresponding type of Server program </summary>
		[DataMember]
		public string ServerType { get; set; }

		public override bool Equals(object obj)
		{
			WSTypeInfo b = obj as WSTypeInfo;
			bool subIdEq;
			bool mainIdEq;
			if (b == null)
			{
				return false;
			}

			subIdEq = b.SubtypeId == SubtypeId;
			mainIdEq = b.TypeId == TypeId;

			// Unknown main types match regardless of the subtype
			if (mainIdEq)
			{
				if (b.TypeId == UnknownType.TypeId) return true;
			}

			// Otherwise both ids must match: (3, 1) equals (3, 1) but not (3, 2). (0, 5) equals
			// (0, 7) through the check above.
			if (subIdEq)
				return mainIdEq;

			return false; // no match
		}

		/// <summary>
		/// Uses TypeId alone, so values Equals treats as equal, such as (0, 5) and (0, 7), share a
		/// hash; ServerType plays no part.
		/// </summary>
		public override int GetHashCode()
		{
			return TypeId;
		}
	}
}
