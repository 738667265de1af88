/// <summary>
/// Defines the cloud "regions" available to connect to.
/// To connect to a region, in PhotonNetwork.Settings set the CloudRegionCode. 
/// </summary>
[System.Flags]
public enum CloudRegionFlag
{
    /// <summary> European cloud server. eu.exitgamescloud.com </summary>
    eu = 0x1,
    /// <summary>US cloud server. us.exitgamescloud.com</summary>
    us = 0x2,
    /// <summary>Asian cloud server. asia.exitgamescloud.com</summary>
    asia = 0x4,
    /// <summary>Japanese cloud server. jp.exitgamescloud.com</summary>
    jp = 0x8,
    /// <summary>Not available on console. Choose eu, us or asia.</summary>
    au = 0x10,
}
