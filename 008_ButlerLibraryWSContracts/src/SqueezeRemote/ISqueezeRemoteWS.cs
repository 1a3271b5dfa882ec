/*
 * Declares the remote player control service and its PauseState enum. The contract sets no
 * explicit name or namespace, so WCF derives both from the interface. Settings, player selection,
 * server settings, transport control, volume and playlists are each reached through request-reply
 * calls. Most of the commands return a boolean.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Butler.Library.WSContracts.SqueezeRemote
{
  [ServiceContract]
  public interface ISqueezeRemoteWS
  {
    [OperationContract]
    SqueezeData GetSettings();

    [OperationContract]
    bool SetSelectedPlayer(PlayerInfo player);

    [OperationContract]
    bool SetSqueezeServer(SqueezeServerSettings settings);

    [OperationContract]
    PlayerStatus GetPlayerStatus();

    [OperationContract]
    bool Play(PauseState state);

    [OperationContract]
    bool SetVolume(uint val);

    [OperationContract]
    bool NextTitle();

    [OperationContract]
    bool PrevTitle();

    [OperationContract]
    List<PlayerInfo> GetPlayerInfos();

    [OperationContract]
    List<PlaylistInfo> GetPlaylists();

    [OperationContract]
    bool LoadPlaylist(PlaylistInfo pi);
  }

  /// <summary>
  /// Stop is the first member with value zero, so any unset PauseState field reads as Stop.
  /// </summary>
  [DataContract]
  public enum PauseState
  {
    [EnumMember]
    Stop,
    [EnumMember]
    Pause,
    [EnumMember]
    Playing
  }
}
