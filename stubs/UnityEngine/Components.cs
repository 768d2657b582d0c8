// A stand-in for the Unity engine, not the engine: no audio, rendering or physics; each effect that a
// script asks for is printed as one line instead.
using System.Linq;

namespace UnityEngine;

public class Transform : Component
{
    public Vector3 position;
}

public class Rigidbody : Component
{
    public RigidbodyConstraints constraints;
}

public class Collider : Component
{
}

public class Camera : Component
{
    public static Camera main => Engine.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
}

public class GUITexture : Component
{
    public Rect pixelInset;

    public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
}

public class Renderer : Component
{
    public readonly Material material = new Material();
}

public class Material
{
    Texture texture;

    public Texture mainTexture
    {
        get => texture;
        set
        {
            texture = value;
            Debug.Log("engine: texture " + value?.name + " set");
        }
    }
}

public class Texture : Object
{
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
    {
        Debug.Log("engine: sound " + clip.name + " played at " + position);
    }
}

/// <summary>What Animation and ParticleSystem share here: Play, and isPlaying from then on.</summary>
public class Playable : Component
{
    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
        Debug.Log("engine: " + GetType().Name + " played on " + gameObject.name);
    }
}

public class Animation : Playable
{
}

public class ParticleSystem : Playable
{
}
