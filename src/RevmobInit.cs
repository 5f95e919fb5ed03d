using UnityEngine;

public class RevmobInit : MonoBehaviour {

	private int ctd = 0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Increments ctd each frame and does nothing else.
		ctd ++;
	}
}
