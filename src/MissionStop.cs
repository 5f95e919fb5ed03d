/*
 * The first time the player comes within 50 units of this object, unlocks the next mission and
 * loads MainMenu.
 */
using UnityEngine;

public class MissionStop : MonoBehaviour {
	private GameObject player;
	private bool changeMission;

	// Use this for initialization
	void Start () {
		// Guard that makes the unlock and the load happen only once.
		changeMission = true;
		player = GameObject.FindGameObjectWithTag("PlayerColider");
	}
	
	// Update is called once per frame
	void Update () {
		float dist = Vector3.Distance(transform.position, player.transform.position);	
		if(dist < 50 && changeMission){
			changeMission = false;

			// Mission 6 unlocks both 7 and 8. Any other mission n unlocks only n+1; for example, 3
			// unlocks 4.
			if(ClickMission.indiceSelecionado == 6){
				PlayerPrefs.SetInt("UNLOCK_"+ (ClickMission.indiceSelecionado+1), 1);
				PlayerPrefs.SetInt("UNLOCK_"+ (ClickMission.indiceSelecionado+2), 1);
			} else{
				PlayerPrefs.SetInt("UNLOCK_"+ (ClickMission.indiceSelecionado+1), 1);
			}
			Application.LoadLevel("MainMenu");
		}
	}

	void OnCollisionEnter(Collision collision) {
	}
}
