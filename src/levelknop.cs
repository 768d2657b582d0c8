/*
 * Acts as a level-select button: a level numbered above levelsgehaald gets a lock marker and
 * ignores presses, while an unlocked one records its number on world and opens the loading scene,
 * which then loads level plus that number.
 */
using UnityEngine;

public class levelknop : MonoBehaviour
{
    public int level;
    public double lockex;
    public void Start()
    {
        if (level <= world.levelsgehaald)
        {
            return;
        }
        // Loads the lock prefab from Resources and places it 0.01 left of and 0.14 below the
        // button, shifted right by lockex.
        GameObject lockPrefab = (GameObject)Resources.Load("lock");
        Instantiate (lockPrefab, new Vector3 ((float)(transform.position.x-0.01f+ lockex), transform.position.y-0.14f, transform.position.z), Quaternion.identity);
    }
    public void Update()
    {
        for (var i= 0; i<Input.touchCount; i++)
        if (Input.GetTouch(i).phase == TouchPhase.Began) {
            if (guiTexture.HitTest(Input.GetTouch(i).position))
            {
                if (level <= world.levelsgehaald)
                {

                    world.curlevel = level;
                    world.newlevel = "level" + level;
                    Application.LoadLevel("loading");
                }
            }
        }
    }
    public void OnClick()
    {
        Debug.Log("clickk lv ");
        if (level <= world.levelsgehaald)
        {

            world.curlevel = level;
            world.newlevel = "level" + level;
            Application.LoadLevel("loading");
        }
    }
	
}
