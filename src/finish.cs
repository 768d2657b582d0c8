/*
 * Runs the end of a level when an object named deadhit reaches this trigger: it marks the run
 * finished, saves the score, starts the eight flight particle systems, plays a sound and briefly
 * slows time. It then unlocks a new level if this was the highest unlocked one and plays the
 * levelcomplete animation. The three Do methods are public entry points for leaving the finished
 * level.
 */
using UnityEngine;
using System.Collections;

public class finish : MonoBehaviour
{
    public string levelToLoad;
    public int curlevel;
    public AudioClip lsoundeffect;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        // world.finished blocks a second finish and also stops deadspot from treating a later
        // terrain contact as a crash.
        if (other.gameObject.name == "deadhit" && world.finished == false) {
            world.finished = true;
            PlayerPrefs.SetInt("score", world.score);
            
            showlightings();
            
            AudioSource.PlayClipAtPoint(lsoundeffect, Camera.main.transform.position);
            Debug.Log("Finish");
            
            Time.timeScale = 0.4f;
            // At a time scale of 0.4, this 0.7 second wait lasts 1.75 real seconds.
            yield return new WaitForSeconds(0.7f);
            Time.timeScale = 1;
            
            // Only finishing the newest unlocked level unlocks another: with curlevel 2 and
            // levelsgehaald 2 it becomes 3, while replaying level 1 changes nothing.
            if (world.curlevel == world.levelsgehaald)
            {
            
                world.levelsgehaald++;
                PlayerPrefs.SetInt("levelsgehaald", world.levelsgehaald);
                Debug.Log("new level !" + world.levelsgehaald);
            }
            GameObject levelcomplete = GameObject.Find("levelcomplete");
            levelcomplete.animation.Play();
        }
    }
    /// <summary>
    /// Each of flight1 to flight8 must exist with a particle system, since Find returns null for a
    /// missing name and the Play call then throws.
    /// </summary>
    public void showlightings()
    {
        GameObject flight1 = GameObject.Find("flight1");
        flight1.particleSystem.Play();
        GameObject flight2 = GameObject.Find("flight2");
        flight2.particleSystem.Play();
        GameObject flight3 = GameObject.Find("flight3");
        flight3.particleSystem.Play();
        GameObject flight4 = GameObject.Find("flight4");
        flight4.particleSystem.Play();
        GameObject flight5 = GameObject.Find("flight5");
        flight5.particleSystem.Play();
        GameObject flight6 = GameObject.Find("flight6");
        flight6.particleSystem.Play();
        GameObject flight7 = GameObject.Find("flight7");
        flight7.particleSystem.Play();
        GameObject flight8 = GameObject.Find("flight8");
        flight8.particleSystem.Play();
        
    }
    public void DoChooseLevels()
    {
        // Goes through the loading scene, which reads newlevel to pick the scene to open.
        world.newlevel = "selectlevel";
        Application.LoadLevel("loading");
    }
    public void DoReplay()
    {
        // Reloads the current scene directly, without the loading scene.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void DoNextLevel()
    {
        // Loads the scene named in levelToLoad directly and leaves world.curlevel unchanged.
        Application.LoadLevel(levelToLoad);
    }
}
