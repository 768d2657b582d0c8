// A stand-in for the Unity engine, not the engine: the host's side of it (the build's scenes, the frame
// step and coroutines in scaled time), scene loading, and time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
    /// <summary>The build's scene list, and what fills a scene by name when it loads.</summary>
    public static string[] levels = new string[0];
    public static Action<string> builder;

    internal static readonly List<GameObject> scene = new List<GameObject>();
    static readonly List<Routine> routines = new List<Routine>();
    static double clock;
    static int frame;

    class Routine
    {
        public IEnumerator body;
        public double wake;
        public int frame;
    }

    /// <summary>One frame of that many real seconds: a pending load, Start, Update, then coroutines.</summary>
    public static void Frame(float seconds)
    {
        Application.LoadPending();
        frame++;
        clock += seconds * Time.timeScale;
        List<MonoBehaviour> scripts = scene.SelectMany(o => o.Scripts()).ToList();
        foreach (MonoBehaviour script in scripts.Where(s => !s.started))
        {
            script.started = true;
            script.Call("Start", null);
        }
        foreach (MonoBehaviour script in scripts)
        {
            script.Call("Update", null);
        }
        foreach (Routine routine in routines.ToArray())
        {
            if (routine.frame < frame && clock >= routine.wake - 0.0001)
            {
                Step(routine);
            }
        }
        Input.touches.Clear();
    }

    internal static void Run(IEnumerator body) => Step(new Routine { body = body });

    static void Step(Routine routine)
    {
        routines.Remove(routine);
        if (!routine.body.MoveNext())
        {
            return;
        }
        WaitForSeconds wait = routine.body.Current as WaitForSeconds;
        routine.wake = clock + (wait == null ? 0 : wait.seconds);
        routine.frame = frame;
        routines.Add(routine);
    }

    internal static void Clear()
    {
        scene.Clear();
        routines.Clear();
    }
}

public static class Application
{
    /// <summary>
    /// Starts at 0 here, unlike Unity, where it defaults to -1.
    /// </summary>
    public static int targetFrameRate;
    public static ThreadPriority backgroundLoadingPriority;
    public static int loadedLevel { get; private set; } = -1;
    public static string loadedLevelName { get; private set; }
    static AsyncOperation pending;
    static int pendingLevel;

    public static void LoadLevel(string name) => LoadLevelAsync(name);

    public static void LoadLevel(int index) => LoadLevelAsync(index);

    public static AsyncOperation LoadLevelAsync(string name) => Load(Array.IndexOf(Engine.levels, name), name);

    public static AsyncOperation LoadLevelAsync(int index) => Load(index, "#" + index);

    /// <summary>The load itself waits for the next frame; a level not in the build list is refused.</summary>
    static AsyncOperation Load(int index, string label)
    {
        AsyncOperation operation = new AsyncOperation();
        if (index < 0 || index >= Engine.levels.Length)
        {
            Debug.Log("engine: level " + label + " refused: not in the build list");
            return operation;
        }
        pending = operation;
        pendingLevel = index;
        return operation;
    }

    internal static void LoadPending()
    {
        AsyncOperation operation = pending;
        if (operation == null)
        {
            return;
        }
        pending = null;
        Engine.Clear();
        loadedLevel = pendingLevel;
        loadedLevelName = Engine.levels[pendingLevel];
        Engine.builder(loadedLevelName);
        operation.progress = 1;
        operation.isDone = true;
        Debug.Log("engine: level " + loadedLevelName + " loaded");
    }
}

public class AsyncOperation
{
    public bool isDone { get; internal set; }
    public float progress { get; internal set; }
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// Starts at 0 here, unlike Unity, whose default fixed timestep is 0.02.
    /// </summary>
    public static float fixedDeltaTime;
}
