using UnityEngine;

public class LightsAtNight : MonoBehaviour {

  public GameObject lights;
	// Use this for initialization
	void Start () {
    if (Mission1.isNight()) {
      lights.SetActive(true);
    } else {
      lights.SetActive(false);
    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
