using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The stand-ins keep static state, as Unity and PUN do: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        // Nothing listens on a port just released, so every WWW download fails, as with no
        // promotion server.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + FreePort()); // no promotion server
        // Drops the room an earlier test joined from the in-process list and clears offline mode
        // and the connection state.
        PhotonNetwork.Disconnect();
        carSelection.carIndex = 0;
        Host.Setup();
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            Host.Do(command);
            Host.Run();
        }
    }

    void AssertRacing(string car)
    {
        // Single also demands exactly one clone of the car.
        var clone = Object.FindObjectsOfType<GameObject>().Single(g => g.name == car + "(Clone)");
        Assert.Contains(clone.transform.position, GameObject.FindGameObjectsWithTag("spawns").Select(s => s.transform.position));
        Assert.True(clone.GetComponent<CarControllerV2>().enabled);
        Assert.True(Find<NetworkManager>().kamera.GetComponent<CarCameraScript>().enabled);
        Assert.Contains("interstitial", output.ToString());
    }

    [Fact]
    public void NextAndPreviousWrapAndShowOnlyTheChosenCar()
    {
        var meshes = Find<carSelection>().carMeshObjs;
        Play("previous");
        // "previous" from index 0 wraps to 7, and "next" from 7 wraps back to 0, with exactly one
        // mesh shown each time.
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 8).Where(i => meshes[i].activeSelf));
        Play("next");
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 8).Where(i => meshes[i].activeSelf));
    }

    [Fact]
    public void TheShownCarTurns15DegreesASecondAboutY()
    {
        // Two frames of 0.25 s and 0.75 s make one second; at 15 degrees a second that is 3.75 +
        // 11.25 = 15 about Y, composed through Transform.Rotate.
        Engine.Frame(0.25f);
        Engine.Frame(0.75f);
        var turned = Find<carSelection>().carMeshObjs[0].transform.rotation.eulerAngles;
        Assert.Equal(15, turned.y, 3);
    }

    [Fact]
    public void PlayStoresTheChosenCarAndLoadsTheRace()
    {
        Play("next", "play");
        // After one "next" the index is 1 and the stored number is 2.
        Assert.Equal(2, PlayerPrefs.GetInt("araba"));
        Assert.NotNull(Find<NetworkManager>());
        // The level change waits for the end of the frame, so after Run the menu is gone.
        Assert.Null(Find<carSelection>());
    }

    [Fact]
    public void TheRaceStartsWithAPlayerNameAndTheStatusOff()
    {
        Play("play");
        var name = Find<NetworkManager>().Name.text;
        Assert.StartsWith("Player", name);
        // Substring(6) drops "Player" and leaves the number.
        Assert.InRange(int.Parse(name.Substring(6)), 0, 199);
        Assert.False(Find<ShowStatusWhenConnecting>().enabled);
    }

    [Fact]
    public void OnlineCreatesARoomAndSpawnsTheChosenCar()
    {
        Play("play", "name Ayse");
        // Do without Run checks the immediate effects before Photon's queued callbacks arrive in
        // later frames.
        Host.Do("online");
        Assert.Equal("Ayse", PhotonNetwork.player.name);
        Assert.True(Find<ShowStatusWhenConnecting>().enabled);
        Host.Run();
        Assert.False(Find<ShowStatusWhenConnecting>().enabled);
        Assert.False(Find<NetworkManager>().mainMenu.activeSelf);
        // The constructor's Disconnect left no rooms, so the random join fails and a room is
        // created instead.
        Assert.Contains("OnPhotonRandomJoinFailed", output.ToString());
        Assert.Equal(ConnectionState.Connected, PhotonNetwork.connectionState);
        AssertRacing("bralarex");
    }

    [Fact]
    public void OfflineSpawnsWithoutConnecting()
    {
        // Two "next" commands choose index 2; offline play never connects, so the state stays
        // Disconnected.
        Play("next", "next", "play", "offline");
        Assert.Equal(ConnectionState.Disconnected, PhotonNetwork.connectionState);
        AssertRacing("dodgechalenger");
    }

    [Fact]
    public void WithOneSpawnPointTheCarSpawnsThere()
    {
        PlayerPrefs.SetInt("araba", 1);
        Engine.LoadLevel("game");
        // Inactive spawns are skipped by FindGameObjectsWithTag, so AssertRacing compares only
        // with the first one, at the origin.
        foreach (var spawn in GameObject.FindGameObjectsWithTag("spawns").Skip(1)) spawn.SetActive(false);
        Play("offline");
        AssertRacing("bralarex");
    }

    [Fact]
    public void ACarNumberWithNoPrefabJoinsTheRoomButSpawnsNothing()
    {
        PlayerPrefs.SetInt("araba", 0);
        Engine.LoadLevel("game");
        Play("offline");
        Assert.Equal("offline room", PhotonNetwork.room);
        Assert.DoesNotContain(Object.FindObjectsOfType<GameObject>(), g => g.name.EndsWith("(Clone)"));
        Assert.False(Find<NetworkManager>().kamera.GetComponent<CarCameraScript>().enabled);
    }

    [Fact]
    public void TheMenuShowsABannerAtTheBottom()
    {
        // The banner stub logs at LoadAd, with AdSize.Banner's 320x50.
        Host.Run();
        Assert.Contains("banner 320x50 at Bottom", output.ToString());
    }

    [Fact]
    public void EscapeEndsTheRaceAndTheNextOnlineRaceMakesANewRoom()
    {
        Play("play", "online");
        var camera = Find<NetworkManager>().kamera.GetComponent<CarCameraScript>();
        // Only Disconnect sets Disconnected, and it takes this room off the list, so the next race
        // must create a room again, which the test expects to be named differently.
        var firstRoom = PhotonNetwork.room;
        Play("escape");
        Assert.False(camera.enabled);
        Assert.Equal(ConnectionState.Disconnected, PhotonNetwork.connectionState);
        Assert.NotNull(Find<carSelection>());
        // Clearing the output makes AssertRacing find the second race's interstitial, not the
        // first.
        output.GetStringBuilder().Clear();
        Play("play", "online");
        Assert.NotEqual(firstRoom, PhotonNetwork.room);
        AssertRacing("bralarex");
    }

    [Fact]
    public void MoreGamesShowsThePromotedPictureAndOpensTheGame()
    {
        var root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
        var promo = Path.Combine(root, "stubs", "promo");
        var port = FreePort();
        using var server = Process.Start("python3", $"{Path.Combine(promo, "serve.py")} {port}");
        try
        {
            // Waits up to 50 × 100 ms for the server to accept connections.
            for (int i = 0; i < 50; i++)
                try { new TcpClient("127.0.0.1", port).Dispose(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            // As the proxy, the server receives every WWW request whatever its host.
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{port}");
            // Reloads the menu so the promotion's downloads start through the new proxy.
            Host.Setup();
            var more = Find<more>();
            for (int i = 0; i < 10 && more.image == null; i++) Host.Run();
            // WWW reads width and height from the PNG header, big-endian at bytes 16 and 20.
            Assert.Equal(64, more.image.width);
            Assert.Equal(64, more.renderer.material.mainTexture.height);
            // The click lasts one frame and must fall inside the promotion's button.
            Play("click 50 300");
            Assert.Contains("OpenURL " + File.ReadAllText(Path.Combine(promo, "ads.txt")), output.ToString());
        }
        finally { server.Kill(); }
    }

    [Fact]
    public void WithoutThePromotionServerNoUrlOrPictureIsTaken()
    {
        // With the closed-port proxy every download fails within this second of frames.
        Host.Run();
        var more = Find<more>();
        Assert.Null(more.gameurl);
        Assert.Null(more.image);
        Assert.Equal(4, more.renderer.material.mainTexture.width);
    }
}
