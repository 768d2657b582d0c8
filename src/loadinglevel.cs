/*
 * Waits six seconds in the loading scene, then loads the scene named in world.newlevel
 * asynchronously at low background priority and logs its progress every frame.
 */
using UnityEngine;
using System.Collections;

public class loadinglevel : MonoBehaviour
{

    public IEnumerator Start()
    {
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        print("Loading...");

        yield return new WaitForSeconds(6);

        // StartCoroutine returns at the first yield, so the message below prints before the load
        // is done.
        StartCoroutine(LoadLevelWithProgress());

        print("Loading complete");
    }
    public IEnumerator LoadLevelWithProgress()
    {
        AsyncOperation async = Application.LoadLevelAsync(world.newlevel);

        while (!async.isDone)
        {
            print("%: " + async.progress);
            yield return null;
        }
    }
}
