/*
 * Replaces this object's main texture with one loaded from Resources when it starts.
 */
using UnityEngine;
 
public class monstertruck: MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
        renderer.material.mainTexture = Resources.Load("MonsterTruckfix2_2") as Texture;
    }
}
