/*
 * Spawns a smoke explosion and plays its sound the first time an object named deadhit enters this
 * trigger; the exploded flag blocks any repeat.
 */
using UnityEngine;
 
public class explosion: MonoBehaviour
{
  public bool exploded = false;
	public GameObject CFXM_SmokeExplosionAlt; 
	public AudioClip expSound;
    public void OnTriggerEnter ( Collider other )
    {
      if ( other.gameObject.name == "deadhit"  && exploded == false ) {
         Instantiate ( CFXM_SmokeExplosionAlt, transform.position, Quaternion.identity );
		AudioSource.PlayClipAtPoint ( expSound, Camera.main.transform.position );
         exploded = true;
         }
    }
}
