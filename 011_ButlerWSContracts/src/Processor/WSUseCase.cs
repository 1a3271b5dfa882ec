using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Butler.WSContracts.Processor
{
	[Serializable,DataContract]
	public class WSUseCase
	{
		public enum Usecase
		{
			Configuration,
			Information
		}

		public WSUseCase()
		{
			Available = false;
			WCFControlAssembly = WCFControl = BaseURL = ProcURL = "";
			GUIUseCase = new List<Usecase>();
		}

		/// <summary> Is this usecase available </summary>
		[DataMember]
		public Boolean Available { get; set; }
		/// <summary> The name of the WCF Service Control (e.g.: BlindsControlService)</summary>
		[DataMember]
		public String WCFControl { get; set;}
		/// <summary> The Assembly name, where to find the WCF Service Control assembly (.dll)</summary>
		[DataMember]
		public String WCFControlAssembly { get; set;}
		/// <summary> The BaseURL for the Control (e.g.: http://[node IP]:[Port Number])</summary>
		[DataMember]
		public String BaseURL { get; set;}
		/// <summary> The URL extension part for the processor to choose (e.g.: /IndirectBlindsControl)</summary>
		[DataMember]
		public String ProcURL { get; set;}
		/// <summary> REQUIRED for a usecase => The configuration and information page for the GUI </summary>
		[DataMember]
		public List<Usecase> GUIUseCase { get; private set; }
		
	}
}
