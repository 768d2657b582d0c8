/*
 * Spawns an effect and plays a sound the first time an object named deadhit enters this trigger.
 */
using UnityEngine;

public class deadeffect : MonoBehaviour
{
    public bool exploded = false;
    public GameObject effectd;
    public AudioClip expSound;

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "deadhit" && !exploded)
        {
            Instantiate(effectd, transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(expSound, Camera.main.transform.position);
            // Set after the first hit, so later contacts spawn nothing more.
            exploded = true;
        }
    }
}
