/*
 * Sets up a mission scene and ends it. Start stores the mission name, resets shared flags, copies
 * the kill goal into a static, and chooses the player plane from the USER_PLANE preference (0 to
 * 4). Only the chosen plane is activated and tagged PlayerColider. Update returns to MainMenu 200
 * frames after the player explodes, or 200 frames after kills reach the goal. On explosion it also
 * saves a new best score.
 */
using UnityEngine;

public class MissionConfig : MonoBehaviour {

	public string missionName;
	public GameObject planeP51;
	public GameObject planeP47;
	public GameObject planeP40;
	public GameObject planeSpitfire;
	public GameObject planeF4U;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start resets it.
	/// </summary>
	public static bool playerExplodiu = false;
    public static int goalEnemiesKill;
	private int ctdExplodiu = 0;
	private int contadorFinal = 0;

	/*
	 * Goal kills necessário para passar de missão
	 */
   public int goalMissao = 15;

	void Start () {
		PlayerPrefs.SetString("MISSION_NAME", missionName);
		PlayerPrefs.SetInt("FORCE_LOAD", 0);
		playerExplodiu = false;
        goalEnemiesKill = goalMissao;

		int userPlane = PlayerPrefs.GetInt("USER_PLANE");

		// Clears all tags first, so FindGameObjectWithTag finds only the chosen plane. For other
		// USER_PLANE values no plane is tagged and none changes active state.
		planeP51.tag = string.Empty;
		planeP47.tag = string.Empty;
		planeP40.tag = string.Empty;
		planeSpitfire.tag = string.Empty;
		planeF4U.tag = string.Empty;

		if(userPlane == 0){
			planeP51.SetActive(true);
			planeP51.tag = "PlayerColider";
			planeP47.SetActive(false);
			planeP40.SetActive(false);
			planeSpitfire.SetActive(false);
			planeF4U.SetActive(false);
		} else if(userPlane == 1){
			planeP51.SetActive(false);
			planeP47.SetActive(true);
			planeP47.tag = "PlayerColider";
			planeP40.SetActive(false);
			planeSpitfire.SetActive(false);
			planeF4U.SetActive(false);
		} else if(userPlane == 2){
			planeP51.SetActive(false);
			planeP47.SetActive(false);
			planeP40.SetActive(true);
			planeP40.tag = "PlayerColider";
			planeSpitfire.SetActive(false);
			planeF4U.SetActive(false);
		} else if(userPlane == 3){
			planeP51.SetActive(false);
			planeP47.SetActive(false);
			planeP40.SetActive(false);
			planeSpitfire.SetActive(true);
			planeSpitfire.tag = "PlayerColider";
			planeF4U.SetActive(false);
		} else if(userPlane  == 4){
			planeP51.SetActive(false);
			planeP47.SetActive(false);
			planeP40.SetActive(false);
			planeSpitfire.SetActive(false);
			planeF4U.SetActive(true);
			planeF4U.tag = "PlayerColider";
		}
	}

	void Update () {
	
		if(playerExplodiu){
			// Runs every frame while exploded, so the best score tracks kills made during the
			// countdown.
			int bestScore = PlayerPrefs.GetInt("SCORE");
			if(bestScore<KillsCount.enemiesDestroyed){
				PlayerPrefs.SetInt("SCORE", KillsCount.enemiesDestroyed);
			}
			ctdExplodiu++;
			// Uses == so the load is requested exactly once.
			if(ctdExplodiu == 200){
				Application.LoadLevel("MainMenu");
			}
		}

		else if(KillsCount.enemiesDestroyed >= goalMissao){		

			contadorFinal++;

			// Uses >= so every frame after 200 requests the load again.
			if(contadorFinal>=200){
				Application.LoadLevel("MainMenu");
			}
		}
	}


}
