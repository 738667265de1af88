/// <summary>Defines the cloud "regions" that can be chosen to connect to.</summary>
public enum CloudRegionCode
{
    /// <summary>European cloud hub. Official servers: eu.exitgamescloud.com</summary>
    eu = 0,

    /// <summary>US cloud hub. Official server: us.exitgamescloud.com</summary>
    us = 1,

    /// <summary>Asian cloud hub. Official server: asia.exitgamescloud.com</summary>
    asia = 2,

    /// <summary>Japanese cloud hub. Official server: jp.exitgamescloud.com</summary>
    jp = 3,

    /// <summary>Not yet supported in the Console. Use eu, us, asia or auto.</summary>
    au = 5,

    /// <summary>A value that can be used to set Auto to "none".</summary>
    none = 4
}
