/*
 * Moves to the next level number on a touch or a click by way of the loading scene; with curlevel
 * 3 it opens level4.
 */
using UnityEngine;

public class nextlevel : MonoBehaviour
{
    public void Update()
    {
        for (var i= 0; i<Input.touchCount; i++)
        if (Input.GetTouch(i).phase == TouchPhase.Began) {
            if (guiTexture.HitTest(Input.GetTouch(i).position))
            {
                // No unlock check is made here, unlike levelknop.
                world.curlevel++;
                world.newlevel = "level" + world.curlevel;
                Application.LoadLevel("loading");
            }
        }
    }
    public void OnClick()
    {
        world.curlevel++;
        world.newlevel = "level" + world.curlevel;
        Application.LoadLevel("loading");
    }
}
