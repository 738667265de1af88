/*
 * Drives the multiplayer flow from the menu to a spawned car. Start reads the car number that
 * carSelection stored under "araba" and collects the tagged spawn points. Connect, after PUN's
 * lobby callback, or OfflineOyna directly, leads to OnJoinedLobby, which tries a random room and
 * creates one if that fails. Once a room is joined, SpawnPlayer network-instantiates the chosen
 * car at a random spawn point, and a gecis object is created to show an interstitial ad. Escape
 * leaves the session and returns to the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetworkManager : MonoBehaviour
{
    public InputField Name;
    public GameObject mainMenu;
    public GameObject kamera;
    public GameObject[] spawnpoints;
    public int hangiAraba;

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        // carSelection stores a 1-based number here, and GetInt returns 0 when the key is absent,
        // which matches no branch in SpawnPlayer.
        hangiAraba = PlayerPrefs.GetInt("araba");
        Debug.Log(hangiAraba);
        // Spawn points are gathered once, so only objects tagged "spawns" at scene start can be
        // chosen.
        spawnpoints = GameObject.FindGameObjectsWithTag("spawns");
        // The connecting-status display stays hidden until Connect turns it on.
        GameObject.FindObjectOfType<ShowStatusWhenConnecting>().enabled = false;
        // The integer Random.Range excludes its upper bound, so default names run from Player0 to
        // Player199.
        Name.text = "Player" + Random.Range(0, 200);
    }

    void Update()
    {

        // Escape turns off the camera script, closes the Photon connection and loads the menu
        // scene.
        if (Input.GetKey(KeyCode.Escape))
        {
            kamera.GetComponent<CarCameraScript>().enabled = false;
            PhotonNetwork.Disconnect();
            Application.LoadLevel("menu");


        }

    }

    public void Connect()
    {

        PhotonNetwork.player.name = Name.text;
        // The argument is the game version string, and PUN only matches clients that use the same
        // version.
        PhotonNetwork.ConnectUsingSettings("son");
        GameObject.FindObjectOfType<ShowStatusWhenConnecting>().enabled = true;
    }

    public void OfflineOyna()
    {
        // OnJoinedLobby is called directly so the offline path reaches JoinRandomRoom the same way
        // the online one does.
        PhotonNetwork.offlineMode = true;
        OnJoinedLobby();
    }

    /// <summary>
    /// Reached through PUN's callback after Connect, or directly from OfflineOyna. It hides the
    /// menu and the status display before matchmaking.
    /// </summary>
    private void OnJoinedLobby()
    {

        GameObject.FindObjectOfType<ShowStatusWhenConnecting>().enabled = false;
        mainMenu.SetActive(false);
        PhotonNetwork.JoinRandomRoom();

    }

    /// <summary>
    /// Raises the photon random join failed event.
    /// </summary>
    void OnPhotonRandomJoinFailed()
    {
        Debug.Log("OnPhotonRandomJoinFailed");

        // A null name lets the server name the room, so a failed random join still ends in a room,
        // followed by OnJoinedRoom.
        PhotonNetwork.CreateRoom(null);
    }

    /// <summary>
    /// Raises the joined room event.
    /// </summary>
    void OnJoinedRoom()
    {

        Debug.Log("OnJoinedRoom");
        SpawnPlayer();
        // The gecis component shows an interstitial ad once loaded, so each room join starts one
        // ad.
        GameObject gecis = new GameObject("gecis");
        gecis.AddComponent<gecis>();

    }

    /// <summary>
    /// Branches differ only in the prefab name, and a value outside 1 to 8 spawns nothing. For
    /// example, selection index 2 is stored as 3 and spawns dodgechalenger.
    /// </summary>
    void SpawnPlayer()
    {

        if (hangiAraba == 1)
        {
            int randomSpawnPoint = Random.Range(0, spawnpoints.Length);
            // PhotonNetwork.Instantiate creates the named Resources prefab for every client in the
            // room, using group 0. Only this local instance gets its controller enabled here.
            GameObject myPlayerGO = PhotonNetwork.Instantiate("bralarex", spawnpoints[randomSpawnPoint].transform.position, spawnpoints[randomSpawnPoint].transform.rotation, 0);
            myPlayerGO.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }
        if (hangiAraba == 2)
        {
            int randomSpawnPoint2 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO2 = PhotonNetwork.Instantiate("coupe", spawnpoints[randomSpawnPoint2].transform.position, spawnpoints[randomSpawnPoint2].transform.rotation, 0);
            myPlayerGO2.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }

        if (hangiAraba == 3)
        {
            int randomSpawnPoint3 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO3 = PhotonNetwork.Instantiate("dodgechalenger", spawnpoints[randomSpawnPoint3].transform.position, spawnpoints[randomSpawnPoint3].transform.rotation, 0);
            myPlayerGO3.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }
        if (hangiAraba == 4)
        {
            int randomSpawnPoint4 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO4 = PhotonNetwork.Instantiate("nuova", spawnpoints[randomSpawnPoint4].transform.position, spawnpoints[randomSpawnPoint4].transform.rotation, 0);
            myPlayerGO4.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }
        if (hangiAraba == 5)
        {
            int randomSpawnPoint5 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO5 = PhotonNetwork.Instantiate("palio", spawnpoints[randomSpawnPoint5].transform.position, spawnpoints[randomSpawnPoint5].transform.rotation, 0);
            myPlayerGO5.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }
        if (hangiAraba == 6)
        {
            int randomSpawnPoint6 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO6 = PhotonNetwork.Instantiate("sahin", spawnpoints[randomSpawnPoint6].transform.position, spawnpoints[randomSpawnPoint6].transform.rotation, 0);
            myPlayerGO6.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }
        if (hangiAraba == 7)
        {
            int randomSpawnPoint7 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO7 = PhotonNetwork.Instantiate("uno", spawnpoints[randomSpawnPoint7].transform.position, spawnpoints[randomSpawnPoint7].transform.rotation, 0);
            myPlayerGO7.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }
        if (hangiAraba == 8)
        {
            int randomSpawnPoint8 = Random.Range(0, spawnpoints.Length);
            GameObject myPlayerGO8 = PhotonNetwork.Instantiate("punto", spawnpoints[randomSpawnPoint8].transform.position, spawnpoints[randomSpawnPoint8].transform.rotation, 0);
            myPlayerGO8.GetComponent<CarControllerV2>().enabled = true;
            kamera.GetComponent<CarCameraScript>().enabled = true;
        }

    }

}
