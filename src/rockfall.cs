/*
 * Starts the animation on the effectd object every time an object named deadhit enters this
 * trigger.
 */
using UnityEngine;
 
public class rockfall: MonoBehaviour
{
	
    public GameObject effectd;
    public void OnTriggerEnter ( Collider other )
    {
        if ( other.gameObject.name == "deadhit") {
            print("hitted rr " + effectd.transform.position.x );
            effectd.animation.Play();         
        }
           
    }
}
