/*
 * Holds the remote service's persisted settings: the selected player, the server settings and an
 * integer volume delay. Both references start null.
 */
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.SqueezeRemote
{
  [DataContract]
  public class SqueezeData : IPersistable
  {
    [DataMember]
    public PlayerInfo MyPlayer { get; set; }

    [DataMember]
    public SqueezeServerSettings MySettings { get; set; }

    [DataMember]
    public int GetVolumeDelay { get; set; }
  }
}
