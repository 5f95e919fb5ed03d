/*
 * Animates two gear legs from GearAction.gearUp. While the flag is false they rotate toward 75 and
 * -75 degrees on z; while true they return to 0, snapping at each end.
 */
using UnityEngine;

public class GearSpitfire : MonoBehaviour {
  public Transform  left;
  public Transform right;
  private bool parar;
  private float velocidade = 0.5f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
    if (!GearAction.gearUp) {
      // At 0.5 degrees per frame the 75-degree swing takes 150 frames, judged by left alone.
      if (left.localEulerAngles.z < 75) {
        left.localEulerAngles = new Vector3(0, 0, left.localEulerAngles.z + velocidade);
        right.localEulerAngles = new Vector3(0, 0, right.localEulerAngles.z - velocidade);
      } else {
        left.localEulerAngles = new Vector3(0, 0, 75);
        right.localEulerAngles = new Vector3(0, 0, -75);
      }
    } else {
      if (left.localEulerAngles.z > 1) {
        left.localEulerAngles = new Vector3(0, 0, left.localEulerAngles.z - velocidade);
        right.localEulerAngles = new Vector3(0, 0, right.localEulerAngles.z + velocidade);
      } else {
        left.localEulerAngles = new Vector3(0, 0, 0);
        right.localEulerAngles = new Vector3(0, 0, 0);
      }
    }


	}
}
