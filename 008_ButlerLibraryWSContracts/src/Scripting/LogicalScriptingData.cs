/*
 * Holds a list of per-port scripts that starts empty, so the service always receives a list object
 * unless a caller replaces it with null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Scripting
{
  [Serializable]
  [DataContract]
  public class LogicalScriptingData : IPersistable
  {
    public LogicalScriptingData() => PortScripts = new List<PortScript>();

    [DataMember]
    public List<PortScript> PortScripts { get; set; }
  }
}
