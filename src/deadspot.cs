/*
 * Reacts to whatever enters this trigger: gems add 50 points and are destroyed with an effect and
 * a sound, while terrain contact during a run wrecks the truck, slows time and reloads the level.
 * The local dead flag and world.finished keep a crash from firing twice or after the finish.
 */
using UnityEngine;
using System.Collections;

public class deadspot : MonoBehaviour
{
    public bool dead = false;

    public GameObject CFXM_SmokeExplosionAlt;
    public GameObject gemcollected;
    public AudioClip gemSound;
    public AudioClip expSound;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        Debug.Log("body hitt " + other.gameObject.tag);
        if (other.gameObject.tag == "Gem")
        {
            // Only the in-memory score changes here; finish is what writes it to PlayerPrefs.
            world.score += 50;
            Debug.Log("world.score " + world.score);
            Instantiate(gemcollected, transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(gemSound, Camera.main.transform.position);
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "terrain" && dead == false && !world.finished)
        {
            GameObject monsterTruck = GameObject.Find("Monster Truck");
            // Clearing every constraint lets the truck tumble freely once it has crashed.
            monsterTruck.rigidbody.constraints = RigidbodyConstraints.None;
            Debug.Log("dead" + CFXM_SmokeExplosionAlt);
            Instantiate(CFXM_SmokeExplosionAlt, transform.position, Quaternion.identity);
            AudioSource.PlayClipAtPoint(expSound, Camera.main.transform.position);
            dead = true;
            Time.timeScale = 0.5f;
            // WaitForSeconds counts scaled time, so at a time scale of 0.5 this pause lasts 3 real
            // seconds.
            yield return new WaitForSeconds(1.5f);
            Time.timeScale = 1;
            Application.LoadLevelAsync(Application.loadedLevel);
        }
    }
}
