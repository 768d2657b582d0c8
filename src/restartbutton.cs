/*
 * Reloads the current scene asynchronously when its GUI texture is touched or the button is
 * clicked.
 */
using UnityEngine;

public class restartbutton : MonoBehaviour
{
    public void Update()
    {
        for (var i= 0; i<Input.touchCount; i++)
        if (Input.GetTouch(i).phase == TouchPhase.Began) {
            if (guiTexture.HitTest(Input.GetTouch(i).position))
            {
                // Loading by index reloads whichever scene holds this button.
                Application.LoadLevelAsync(Application.loadedLevel);
            }
        }
    }
    public void OnClick()
    {
        Application.LoadLevelAsync(Application.loadedLevel);

    }
}
