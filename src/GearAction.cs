using UnityEngine;

/// <summary>
/// Toggles the landing gear when a touch begins on this object, then eases the lever
/// toward its up or down stop.
/// </summary>
public class GearAction : MonoBehaviour {

	public static bool gearUp = false;	// true = gearUp | false == gear Down
	public Transform lever;
	private moveairplane scr;
	private RaycastHit hit;
	private Ray ray;
	private static int gearCount;

	void Start () {
		scr = (moveairplane) GameObject.FindGameObjectWithTag("PlayerColider").GetComponent("moveairplane");
	    gearUp = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Shared cooldown counting down each frame. A toggle is accepted only at zero or below,
		// then reset to 10, so hits within ten frames are ignored.
		gearCount--;
		if(TGTouchManager.state == TGTouchManager.STATE_BEGAN){			
			foreach(Camera camera1 in Camera.allCameras) {
				if(camera1.enabled) {
					ray = camera1.ScreenPointToRay(TGTouchManager.pos);
					if(Physics.Raycast (ray, out hit)) {
						if(hit.collider.gameObject == gameObject){
							if(gearCount<=0){
								gearCount = 10;
								gearUp = !gearUp;
								scr.gearUp = gearUp;
								audio.Play ();
								lever.gameObject.audio.Play ();
							}
						} //end if hit
					}
				} // end if camera.enable
			} // end foreach
		} else if(TGTouchManager.state == TGTouchManager.STATE_MOVING) {
			//end TGTouchManager
		} else if(TGTouchManager.state == TGTouchManager.STATE_ENDED) {
		   // end TGTouchManager
		}
		
		// Pushed every frame so the plane always follows the static flag.
		scr.gearUp = gearUp;	
		//aciona valvula lateral
		if(gearUp){
			// The lever moves 0.01 per frame and stops near 0.1 when up or near -0.2 when down.
			if(lever.localPosition.y < 0.1f)
				lever.localPosition = new Vector3(lever.localPosition.x, lever.localPosition.y+0.01f, lever.localPosition.z);
		} else{
			if(lever.localPosition.y > -0.2f)
				lever.localPosition = new Vector3(lever.localPosition.x, lever.localPosition.y-0.01f, lever.localPosition.z);
		}
	}
}
