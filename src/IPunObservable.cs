/// <summary>
/// Components implementing this write or read their state through a PhotonStream.
/// </summary>
public interface IPunObservable
{
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}
