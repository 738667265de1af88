/// <summary>
/// Options for matchmaking rules for joinrandom. 
/// </summary>
/// <see cref="PhotonNetwork.JoinRandomRoom(Hashtable,byte)"/>
public enum MatchmakingMode : byte
{
    /// <summary>
    /// Fills up rooms (oldest first) to get players together as fast as possible. Default.
    /// </summary>
    FillRoom,

    /// <summary>
    /// Distributes players across available rooms sequentially but takes filter into account. Without filter, rooms get players evenly distributed.
    /// </summary>
    SerialMatching,

    /// <summary>
    /// Joins a (fully) random room. Expected max players (in a filter) are ignored. Players can be distributed unevenly.
    /// </summary>
    RandomMatching
}
