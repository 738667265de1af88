/// <summary>Describes the available options for synchronizing PhotonViews.</summary>
public enum ViewSynchronization
{
    /// <summary>Do not send state updates but allow Instantiation as well as RPCs (remote procedure calls).</summary>
    Off,
    /// <summary>Send state updates but use no transform interpolation.</summary>
    ReliableDeltaCompressed,
    /// <summary>Sends updates but don't use reliable transfer mode. This is cheaper but can cause lost updates.</summary>
    Unreliable,
    /// <summary>Send updates when the state changes. Does not send "just because". Reliable transfer mode is being used. </summary>
    UnreliableOnChange
}
