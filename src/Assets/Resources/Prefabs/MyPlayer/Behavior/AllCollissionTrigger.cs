/*
 * Handles whatever enters this trigger. An object with children loses every visible child
 * renderer; one without children loses its own renderer. With children, a car or bike explosion is
 * spawned here and parented to the hit object; without children, only a "Hazard" gets one. Either
 * way, the hit object's tag goes to ApplicationManager.OnTriggerHandler only if something was
 * still visible.
 */
using UnityEngine;

public class AllCollissionTrigger : MonoBehaviour {

	public GameObject gobBikeHitByBulletExplosion;
	public GameObject gobCarHitByBulletExplosion;
	public GameObject gobHazardHitByBulletExplosion;
	
	private void Update () {
		transform.position = transform.position + new Vector3(0,0,0);
	}
	
	private void OnTriggerEnter (Collider cldObject){
		if (cldObject.transform.childCount > 0){
			bool blnIsDetected = false;
			foreach (Transform child in cldObject.transform){
				// Children without a renderer are skipped; any visible one is hidden and marks a
				// hit.
				if (child.gameObject.renderer)
					if (child.gameObject.renderer.enabled){
						blnIsDetected = true;
						child.gameObject.renderer.enabled = false;
					}
			}
			
			if (blnIsDetected){
				GameObject gobBulletExplosion;
				
				if (cldObject.transform.tag == "Car"){
					gobBulletExplosion = (GameObject)Instantiate (gobCarHitByBulletExplosion, transform.position, transform.rotation);
				} else {
					// Any tag other than "Car" gets the bike explosion.
					gobBulletExplosion = (GameObject)Instantiate (gobBikeHitByBulletExplosion, transform.position, transform.rotation);
				}
				
				gobBulletExplosion.transform.localScale = new Vector3 (1,1,1);
				// Parenting makes the explosion move with the hit object.
				gobBulletExplosion.transform.parent = cldObject.gameObject.transform;
				
				ApplicationManager.OnTriggerHandler (cldObject.transform.tag);
			}
		} else {
			// An object already hidden is ignored, so a later entry reports nothing.
			if (cldObject.transform.renderer.enabled){
				cldObject.transform.renderer.enabled = false;
				
				if (cldObject.transform.tag == "Hazard"){
					GameObject gobBulletExplosion;
					gobBulletExplosion = (GameObject)Instantiate (gobHazardHitByBulletExplosion, transform.position, transform.rotation);
					gobBulletExplosion.transform.localScale = new Vector3 (1,1,1);
					gobBulletExplosion.transform.parent = cldObject.gameObject.transform;
				}
				
				ApplicationManager.OnTriggerHandler (cldObject.transform.tag);
			}
		}
	}
}
