// The start: does Unity's part for src/, as the README says.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Reads one command per line until input ends; each runs a frame, and the state is printed
    /// afterwards even when the command threw.
    /// </summary>
    public static void Main()
    {
        Open("Level 1");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Reflection wraps a called method's exception, so the inner exception's message is
            // the one printed.
            try { Run(line); }
            catch (Exception e) { Console.WriteLine((e.InnerException ?? e).Message); }
            Show();
        }
    }

    public static void Open(string scene)
    {
        // Splash comes first here; Layout leaves out the scene whose build index is 0.
        SceneManager.buildList = new[] { "Splash", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5" };
        // Assigned rather than added, so reopening does not run Layout twice.
        SceneManager.sceneLoaded = Layout;
        SceneManager.LoadScene(scene);
        // One keyless frame gives each new script its Start and first Update before any command.
        Engine.Frame(KeyCode.None);
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ');
        // A failed parse leaves None; a number such as 1 also parses, here as Mouse0.
        Enum.TryParse(words[0], out KeyCode key);
        // wait only moves the clock (wait 1 adds one second), then still gets the keyless frame
        // below.
        if (words[0] == "wait")
            Time.time += float.Parse(words[1]);
        else if (key == KeyCode.None)
        {
            // A call reads Type.Method followed by one word per argument, converted to the
            // parameter types in order; an unknown type or method ends in an exception that Main
            // prints.
            string[] call = words[0].Split('.');
            Type type = Type.GetType(call[0]);
            var method = type.GetMethod(call[1]);
            var args = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray();
            // Instance methods run on the first component of that type on an active object; a void
            // method yields null and prints nothing.
            var result = method.Invoke(method.IsStatic ? null : Object.FindObjectOfType(type), args);
            if (result != null)
                Console.WriteLine(result);
        }
        Engine.Frame(key);
    }

    // A level's objects; the Splash scene has none of them.
    static void Layout(Scene scene)
    {
        if (scene.buildIndex == 0)
            return;
        var manager = new GameObject("Manager");
        // Four channels, added before AudioManager so they are already on the object when its
        // Awake runs.
        for (int i = 0; i < 4; i++)
            manager.AddComponent<AudioSource>();
        manager.AddComponent<AudioManager>();
        manager.AddComponent<LevelManager>();
        manager.AddComponent<UIManager>();
        manager.AddComponent<PlayGame>();

        // Children 6 hurt, 7 finish, 8 game over, 9 door, 10 cooldown indicator.
        var ui = new GameObject("UI") { tag = "DestroyUI" };
        // Children are added in index order, so GetChild(i) returns UI i; 6 to 9 start hidden.
        for (int i = 0; i <= 10; i++)
        {
            var child = new GameObject("UI " + i);
            child.AddComponent<Animator>();
            child.transform.SetParent(ui.transform);
            child.SetActive(i < 6 || i > 9);
            if (i == 6)
                child.AddComponent<HurtLink>();
            if (i == 7)
                child.AddComponent<FinishLink>();
        }

        var player = new GameObject("Player");
        player.transform.position = new Vector3(0, 1, 0);
        // With height 2, bounds max y is position y plus 1, for example 2 at the start.
        player.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
        player.AddComponent<HeightCalculation>();
        var camera = new GameObject("Camera");
        camera.AddComponent<Animator>();
        var walker = player.AddComponent<playerScript>();
        walker.playerCamera = camera.AddComponent<Camera>();
        walker.canMove = true;
        var thrower = player.AddComponent<throwScript>();
        thrower.cam = thrower.attackPoint = camera.transform;
        // The template stays in the scene; only copies carry the (Clone) suffix that Show lists.
        thrower.objectToThrow = new GameObject("Projectile");
        thrower.objectToThrow.AddComponent<Rigidbody>();
        thrower.totalThrows = 3;
        thrower.throwCooldown = 1;
        thrower.throwForce = 10;
        thrower.throwUpwardForce = 2;
    }

    static void Show()
    {
        var keys = new[] { "Life", "Weight0", "Weight1", "Weight2", "TotalSoundsPicked", "Pass", "GameOver" };
        Console.WriteLine(SceneManager.GetActiveScene().name + ": " + string.Join(" ", keys.Select(k => k + "=" + PlayerPrefs.GetInt(k))));
        var player = Object.FindObjectOfType<playerScript>();
        if (player == null)
            return;
        var all = GameObject.all;
        var thrown = all.Where(g => g.name.EndsWith("(Clone)")).Select(g => g.GetComponent<Rigidbody>().velocity);
        var showing = all.Where(g => g.name.StartsWith("UI ") && g.activeSelf).Select(g => g.name[3..]);
        var triggers = all.Select(g => g.GetComponent<Animator>()).Where(a => a?.triggers.Count > 0)
            .Select(a => a.gameObject.name + ":" + string.Join(",", a.triggers));
        var channels = AudioManager.instance.GetComponents<AudioSource>().Select(s => s.isPlaying ? s.clip.name : "-");
        Console.WriteLine($"  throws left {player.GetComponent<throwScript>().totalThrows}, thrown {string.Join(" ", thrown)}"
            + $"\n  UI showing {string.Join(" ", showing)}; triggers {string.Join(" ", triggers)}; channels {string.Join(" ", channels)}"
            + $"\n  player at {player.transform.position}, canMove {player.canMove}, enabled {player.enabled}");
    }
}
