/*
 * Draws a line from the object named "Chasis" to a visible coin inside this trigger while
 * ApplicationManager.blnFriendIsActive is set. When the coin leaves, it hides the coin and the
 * line and reports "FriendCoin" to ApplicationManager.OnTriggerHandler. Start caches the
 * LineRenderer and chassis that Update and the trigger handlers use.
 */
using UnityEngine;

[RequireComponent (typeof (LineRenderer))]

public class AllCoinsCollector : MonoBehaviour {
	private LineRenderer line;
	private GameObject gobChasis;
	
	private void Start () {
		line = GetComponent<LineRenderer> ();
		line.SetWidth (0.1f, 0.18f);
		// Hidden until a visible coin is inside the trigger.
		line.enabled = false;
		// Looked up by name once; Update reads its position every frame as the line's start point.
		gobChasis = GameObject.Find ("Chasis").gameObject;
	}
	
	private void Update () {
		if (ApplicationManager.blnFriendIsActive) {
			transform.position = transform.position + new Vector3(0, 0, 0);
			line.SetPosition(0, gobChasis.transform.position);
		} else {
			if(line.enabled)
				line.enabled = false;
		}
		
	}
	
	private void OnTriggerEnter (Collider cldObject){
		if (ApplicationManager.blnFriendIsActive){
			if (cldObject.transform.tag == "Coin"){
				if (cldObject.transform.renderer.enabled) {
					line.enabled = true;
					line.SetPosition (1, cldObject.transform.position);
				}
			}
		}
	}
	
	/// <summary>
	/// Repeats the enter logic each physics step so the line's end follows the coin.
	/// </summary>
	private void OnTriggerStay (Collider cldObject){
		if (ApplicationManager.blnFriendIsActive){
			if (cldObject.transform.tag == "Coin"){
				if (cldObject.transform.renderer.enabled) {
					line.enabled = true;
					line.SetPosition (1, cldObject.transform.position);
				}
			}
		}
	}
	
	private void OnTriggerExit (Collider cldObject){
		if (ApplicationManager.blnFriendIsActive){
			if (cldObject.transform.tag == "Coin"){
				// A coin whose renderer is already off counts as collected and is not reported
				// again.
				if (cldObject.transform.renderer.enabled){
					line.enabled = false;
					cldObject.transform.renderer.enabled = false;
					ApplicationManager.OnTriggerHandler ("FriendCoin");
				}
			}
		}
	}
}
