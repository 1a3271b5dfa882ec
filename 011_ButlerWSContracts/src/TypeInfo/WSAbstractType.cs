/*
 * Service copy of a type definition. The constructor takes every value from an IType, which must
 * not be null, and there is no parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.TypeInfo
{
    [Serializable, DataContract]
	public class WSAbstractType
	{
		public WSAbstractType(IType type)
		{
			Id = type.Id;
			IsDiscret = type.IsDiscret;
			IsFloat = type.IsFloat;
			// Assignment keeps the dictionary object the IType returns; no copy is made here.
			LookupTable = type.LookupTable;
			Maximum = type.Maximum;
			Minimum = type.Minimum;
			Unit = type.Unit;
			BusUnit = type.BusUnit;
			Description = type.Description;
			Name = type.Name;
			BusTypes = type.BusTypes;
		}

		[DataMember]
		public Int32 Id { get; set; }
		[DataMember]
		public Boolean IsDiscret { get; set; }
		[DataMember]
		public Boolean IsFloat { get; set;}
		[DataMember]
		public Dictionary<String, Dictionary<String, String>> LookupTable { get; set; }
		[DataMember]
		public Nullable<Double> Maximum { get; set; }
		[DataMember]
		public Nullable<Double> Minimum { get; set; }
		[DataMember]
		public String Unit { get; set; }
		[DataMember]
		public String BusUnit { get; set; }
		[DataMember]
		public String Description { get; set; }
		[DataMember]
		public String Name { get; set; }
		/// <summary>
		/// The private setter means that outside code can change BusTypes only by editing the list
		/// itself.
		/// </summary>
		[DataMember]
		public List<BusType> BusTypes { get; private set; }
	}
}
