/*
 * Pairs a port identifier with script text. The public constructor requires the identifier, and
 * Script stays null until it is set.
 */
using System;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Scripting
{
  [Serializable]
  [DataContract]
  public class PortScript
  {
    PortScript()
    {
    }

    public PortScript(WSIdentifier id) => PortID = id;

    [DataMember]
    public WSIdentifier PortID { get; set; }

    [DataMember]
    public string Script { get; set; }
  }
}
