/*
 * Identifies a playlist by name and string ID, in the form passed to LoadPlaylist.
 */
using System.Runtime.Serialization;

namespace Butler.Library.WSContracts.SqueezeRemote
{
  [DataContract]
  public class PlaylistInfo
  {
    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string ID { get; set; }
  }
}
