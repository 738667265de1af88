namespace ExitGames.Client.Photon
{
    /// <summary>
    /// Enum ReceiverGroup. Defines the set of players who should get a message/RPC sent via PUN.
    /// Taken by PUN's API methods (like PhotonNetwork.RaiseEvent) and also implicitly used for PhotonViews:
    /// RPCs via PhotonViews always go to the same set of players as that PhotonView's updates.
    /// </summary>
    /// <remarks>
    /// If "Others" are supposed to receive an RPC and receiverGroup is MasterClient,
    /// it will recursively get redirected to the MasterClient only.
    /// </remarks>
    public enum ReceiverGroup : byte
    {
        /// <summary>Defines that the message or RPC will be sent to all other players in the same room (but not to this client).</summary>
        Others,
        /// <summary>Defines that the message or RPC will be sent to all players in the same room (including this client).</summary>
        All,
        /// <summary>Defines that the message or RPC will be sent to the Master Client of this room/game (takes care of migration automatically).</summary>
        MasterClient
    }
}
