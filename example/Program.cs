/*
 * Builds a fixed scene of six root objects, wires their components' fields by hand and drives it
 * like the engine's loop. Main loads the scene with console output discarded, wakes and starts it,
 * then runs one frame per standard-input line until input ends. A frame either marks keys down or
 * runs one named member on a root's components, then calls Update through the active hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BlockGame;
using Obdefen.Browser;
using Obdefen.Effects;

/// <summary>
/// The engine's part: builds the scene in code, wakes and starts its scripts, then runs one frame per
/// line of input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        TextWriter output = Console.Out;
        // Discarded so the change lines printed by Load's own setup, such as the blades going
        // inactive and the screen mesh being disabled, are not output.
        Console.SetOut(TextWriter.Null);
        GameObject[] scene = Load(args);
        Console.SetOut(output);
        Start(scene);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(scene, line);
        }
    }

    /// <summary>
    /// The scene as the editor would hold it; a first argument is the saved player type.
    /// </summary>
    public static GameObject[] Load(params string[] args)
    {
        if (args.Length > 0)
        {
            // Parsed ignoring case, so "admin" stores 1; a name outside PlayerType throws.
            PlayerPrefs.SetInt("PlayerType", (int)Enum.Parse<PlayerType>(args[0], true));
        }

        var blockGame = new GameObject("BlockGame");
        blockGame.AddComponent<PhotonView>();
        blockGame.AddComponent<BGUI>();
        var scoreKeeper = blockGame.AddComponent<BGScoreKeeper>();
        var tallyKeeper = blockGame.AddComponent<BGTallyKeeper>();
        // The controller shares this object with the PhotonView, since both its photonView lookup
        // and the RPC dispatch search this object's components.
        scoreKeeper.gameController = blockGame.AddComponent<BGGameController>();
        scoreKeeper.gameController.tallyKeeper = tallyKeeper;
        foreach (string canvas in new[] { "PlayerOneCanvas", "PlayerTwoCanvas" })
        {
            GameObject panel = Child(Child(blockGame, canvas), "Panel");
            Child(panel, "Logo");
            Child(panel, "CountdownText").AddComponent<Text>();
            Child(panel, "WinText");
            Child(panel, "LoseText");
            Child(panel, "MatchOver");
            GameObject tally = Child(panel, "Tally");
            Child(tally, "YourTally").AddComponent<Text>();
            Child(tally, "TheirTally").AddComponent<Text>();
        }

        var avatar = new GameObject("Avatar");
        // With the sign at the origin, LookAt gives it a yaw of atan2(2, 2) = 45 degrees.
        avatar.transform.position = new Vector3(2, 0, 2);
        avatar.AddComponent<PhotonView>();
        avatar.AddComponent<AudioSource>();
        var sword = avatar.AddComponent<Sword>();
        sword.sword = Child(avatar, "Sword");
        sword.sword.SetActive(false);
        sword.drawSound = new AudioClip { name = "draw" };
        sword.sheathSound = new AudioClip { name = "sheath" };
        var saber = avatar.AddComponent<LightSaber>();
        saber.sword = Child(avatar, "Saber");
        saber.sword.SetActive(false);
        saber.shaft = Child(saber.sword, "Shaft").AddComponent<MeshRenderer>();
        saber.tip = Child(saber.sword, "Tip").AddComponent<MeshRenderer>();
        saber.greenSaberMat = new Material { name = "green" };
        saber.redSaberMat = new Material { name = "red" };
        saber.drawSound = new AudioClip { name = "saberOn" };
        saber.sheathSound = new AudioClip { name = "saberOff" };

        var screen = new GameObject("Screen");
        var browser = screen.AddComponent<Browser>();
        browser.BrowserView = screen.AddComponent<CoherentUIView>();
        browser.BrowserMesh = screen.AddComponent<MeshRenderer>();
        browser.BrowserMesh.enabled = false;
        screen.AddComponent<ScreenLightController>().screenLight = Child(screen, "Light").AddComponent<Light>();

        var adminPanel = new GameObject("AdminPanel");
        adminPanel.AddComponent<EnableIfAdmin>();
        var sender = new GameObject("Sender");
        sender.AddComponent<CanSendIfAdmin>().sender = sender.AddComponent<Sender>();
        var sign = new GameObject("Sign");
        sign.AddComponent<LookAtTarget>().target = avatar.transform;
        return new[] { blockGame, avatar, screen, adminPanel, sender, sign };
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        // The parent setter also adds the child to the parent's list, which Find and the recursion
        // in Call walk.
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>
    /// Wakes every component, then starts those of the active objects.
    /// </summary>
    public static void Start(GameObject[] scene)
    {
        // Every Awake, inactive objects included, runs before any Start.
        Call(scene, "Awake");
        Call(scene, "Start");
    }

    /// <summary>
    /// `object member [args]` calls that public method on the object's components before the frame and
    /// prints its result, or prints that field; any other line lists the keys held down in the frame.
    /// </summary>
    public static void Frame(GameObject[] scene, string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A command needs two words or more; a lone word is read as a key even if it names an
        // object.
        GameObject target = scene.FirstOrDefault(o => words.Length > 1 && o.name == words[0]);
        // Cleared each frame, so a key is down for one frame only and an empty line presses
        // nothing.
        Input.keysDown.Clear();
        if (target == null)
        {
            Input.keysDown.UnionWith(words.Select(key => Enum.Parse<KeyCode>(key, true)));
        }
        else
        {
            Command(target, words);
        }
        Call(scene, "Update");
    }

    static void Command(GameObject target, string[] words)
    {
        // The first component with any public member of that name is used; if none has one, First
        // throws.
        Component component = target.GetComponents<Component>().First(c => c.GetType().GetMember(words[1]).Length > 0);
        MethodInfo method = component.GetType().GetMethod(words[1]);
        object result = method == null
            ? component.GetType().GetField(words[1]).GetValue(component)
            : method.Invoke(component, method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 2], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        // For a field, method is null, so this holds and the value prints, as "Sender
        // CanSendToScreen" prints True; a void method prints nothing.
        if (method?.ReturnType != typeof(void))
        {
            Console.WriteLine(result);
        }
    }

    /// <summary>
    /// Awake reaches every object, Start and Update the active ones; the method may be private, in a base.
    /// </summary>
    static void Call(GameObject[] objects, string name)
    {
        // An inactive object skips its whole subtree too, since the recursion into children sits
        // inside this loop.
        foreach (GameObject gameObject in objects.Where(o => name == "Awake" || o.activeSelf))
        {
            foreach (Component component in gameObject.GetComponents<Component>())
            {
                MethodInfo method = null;
                for (Type type = component.GetType(); method == null && type != null; type = type.BaseType)
                {
                    // DeclaredOnly plus the walk up BaseType reaches private methods of a base
                    // class, such as Effect's private Update; the most derived declaration is
                    // used.
                    method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                }
                method?.Invoke(component, null);
            }
            // Children run after their parent's components, depth first, in the order added.
            Call(gameObject.transform.Cast<Transform>().Select(child => child.gameObject).ToArray(), name);
        }
    }
}
