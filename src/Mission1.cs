/*
 * In Start, if a PlayerColider object exists, makes thisMission the shared selected mission and
 * sets the plane's starting speed: 700 for missions 1, 3, 4 and 6, otherwise 0. isNight reports
 * night for missions 4, 5, 6 and 8.
 */
using UnityEngine;

public class Mission1 : MonoBehaviour {

	private moveairplane scr;
	public int thisMission = 0;

	void Start () {
		GameObject player = GameObject.FindGameObjectWithTag("PlayerColider");
		if(player != null){
			scr = (moveairplane) player.GetComponent("moveairplane");
			ClickMission.indiceSelecionado = thisMission;

			if(thisMission == 1 || thisMission == 3 || thisMission == 4 || thisMission == 6){
				moveairplane.speed = 700;
			} else{
				moveairplane.speed = 0f;
			}
		}

	}


	public static bool isNight(){
		if(ClickMission.indiceSelecionado == 4 ||
		   ClickMission.indiceSelecionado == 5 ||
		   ClickMission.indiceSelecionado == 6 ||
		   ClickMission.indiceSelecionado == 8)
			return true;
		else
			return false;
	}

	void Update () {
	
	}
}
