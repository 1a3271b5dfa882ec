/*
 * Identifies a player by ID, UUID and display name, all carried as strings.
 */
using System.Runtime.Serialization;

namespace Butler.Library.WSContracts.SqueezeRemote
{
  [DataContract]
  public class PlayerInfo
  {
    [DataMember]
    public string ID { get; set; }

    [DataMember]
    public string UUID { get; set; }

    [DataMember]
    public string Name { get; set; }
  }
}
