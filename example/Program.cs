// The start: does the engine's part for the scripts in src/ on the stand-in (stubs/UnityEngine): builds
// each scene in code, loads the one named first on the command line, then plays the events (README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Run(args);
    }

    /// <summary>
    /// The build list and builder are set first, since Load looks names up in Engine.levels and
    /// LoadPending calls builder. LoadLevel only queues the scene; the Frame after it does the load
    /// and gives the new scripts Start and a first Update. An args[0] not in the list is refused,
    /// so nothing is built.
    /// </summary>
    public static void Run(params string[] args)
    {
        Engine.levels = new[] { "loading", "selectlevel", "level1", "level2", "level3" };
        Engine.builder = Build;
        Application.LoadLevel(args[0]);
        Engine.Frame(0.1f);
        foreach (string e in args.Skip(1))
        {
            Play(e);
        }
        Console.WriteLine("level " + Application.loadedLevelName + ", score " + world.score + ", levelsgehaald "
            + PlayerPrefs.GetInt("levelsgehaald") + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// An event is a verb, an object name and an optional argument, split on single spaces; after
    /// acting it advances one 0.1-second frame, or more for wait. A name missing from the scene
    /// makes Find give null, so every verb but wait then throws.
    /// </summary>
    public static void Play(string e)
    {
        Console.WriteLine("event: " + e);
        string[] words = e.Split(' ');
        GameObject target = GameObject.Find(words[1]);
        int frames = 1;
        switch (words[0])
        {
            case "hit":
                // The second object's Collider is the argument; with several objects of one name,
                // such as the Gems, Find takes the first still in the scene.
                target.SendMessage("OnTriggerEnter", GameObject.Find(words[2]).GetComponent<Collider>());
                break;
            case "click":
                target.SendMessage("OnClick");
                break;
            case "tap":
                Rect inset = target.GetComponent<GUITexture>().pixelInset;
                // One pixel inside the inset's lower-left corner, so Rect.Contains holds; Frame
                // clears touches at its end, so only the first frame after the event sees it.
                Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2 { x = inset.x + 1, y = inset.y + 1 } });
                break;
            case "call":
                target.SendMessage(words[2]);
                break;
            case "sound":
                target.SendMessage("playsound", new AudioClip { name = words[2] });
                break;
            case "wait":
                // "wait 3.1" gives 31 frames; Math.Round takes halves to even, so 0.25 gives 2,
                // and zero or less gives none.
                frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 10);
                break;
            default:
                throw new ArgumentException("unknown event: " + e);
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(0.1f);
        }
    }

    /// <summary>Fills a scene with the objects its scripts look for; effect prefabs stand in it too.</summary>
    static void Build(string scene)
    {
        // Runs inside LoadPending after the old scene is cleared, so each Add here lands in the
        // new scene.
        if (scene == "loading")
        {
            Add<loadinglevel>("loading");
            return;
        }
        Add<Camera>("Main Camera");
        Add<world>("world");
        if (scene == "selectlevel")
        {
            for (int i = 1; i <= 3; i++)
            {
                levelknop knop = Button<levelknop>("levelknop" + i, i);
                knop.level = i;
                knop.lockex = 0.05;
            }
            return;
        }
        GameObject truck = new GameObject("Monster Truck");
        truck.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
        truck.AddComponent<Renderer>();
        truck.AddComponent<monstertruck>();
        GameObject smoke = new GameObject("CFXM_SmokeExplosionAlt");
        AudioClip boom = new AudioClip { name = "explosion" };
        deadspot body = Add<deadspot>("body");
        body.CFXM_SmokeExplosionAlt = smoke;
        body.gemcollected = new GameObject("gemcollected");
        body.gemSound = new AudioClip { name = "gem" };
        body.expSound = boom;
        Add<Collider>("deadhit");
        // Three Gems, so after one is collected Find still returns another; each object is tagged
        // with its own name.
        foreach (string tag in new[] { "Gem", "Gem", "Gem", "terrain" })
        {
            Add<Collider>(tag).gameObject.tag = tag;
        }
        finish end = Add<finish>("finish");
        // "level1" gives Substring(5) "1", so "level2"; "level3" gives "level4", which the build
        // list lacks, so that load is refused.
        end.levelToLoad = "level" + (int.Parse(scene.Substring(5)) + 1);
        end.lsoundeffect = new AudioClip { name = "levelcomplete" };
        for (int i = 1; i <= 8; i++)
        {
            Add<ParticleSystem>("flight" + i);
        }
        Add<Animation>("levelcomplete");
        GameObject rock = Add<Animation>("rock").gameObject;
        rock.AddComponent<rockevents>();
        Add<rockfall>("rockfall").effectd = rock;
        Add<slowmotion>("slowmotion");
        explosion blast = Add<explosion>("explosion");
        blast.CFXM_SmokeExplosionAlt = smoke;
        blast.expSound = boom;
        deadeffect effect = Add<deadeffect>("deadeffect");
        effect.effectd = new GameObject("deadeffectfx");
        effect.expSound = boom;
        Button<nextlevel>("next", 1);
        Button<restartbutton>("restart", 2);
        Button<selectlevel>("select", 3);
    }

    /// <summary>
    /// The new object joins Engine.scene in its constructor, and AddComponent runs a script's Awake
    /// at once, before Build sets any of its fields.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Buttons sit 120 pixels apart at y 20, each 100 by 50: column 2 covers x 240 to 340 and y 20
    /// to 70.
    /// </summary>
    static T Button<T>(string name, int column) where T : Component, new()
    {
        T button = Add<T>(name);
        button.gameObject.AddComponent<GUITexture>().pixelInset = new Rect { x = column * 120, y = 20, width = 100, height = 50 };
        return button;
    }
}
