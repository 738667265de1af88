/// <summary>Identifies one of the common, known Custom Auth services to set up that credential-chain more easily.</summary>
public enum CustomAuthenticationType : byte
{
    /// <summary>Use a custom authentication service. Currently the only implemented option.</summary>
    Custom,

    /// <summary>Authenticates users by their Steam Account. Set auth values accordingly!</summary>
    Steam,

    /// <summary>Authenticates users by their Facebook Account. Set auth values accordingly!</summary>
    Facebook,

    ///<summary>The value for this enum is 255. Set this as "AuthType" before you authenticate.</summary>
    None = byte.MaxValue
}
