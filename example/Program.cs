using System;
using UnityEngine;
using UnityEngine.Networking;

public class Scene
{
    public GameObject camera = new GameObject("Main Camera");
    public GameObject network = new GameObject("ScriptNetwork");
    public GameObject ship = new GameObject("LargeSpaceShip");
    public GameObject collider, internals, character, command, controller;

    public Scene()
    {
        camera.transform.position = new Vector3(0, 0, -10);
        network.AddComponent<ScriptNetwork>();
        network.SetActive(false);
        var templates = new GameObject("Templates");
        templates.SetActive(false);
        ship.AddComponent<LargeSpaceShip>();
        collider = Child(ship, "Collider");
        collider.transform.Rotate(0, 0, 90);
        collider.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-6, -1), new Vector2(6, -1), new Vector2(6, 1), new Vector2(-6, 1) };
        collider.AddComponent<Rigidbody2D>();
        collider.AddComponent<SpaceShipCollider>();
        internals = Child(ship, "Internals");
        Character(Child(templates, "Characters/char0"));
        character = Character(Child(internals, "Characters/char"));
        character.transform.localPosition = new Vector3(0, 0.5f);
        command = Child(internals, "Command");
        command.AddComponent<CommandController>().enabled = false;
        controller = Child(command, "Controller");
        controller.layer = 14;
        controller.AddComponent<Collider2D>();
        GameObject eva = Child(templates, "EVAs/eva0");
        eva.AddComponent<EVAController>();
        eva.AddComponent<Rigidbody2D>();
        var game = new GameObject("GameController");
        GameController gameController = game.AddComponent<GameController>();
        gameController.mainCameraNonStatic = camera;
        gameController.templates = templates.transform;
        gameController.scriptNetworkNonStatic = network;
        game.AddComponent<Immortal>();
    }

    private GameObject Character(GameObject character)
    {
        character.AddComponent<CharController>().spaceShipInternals = internals;
        character.AddComponent<Rigidbody2D>();
        return character;
    }

    private static GameObject Child(GameObject parent, string path)
    {
        foreach (string name in path.Split('/'))
        {
            Transform found = parent.transform.FindChild(name);
            if (found == null)
            {
                found = new GameObject(name).transform;
                found.SetParent(parent.transform);
            }
            parent = found.gameObject;
        }
        return parent;
    }

    public static GameObject FindEVA()
    {
        return Host.scene.Find(o => o.activeInHierarchy && o.GetComponent<EVAController>() != null);
    }

    public static void Main()
    {
        var scene = new Scene();
        Transform camera = scene.camera.transform, character = scene.character.transform, collider = scene.collider.transform;
        Host.Frame();
        Console.WriteLine("1. Start: templates " + TemplateManager.getChar(0).name + " and " + TemplateManager.getEVA(0).name + ", ScriptNetwork on: " + scene.network.activeSelf);

        Input.axes["Horizontal"] = 1;
        Frames(3);
        Console.WriteLine("2. Walk: velocity " + Show(character.GetComponent<Rigidbody2D>().velocity) + ", facing " + Angle(character) + ", camera at " + Show(camera.position) + " turned " + Angle(camera));
        Input.axes["Horizontal"] = 0;

        CommandController command = scene.command.GetComponent<CommandController>();
        Host.Frame("e");
        Console.WriteLine("3. e with no controller close: piloting " + command.enabled);
        scene.character.SendMessage("OnTriggerEnter2D", scene.controller.GetComponent<Collider2D>());
        Host.Frame("e");
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = 1;
        Frames(10);
        Input.axes["Horizontal"] = -1;
        Input.axes["Vertical"] = 0;
        Frames(10);
        Input.axes["Horizontal"] = 0;
        Host.Frame();
        Console.WriteLine("   Pilot: ship turned " + Angle(collider) + " moving " + Show(collider.GetComponent<Rigidbody2D>().velocity) + " at " + Show(collider.position) + ", Internals at " + Show(scene.internals.transform.position) + " turned " + Angle(scene.internals.transform));
        Host.Frame("e");
        Console.WriteLine("   e: piloting " + command.enabled + ", walking " + character.GetComponent<CharController>().enabled);

        Host.Frame("space");
        GameObject eva = FindEVA();
        Console.WriteLine("4. Out: character gone " + !Host.scene.Contains(scene.character) + " from " + Show(character.position) + "; EVA at " + Show(eva.transform.position) + " moving " + Show(eva.GetComponent<Rigidbody2D>().velocity));

        Input.axes["Vertical"] = 1;
        Frames(20);
        Input.axes["Vertical"] = 0;
        Host.Frame("space");
        Console.WriteLine("5. EVA: moving " + Show(eva.GetComponent<Rigidbody2D>().velocity) + ", facing " + Angle(eva.transform) + "; space outside: EVA still there " + Host.scene.Contains(eva));
        Input.axes["Vertical"] = -1;
        for (int frame = 0; frame < 100 && Host.scene.Contains(eva); frame++)
            Host.Frame("space");
        Input.axes["Vertical"] = 0;
        Console.WriteLine("   Back in: EVA gone " + !Host.scene.Contains(eva) + ", character under Internals at " + Show(scene.internals.transform.FindChild("Characters/char0").position));

        var player = new NetworkClient();
        player.RegisterHandler(PacketCode.Message, Actions.writeMessage);
        player.Connect("127.0.0.1", 21343);
        Host.Frame();
        Console.WriteLine("6. Player: connections " + NetworkServer.connections.Count + ", ready " + NetworkServer.connections[0].isReady + ", EVAs spawned " + NetworkServer.spawned.Count);
        var request = new RequestMessageBuffer();
        request.message = "Bonjour";
        player.Send(request.getID(), request);
    }

    public static void Frames(int count)
    {
        for (int frame = 0; frame < count; frame++)
            Host.Frame();
    }

    private static string Show(Vector2 v)
    {
        return "(" + v.x.ToString("F2") + ", " + v.y.ToString("F2") + ")";
    }

    private static string Angle(Transform transform)
    {
        return transform.rotation.eulerAngles.z.ToString("F0");
    }
}
