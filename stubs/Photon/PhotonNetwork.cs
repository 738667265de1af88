// Stand-in for Photon PUN and the Photon cloud: the connection, the lobby and the rooms live in this process.
// Callbacks reach every script a frame later, through a handler script kept across level loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PhotonPlayer
{
    public string name;
}

public class PhotonStream { }

public class PhotonMessageInfo { }

public class ShowStatusWhenConnecting : MonoBehaviour { }

public class PhotonHandler : MonoBehaviour
{
    internal static readonly List<Action> pending = new List<Action>();

    void Update()
    {
        var due = pending.ToArray();
        pending.Clear();
        foreach (var action in due) action();
    }
}

public static class PhotonNetwork
{
    public static readonly PhotonPlayer player = new PhotonPlayer();
    public static bool offlineMode;
    public static ConnectionState connectionState { get; private set; }
    public static string room { get; private set; }
    static readonly List<string> rooms = new List<string>();
    static int created;
    static PhotonHandler handler;

    public static bool ConnectUsingSettings(string gameVersion)
    {
        connectionState = ConnectionState.Connecting;
        Later(() => connectionState = ConnectionState.Connected, "OnJoinedLobby");
        return true;
    }

    public static void Disconnect()
    {
        rooms.Remove(room);
        room = null;
        offlineMode = false;
        connectionState = ConnectionState.Disconnected;
    }

    /// <summary>
    /// Works in any connection state; PUN refuses, returning false, unless the client is on the
    /// master server or offline.
    /// </summary>
    public static bool JoinRandomRoom()
    {
        if (offlineMode) Enter("offline room", "OnJoinedRoom");
        else if (rooms.Count > 0) Enter(rooms[0], "OnJoinedRoom");
        else Later(null, "OnPhotonRandomJoinFailed");
        return true;
    }

    public static bool CreateRoom(string roomName)
    {
        // A null name becomes "room N" here; in PUN the server assigns a unique name.
        roomName ??= "room " + ++created;
        rooms.Add(roomName);
        Enter(roomName, "OnCreatedRoom", "OnJoinedRoom");
        return true;
    }

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        if (room == null)
        {
            Debug.Log("PhotonNetwork.Instantiate of " + prefabName + " failed: not in a room");
            return null;
        }
        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefabName), position, rotation);
    }

    static void Enter(string roomName, params string[] callbacks) => Later(() => room = roomName, callbacks);

    static void Later(Action change, params string[] callbacks)
    {
        if (handler == null)
        {
            handler = new GameObject("PhotonMono").AddComponent<PhotonHandler>();
            UnityEngine.Object.DontDestroyOnLoad(handler.gameObject);
        }
        PhotonHandler.pending.Add(() =>
        {
            change?.Invoke();
            foreach (var callback in callbacks)
                foreach (var script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()) Engine.Call(script, callback);
        });
    }
}
