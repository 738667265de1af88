/// <summary>Defines the options available for object ownership declaration.</summary>
public enum OwnershipOption
{
    /// <summary>Object ownership is fixed. Instantiates start out with requestedOwner as owner. Other clients can't request ownership.</summary>
    Fixed,
    /// <summary>Object ownership can be taken away from the current owner who can't object.</summary>
    Takeover,
    /// <summary>Ownership requests will be sent to the current owner who can allow or reject the request.</summary>
    Request
}
