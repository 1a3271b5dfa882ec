/*
 * Abstract base for modules: a named object with use cases, ports and parameters. The constructor
 * creates each list empty, so callers can add to them at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts.Communication;

namespace Butler.WSContracts.Processor
{
	[Serializable,DataContract]
	public abstract class WSModule : ButlerWSObject
	{
		public WSModule(String humanId) : base(humanId)
		{
			UseCase = new List<WSUseCase>();
			Ports = new List<WSPort>();
			Parameters = new List<WSParam>();
		}

		[DataMember]
		public List<WSUseCase> UseCase { get; set; }

		[DataMember]
		public List<WSPort> Ports { get; set; }

		[DataMember]
		public List<WSParam> Parameters { get; set; }
	}
}
