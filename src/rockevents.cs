/*
 * Plays a given clip once at the main camera's position rather than at this object.
 */
using UnityEngine;

public class rockevents : MonoBehaviour
{
    public void playsound(AudioClip soundeff)
    {
        AudioSource.PlayClipAtPoint(soundeff, Camera.main.transform.position);
    }
}
