using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor
{
	/// <summary>
	/// Represents a Processor object (= Running instance of a processor)
	/// </summary>
	[Serializable, DataContract]
	public class WSProcessor : WSModule
	{
		public WSProcessor(String humanId) : base(humanId)
		{

		}


	}
}
