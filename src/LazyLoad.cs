using UnityEngine;

public class LazyLoad : MonoBehaviour {

	private int ctd = 0;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ctd++;
		// On the second frame it always loads Midway; TO_LOAD is only logged.
		if(ctd == 2){
			Debug.Log("Loading Level: " + PlayerPrefs.GetString("TO_LOAD"));
			Application.LoadLevel("Midway");
		}
	}
}
