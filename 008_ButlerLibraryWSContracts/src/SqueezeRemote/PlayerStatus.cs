/*
 * Reports a player's state, current title and volume. Volume is nullable, so a status may omit it.
 */
using System.Runtime.Serialization;

namespace Butler.Library.WSContracts.SqueezeRemote
{
  [DataContract]
  public class PlayerStatus
  {
    [DataMember]
    public PauseState State { get; set; }

    [DataMember]
    public string ActiveTitle { get; set; }

    [DataMember]
    public uint? Volume { get; set; }
  }
}
