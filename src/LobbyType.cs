/// <summary>
/// Available types of Lobbies on the server.
/// The type and name of a lobby uniquely identify that lobby's room list.
/// <para>By default, clients connect to the "default" lobby (unique name, empty string). Other lobbies need to be joined explicitly.</para>
/// </summary>
public enum LobbyType : byte
{
    /// <summary>The lobby used by default. The server assigns a unique name (empty string) for this lobby.</summary>
    Default,

    /// <summary>This lobby type lets you filter listed rooms using an SQL like string (must be set when joining the lobby).
    /// It does not list rooms automatically (a query is required to fetch rooms).
    /// Up to 2 string and 2 byte values can be set as filter properties in each room.
    /// </summary>
    SqlLobby = 2,
}
