// Does the Unity player's part: makes each scene's objects, plays its frames and 2D triggers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Program
{
    static string scene;
    /// <summary>
    /// Holds every object Make creates for the current scene. Load destroys and clears them, and
    /// only these receive Start, Update and FixedUpdate.
    /// </summary>
    static List<GameObject> objects = new();
    /// <summary>
    /// Trigger areas checked against the player each frame. The array is empty outside level1, so
    /// the trigger loop does nothing there.
    /// </summary>
    static GameObject[] zones;
    /// <summary>
    /// Zones the player was near on the previous frame, which is how enter, stay and exit are told
    /// apart.
    /// </summary>
    static HashSet<GameObject> inside = new();

    public static void Main(string[] args) {
        Load(args.FirstOrDefault() ?? "intro");
        for (string line; (line = Console.ReadLine()) != null;) {
            Console.WriteLine(Frame(line));
        }
    }

    public static void Load(string name) {
        // playerSetting is made once and outlives every scene.
        if (GameObject.Find("playerSetting") == null) {
            new GameObject("playerSetting").AddComponent<playerSettings>();
        }
        objects.ForEach(GameObject.Destroy);
        objects.Clear();
        zones = new GameObject[0];
        inside.Clear();
        scene = name;
        // This is cleared before the new scene starts, so a request made by the old scene cannot
        // load again on the next frame.
        SceneManager.requested = null;

        if (name == "intro") {
            Make("intro").AddComponent<introControl>();
        }
        if (name == "dead") {
            Make("dead").AddComponent<controlDead>();
        }
        if (name == "pregame") {
            var tutorial = Make("pregame").AddComponent<pregameControl>();
            // Steps passo1 to passo4 go into the tutorial's private fields of the same names, and
            // only passo1 starts active.
            for (int i = 1; i <= 4; i++) {
                Set(tutorial, "passo" + i, Make("passo" + i, i == 1));
            }
        }
        if (name == "level1") {
            var player = Make("player");
            player.AddComponent<Animator>();
            player.AddComponent<Collider2D>();
            Set(player.AddComponent<playerMoviment>(), "limitX", 8f);
            Make("healthBar").AddComponent<RectTransform>().gameObject.AddComponent<hpAnimation>();
            // Zones sit at (-4,0), (4,0) and (0,-3). The two lesson banners start inactive and are
            // handed to their lesson scripts.
            zones = new[] { Make("learnDoor", true, -4, 0), Make("learnUntouch", true, 4, 0), Make("door", true, 0, -3) };
            Set(zones[0].AddComponent<learnDoor>(), "magicBanner", Make("doorBanner", false));
            Set(zones[1].AddComponent<learnUntouch>(), "magicBanner", Make("untouchBanner", false));
            zones[2].AddComponent<Animator>().SetBool("open", true);
            zones[2].AddComponent<doorControl>();
        }
        // Start goes out only after every object exists, so scripts can look each other up, and it
        // reaches inactive objects too.
        objects.ForEach(o => o.SendMessage("Start"));
    }

    // One input line is one frame: a key going down, and with "h v" the two axes.
    public static string Frame(string line) {
        var axes = line.Split(' ');
        // An empty line is the only input that counts as no key.
        Input.anyKeyDown = line != "";
        // The axes need exactly two space-separated numbers: "1" or "1 2 3" leaves both at 0.
        Input.axes["Horizontal"] = axes.Length == 2 && float.TryParse(axes[0], out var h) ? h : 0;
        Input.axes["Vertical"] = axes.Length == 2 && float.TryParse(axes[1], out var v) ? v : 0;
        // The active set is fixed before any script runs, so an object switched on during this
        // frame first updates on the next.
        foreach (var o in objects.Where(o => o.activeSelf).ToList()) {
            o.SendMessage("Update");
            o.SendMessage("FixedUpdate");
        }

        // Each zone reaches 1.5 units around itself.
        var collider = GameObject.Find("player")?.GetComponent<Collider2D>();
        foreach (var zone in zones) {
            bool near = Vector2.Distance(zone.transform.position, collider.transform.position) < 1.5f;
            // HashSet.Add fails and Remove succeeds only when the zone was already inside. Near
            // and new gives Enter, near and known gives Stay, far and known gives Exit, and far
            // and unknown sends nothing.
            bool was = near ? !inside.Add(zone) : inside.Remove(zone);
            if (near || was) {
                zone.SendMessage(!was ? "OnTriggerEnter2D" : near ? "OnTriggerStay2D" : "OnTriggerExit2D", collider);
            }
        }

        // A LoadScene call made during this frame takes effect here, so the returned line already
        // names and shows the new scene.
        if (SceneManager.requested != null) {
            Load(SceneManager.requested);
        }
        var settings = GameObject.Find("playerSetting").GetComponent<playerSettings>();
        var shown = $"{scene}: {string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name))} | health {settings.healthPontsP1} door {settings.learnedDoor} untouch {settings.learnedUntouch}";
        if (scene == "level1") {
            var p = GameObject.Find("player").transform;
            shown += $" | player {p.position.x:0.##} {p.position.y:0.##} facing {p.eulerAngles.y} bar {GameObject.Find("healthBar").GetComponent<RectTransform>().sizeDelta.x}";
        }
        return shown;
    }

    /// <summary>
    /// Registers the object for this scene's Start, its frame messages and its cleanup on the next
    /// Load.
    /// </summary>
    static GameObject Make(string name, bool active = true, float x = 0, float y = 0) {
        var o = new GameObject(name);
        o.SetActive(active);
        o.transform.position = new Vector2(x, y);
        objects.Add(o);
        return o;
    }

    // Sets a script's [SerializeField] field, as a scene file does.
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
}
