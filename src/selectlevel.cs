/*
 * Returns to the level-select screen through the loading scene when touched or clicked, by setting
 * world.newlevel before loading it.
 */
using UnityEngine;

public class selectlevel : MonoBehaviour
{
    public void Update()
    {
        for (var i= 0; i<Input.touchCount; i++)
        if (Input.GetTouch(i).phase == TouchPhase.Began) {
            if (guiTexture.HitTest(Input.GetTouch(i).position))
            {
                world.newlevel = "selectlevel";
                Application.LoadLevel("loading");
            }
        }
    }
    public void OnClick()
    {
        world.newlevel = "selectlevel";
        Application.LoadLevel("loading"); 
    }
}
