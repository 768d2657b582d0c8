// A stand-in for the Unity engine, not the engine: values, input, settings, saved prefs, resources
// and the log. Settings are plain stored values; enums hold only the values used.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
}

/// <summary>Rotations are not modelled.</summary>
public struct Quaternion
{
    public static Quaternion identity;
}

public struct Rect
{
    public float x, y, width, height;

    public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
}

[Flags]
public enum RigidbodyConstraints
{
    None = 0,
    FreezePositionZ = 8,
    FreezeRotationX = 16,
    FreezeRotationY = 32
}

public enum TouchPhase
{
    Began
}

public enum ThreadPriority
{
    Low
}

public enum AnisotropicFiltering
{
    Enable = 1
}

public struct Touch
{
    public TouchPhase phase;
    public Vector2 position;
}

public static class Input
{
    /// <summary>The touches of this frame: the host sets them, and the frame step clears them.</summary>
    public static readonly List<Touch> touches = new List<Touch>();

    public static int touchCount => touches.Count;

    public static Touch GetTouch(int index) => touches[index];
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

/// <summary>Kept in memory for the process.</summary>
public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new Dictionary<string, int>();

    public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

    public static void SetInt(string key, int value) => values[key] = value;

    public static void DeleteAll() => values.Clear();
}

public static class Resources
{
    /// <summary>From the Resources folder beside the build: a .prefab gives a GameObject, an image a Texture.</summary>
    public static Object Load(string path)
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
        string file = Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*").FirstOrDefault() : null;
        if (file == null)
        {
            return null;
        }
        return file.EndsWith(".prefab") ? new GameObject(path, false) : new Texture { name = path };
    }
}

public static class QualitySettings
{
    public static int masterTextureLimit;
    public static int pixelLightCount;
    public static AnisotropicFiltering anisotropicFiltering;
    public static int antiAliasing;
}

public static class RenderSettings
{
    public static bool fog;
}
