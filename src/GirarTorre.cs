using UnityEngine;

public class GirarTorre : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 3 degrees about Y per frame, so the speed follows the frame rate.
		transform.Rotate(new Vector3(0,3,0));
	}
}
