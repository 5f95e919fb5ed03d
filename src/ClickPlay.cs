/*
 * When a touch begins on this object, shows the loading object and loads the scene for
 * ClickMission.indiceSelecionado. Values outside 1 to 8 show loading but load nothing.
 */
using UnityEngine;

public class ClickPlay : MonoBehaviour {

	private RaycastHit hit;
	private Ray ray;

	public GameObject loading;

	void Start () {
		loading.SetActive(false);
	}

	void Update () {
	
		// Casts from every enabled camera and acts only when the first hit is this object.
		if(TGTouchManager.state == TGTouchManager.STATE_BEGAN){			
			foreach(Camera camera1 in Camera.allCameras) {
				if(camera1.enabled) {
					ray = camera1.ScreenPointToRay(TGTouchManager.pos);
					if(Physics.Raycast (ray, out hit)) {
						if(hit.collider.gameObject == gameObject){
							loading.SetActive(true);
							// Missions 1 to 3 are day scenes, 4 to 6 their night versions, and 7
							// and 8 free flight by day and by night.
							if(ClickMission.indiceSelecionado == 1){
								Application.LoadLevel("Landing");
							} else if(ClickMission.indiceSelecionado == 2) {
								Application.LoadLevel("Travel");
							} else if(ClickMission.indiceSelecionado == 3) {
								Application.LoadLevel("Mayday");
							} else if(ClickMission.indiceSelecionado == 4) {
								Application.LoadLevel("Landing-Night");
							} else if(ClickMission.indiceSelecionado == 5) {
								Application.LoadLevel("Travel-Night");
							} else if(ClickMission.indiceSelecionado == 6) {
								Application.LoadLevel("Mayday-Night");
							} else if(ClickMission.indiceSelecionado == 7) {
								Application.LoadLevel("FreeFlight");
							} else if(ClickMission.indiceSelecionado == 8) {
								Application.LoadLevel("FreeFlight-Night");
							}
						}
					}
				}
			}
		} else if(TGTouchManager.state == TGTouchManager.STATE_MOVING) {
			
		} else if(TGTouchManager.state == TGTouchManager.STATE_ENDED) {
		}		
	}
}
