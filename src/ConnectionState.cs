/// <summary>
/// Gives you a summary of the PUN client state.
/// </summary>
public enum ConnectionState
{
    /// <summary>
    /// The connection to the servers is not established.
    /// Only when you call a Connect method (see: PhotonNetwork class) the state becomes "Connecting".
    /// </summary>
    Disconnected,

    /// <summary>
    /// Connecting to a server (any kind).
    /// This covers opening a socket, establishing a connection and even authentication (credentials check).
    /// </summary>
    Connecting,

    /// <summary>
    /// A connection is established.
    /// The client is either on the Master server, the Game server or taking the lobby role. It's not disconnected, not connecting. But for being "useful", the client has to also "Authenticate" and maybe join a lobby.
    /// Some actions on the Master server might be limited. Use the PhotonServerSettings asset to setup which server is used first.
    /// </summary>
    Connected,

    /// <summary>
    /// The client is leaving ("disconnect") from the Photon server it's currently connected to.
    /// </summary>
    Disconnecting,

    /// <summary>
    /// The client is establishing a connection to a Photon server.
    /// </summary>
    InitializingApplication,
}

/// <summary>
/// Which Photon server role the client is attached to, kept separate from ConnectionState. Members
/// are unnumbered, so reordering them changes their integer values.
/// </summary>
public enum ServerConnection
{
  /// <summary>
  /// First member and zero, so an unassigned ServerConnection reads as MasterServer.
  /// </summary>
  MasterServer,
  GameServer,
  NameServer
}
