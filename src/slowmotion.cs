/*
 * Slows time to 0.4 for 1.4 scaled seconds, about 3.5 real seconds, whenever deadhit enters this
 * trigger.
 */
using UnityEngine;
using System.Collections;
 
public class slowmotion: MonoBehaviour {
  public IEnumerator OnTriggerEnter ( Collider other )
    {
      if ( other.gameObject.name == "deadhit") {
         Time.timeScale = 0.4f;
         yield return new WaitForSeconds(1.4f);
	   	 Time.timeScale = 1;
         }
    }
}
