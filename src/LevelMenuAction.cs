/*
 * Loads MainMenu when a touch begins on this object, as seen by any enabled camera's raycast.
 */
using UnityEngine;

public class LevelMenuAction : MonoBehaviour {
	
	private RaycastHit hit;
	private Ray ray;
	// Use this for initialization
	void Start () {
			
	}

	void Update () {
	
		// Moving and ended touches do nothing here.
		if(TGTouchManager.state == TGTouchManager.STATE_BEGAN){			
			foreach(Camera camera1 in Camera.allCameras) {
				if(camera1.enabled) {
					ray = camera1.ScreenPointToRay(TGTouchManager.pos);
					if(Physics.Raycast (ray, out hit)) {
						if(hit.collider.gameObject == gameObject){
							Application.LoadLevel("MainMenu");
						}
					}
				}
			}
		} else if(TGTouchManager.state == TGTouchManager.STATE_MOVING) {
			
		} else if(TGTouchManager.state == TGTouchManager.STATE_ENDED) {
		}		
	}
	
}
