/*
 * Holds how to reach the player server: an IP string, an integer port and a player ID.
 */
using System.Runtime.Serialization;

namespace Butler.Library.WSContracts.SqueezeRemote
{
  [DataContract]
  public class SqueezeServerSettings
  {
    [DataMember]
    public string SqueezeServerIP { get; set; }

    [DataMember]
    public int SqueezeServerPort { get; set; }

    [DataMember]
    public string PlayerID { get; set; }
  }
}
