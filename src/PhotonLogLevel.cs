/// <summary>
/// Log output of the PhotonNetwork class and PUN. Set before connecting to a Photon server.
/// </summary>
public enum PhotonLogLevel
{
    /// <summary>Show only errors. Minimal output.</summary>
    ErrorsOnly,
    /// <summary>Logs some additional details (e.g. when Instantiating) </summary>
    Informational,
    /// <summary>Logs almost everything for debugging. </summary>
    Full
}
