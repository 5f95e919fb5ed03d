using UnityEngine;

public class KillsCount : MonoBehaviour {

	// Use this for initialization
  public TextMesh label;
  public TextMesh self;
  public int maxKills = 100;
  public static int enemiesDestroyed;
	void Start () {
    self.renderer.material.color = Color.red;
    label.renderer.material.color = Color.red;
    enemiesDestroyed = 0;
	}
	
	// Update is called once per frame
	void Update () {
    self.text = "" + enemiesDestroyed + "/" + MissionConfig.goalEnemiesKill;
	}
}
