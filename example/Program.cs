// The host's part, as the Unity editor and player do it: the car prefabs, the two levels,
// the player's commands (each applied for one frame, then about a second of frames) and a print of the scene.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    /// <summary>
    /// Order matters: menu mesh i stands for cars[i], and the tests expect preference "araba" set
    /// to i + 1 to spawn cars[i], with 0 spawning nothing.
    /// </summary>
    public static readonly string[] cars = { "bralarex", "coupe", "dodgechalenger", "nuova", "palio", "sahin", "uno", "punto" };

    public static void Setup()
    {
        foreach (var car in cars)
        {
            var prefab = new GameObject(car); // leaves the scene when the first level loads
            // Object.Instantiate copies this flag, so a spawned clone's controller stays off until
            // something enables it on the clone.
            prefab.AddComponent<CarControllerV2>().enabled = false;
            Resources.assets[car] = prefab;
        }
        Engine.levels["menu"] = Menu;
        Engine.levels["game"] = Game;
        // Clears every object not kept across loads, these prefabs included, and builds the menu
        // at once, before any frame runs.
        Engine.LoadLevel("menu");
    }

    static void Menu()
    {
        // Only the first mesh starts shown, matching a selection index of 0.
        new GameObject("carSelection").AddComponent<carSelection>().carMeshObjs = cars.Select((car, i) =>
        {
            var mesh = new GameObject(car + " mesh");
            mesh.AddComponent<rotate>();
            mesh.SetActive(i == 0);
            return mesh;
        }).ToArray();
        new GameObject("banner").AddComponent<banner>();
        var promo = new GameObject("more");
        // The Renderer gives the promotion a material whose main texture Print reports as its
        // picture size.
        promo.AddComponent<Renderer>();
        promo.AddComponent<more>();
    }

    static void Game()
    {
        new GameObject("status").AddComponent<ShowStatusWhenConnecting>();
        for (int i = 0; i < 4; i++)
            new GameObject("spawn " + i) { tag = "spawns" }.transform.position = new Vector3(i * 10, 0, 0);
        var kamera = new GameObject("kamera");
        kamera.AddComponent<CarCameraScript>().enabled = false;
        var manager = new GameObject("NetworkManager").AddComponent<NetworkManager>();
        // The fields are filled in this same call, before the next Engine.Frame runs the manager's
        // Start.
        manager.Name = new GameObject("Name").AddComponent<InputField>();
        manager.mainMenu = new GameObject("mainMenu");
        manager.kamera = kamera;
    }

    public static void Do(string command)
    {
        // Splits once: "click 50 300" gives the text "50 300", and a bare word gives empty text;
        // an empty line reaches the default case and prints the list.
        var words = command.Split(' ', 2);
        var text = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            // The null-conditional skips commands whose script is not in the current level.
            case "next": Object.FindObjectOfType<carSelection>()?.showNextcar(); break;
            case "previous": Object.FindObjectOfType<carSelection>()?.showPreviouscar(); break;
            case "play": Object.FindObjectOfType<carSelection>()?.playGame(); break;
            case "name": Object.FindObjectOfType<NetworkManager>()?.Name.text = text; break;
            case "online": Object.FindObjectOfType<NetworkManager>()?.Connect(); break;
            case "offline": Object.FindObjectOfType<NetworkManager>()?.OfflineOyna(); break;
            // Keys and clicks last one frame: Engine.Frame clears both after OnGUI.
            case "escape": Engine.keys.Add(KeyCode.Escape); break;
            case "click":
                var point = text.Split(' ').Select(float.Parse).ToArray();
                Engine.click = (point[0], point[1]);
                break;
            default: Console.WriteLine("commands: next, previous, play, name TEXT, online, offline, escape, click X Y"); break;
        }
    }

    public static void Run()
    {
        var clock = Stopwatch.StartNew();
        double last = 0;
        // Frames about 20 ms apart until a second has passed in all, around 50 frames, each given
        // the real time since the previous one.
        do
        {
            Thread.Sleep(20);
            var now = clock.Elapsed.TotalSeconds;
            Engine.Frame((float)(now - last));
            last = now;
        } while (last < 1);
    }

    static void Print()
    {
        foreach (var g in Object.FindObjectsOfType<GameObject>())
        {
            var scripts = g.GetComponents<Behaviour>().Select(b => b.GetType().Name + (b.enabled ? "" : " (off)"));
            var texture = g.GetComponent<Renderer>()?.material.mainTexture;
            var field = g.GetComponent<InputField>();
            Console.WriteLine($"  {g.name} at {g.transform.position} turned {g.transform.rotation.eulerAngles} [{string.Join(", ", scripts)}]"
                + (texture == null ? "" : $" picture {texture.width}x{texture.height}") + (field == null ? "" : $" text \"{field.text}\""));
        }
        Console.WriteLine($"  Photon: {PhotonNetwork.connectionState}, player {PhotonNetwork.player.name}, room {PhotonNetwork.room ?? "none"}");
    }

    public static void Main()
    {
        Setup();
        // Starts with "help", which prints the command list, and stops at end of input; each
        // command gets a second of frames, then a print.
        for (var command = "help"; command != null; command = Console.ReadLine()?.Trim())
        {
            Do(command);
            Run();
            Print();
        }
    }
}
