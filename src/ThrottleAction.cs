/*
 * Throttle lever driven by touch. A touch beginning on this object starts a drag and records the
 * touch Y. While dragging, each frame compares the current Y with that start value: at or above it
 * means accelerate, which is passed to moveairplane.accelerationUp. The lever then steps 0.05
 * toward 0.3 or toward -0.2. Any touch end clears the flags and returns the lever to 0.1.
 */
using UnityEngine;

public class ThrottleAction : MonoBehaviour {

	public static bool changingThrottle = false;
	public static bool accelerate = false;
	private float oldY = 0f;

	private moveairplane scr;
	public Transform alavanca = null;

	private RaycastHit hit;

	private Ray ray;

	private float referencedY = 0.1f;

	void Start () {
		scr = (moveairplane) GameObject.FindGameObjectWithTag("PlayerColider").GetComponent("moveairplane");
	}
	
	
	void Update () {

		if(TGTouchManager.state == TGTouchManager.STATE_BEGAN){
			foreach(Camera camera1 in Camera.allCameras) {
				if(camera1.enabled) {
					ray = camera1.ScreenPointToRay(TGTouchManager.pos);
					if(Physics.Raycast (ray, out hit)) {
						if(hit.collider.gameObject == gameObject){
							changingThrottle = true;
							scr.hudChangingAcceleration = true;
							// Fixed at the start of the drag, so direction is judged against where
							// the touch began, not against the last frame.
							oldY = TGTouchManager.pos.y;
							audio.Play ();
						}
					}
				}
			}
		} else if(TGTouchManager.state == TGTouchManager.STATE_MOVING) {

		} else if(TGTouchManager.state == TGTouchManager.STATE_ENDED) {
			// Reacts to any touch ending, not only one that began on this object.
			scr.hudChangingAcceleration = false;
			changingThrottle = false;
			if (alavanca != null){
				alavanca.localPosition = new Vector3(alavanca.localPosition.x, 0.1f,  alavanca.localPosition.z);
			}
		}

		if(changingThrottle){
			float newY = TGTouchManager.pos.y;
			// An unchanged Y counts as accelerate.
			accelerate = newY >= oldY;
			scr.accelerationUp = accelerate;
			if (alavanca != null){
				if(accelerate){
					// Example: from 0.28 a step gives 0.33 for one frame, and the next frame sets
					// it back to 0.3.
					if(alavanca.localPosition.y < 0.3f){
						alavanca.localPosition = new Vector3(alavanca.localPosition.x, 
						                                                  alavanca.localPosition.y+0.05f, alavanca.localPosition.z);
					} else{
						alavanca.localPosition = new Vector3(alavanca.localPosition.x, 0.3f, alavanca.localPosition.z);
					}
				} else {
					if(alavanca.localPosition.y > -0.2f){
						alavanca.localPosition = new Vector3(alavanca.localPosition.x, 
						                                                  alavanca.localPosition.y-0.05f, alavanca.localPosition.z);
					} else{
						alavanca.localPosition = new Vector3(alavanca.localPosition.x, -0.2f, alavanca.localPosition.z);
					}
				}
			}
		}
	}
}
