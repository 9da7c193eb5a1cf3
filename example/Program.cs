/*
 * Drives the game's components without the engine: the constructor builds one scene and calls
 * Awake and Start by hand. Run maps each text command onto input, time or a direct trigger call,
 * updates the characters, target and doors once as one frame, and returns a summary line. Main
 * feeds console lines to Run until input ends.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Plays the engine's part: builds the scene, runs a frame a command.
public class Scene {
    public RedShirtPit Pit;
    SecurityController officer;
    RedShirtController shirt;
    CharacterSelector selector;
    SOTarget target;
    GameObject[] beams;
    string[] directions = { "Up", "Down", "Left", "Right" };

    public Scene() {
        // The object list is static and raycasts scan it, so without this, objects from an earlier
        // scene would still be hit.
        GameObject.All.Clear();
        var map = Add<MapManager>();
        map.LastPoint = new(-4, -3, 0);
        selector = map.gameObject.AddComponent<CharacterSelector>();
        Pit = Add<RedShirtPit>(4, 0, LayerMask.NameToLayer("Triggers"));
        Pit.Renderer = Pit.gameObject.AddComponent<SpriteRenderer>();
        Pit.Sprites = new[] { new Sprite { name = "Body1" }, new Sprite { name = "Body2" } };
        Pit.Block = new GameObject().AddComponent<Collider>();
        shirt = Add<RedShirtController>(4, -3);
        selector.CurrentCharacter = officer = Add<SecurityController>();
        officer.gameObject.AddComponent<Animator>().Play("SO_IdleDown");
        // Beams are stored in the order of directions, so Run names the active beam by their
        // shared index.
        beams = new[] { officer.BeamUp = new(), officer.BeamDown = new(), officer.BeamLeft = new(), officer.BeamRight = new() };
        foreach (var beam in beams)
            beam.SetActive(false);
        // The target sits on the pit's layer, 4 units straight above the officer at the origin.
        target = Add<SOTarget>(0, 4, Pit.gameObject.layer);
        // Both doors start open; the first frame closes door B.
        foreach (var door in new[] { target.DoorA = Add<TwoState>(), target.DoorB = Add<TwoState>() }) {
            door.SpriteA = new() { name = "Closed" };
            door.CollideA = true;
            door.gameObject.AddComponent<SpriteRenderer>().sprite = door.SpriteB = new() { name = "Open" };
            door.GetComponent<Collider>().enabled = false;
        }
        // Both Awake calls come before any Start, and the officer's Animator was added earlier so
        // Start can cache it.
        map.Awake(); selector.Awake();
        shirt.Start(); officer.Start(); target.Start(); target.DoorA.Start(); target.DoorB.Start();
    }

    static T Add<T>(float x = 0, float y = 0, int layer = 0) where T : Component, new() {
        var o = new GameObject { layer = layer };
        o.transform.position = new(x, y, 0);
        o.AddComponent<Collider>();
        return o.AddComponent<T>();
    }

    public string Run(string command) {
        // A frame lasts 0.1 seconds unless a valid wait sets its length. Any command other than
        // press or release clears the key fields, so a press or release lasts one frame.
        var seconds = 0.1f;
        Input.KeyDown = command == "press" ? KeyCode.C : null;
        Input.KeyUp = command == "release" ? KeyCode.C : null;
        if (command == "fall") {
            shirt.transform.position = Pit.transform.position;
            Pit.OnTriggerEnter(shirt.GetComponent<Collider>());
        }
        else if (command.StartsWith("face ") && directions.Contains(command.Substring(5)))
            officer.GetComponent<Animator>().Play("SO_Idle" + command.Substring(5));
        else if (command == "select officer" || command == "select shirt")
            selector.CurrentCharacter = command == "select shirt" ? shirt : officer;
        else if (command != "press" && command != "release" && !(command.StartsWith("wait ")
                && float.TryParse(command.Substring(5), CultureInfo.InvariantCulture, out seconds) && seconds >= 0))
            return "commands: fall, face Up|Down|Left|Right, press, release, select officer|shirt, wait SECONDS";
        Time.deltaTime = seconds;
        shirt.Update(); officer.Update(); target.Update(); target.DoorA.Update(); target.DoorB.Update();
        // The beam shown is the first direction whose beam object is active, or none.
        return $"pit {Pit.Renderer.sprite?.name ?? "empty"}, block {Pit.Block.gameObject.activeSelf}, shirt {shirt.transform.position}, "
            + $"beam {directions.Where((direction, i) => beams[i].activeSelf).FirstOrDefault() ?? "none"}, target {target.StateA}, "
            + $"doors {Show(target.DoorA)} {Show(target.DoorB)}";
    }

    static string Show(TwoState door) => door.GetComponent<SpriteRenderer>().sprite.name + "/" + door.GetComponent<Collider>().enabled;

    public static void Main() {
        var scene = new Scene();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(scene.Run(line.Trim()));
    }
}
