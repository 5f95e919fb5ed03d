/*
 * Animates landing gear each frame from the shared GearAction.gearUp flag. It steps left, right
 * and front by velocidade degrees between 0 and 75, then snaps them to the end pose.
 */
using UnityEngine;

public class GearP47 : MonoBehaviour {
  public Transform  left;
  public Transform right;
  public Transform front;
  private bool parar;
  private float velocidade = 0.2f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
    if (GearAction.gearUp) {
      // Only left's z angle decides progress; right and front step in lockstep and snap with it.
      // At 0.2 degrees per frame a full swing takes about 375 frames.
      if (left.localEulerAngles.z < 75) {
        left.localEulerAngles = new Vector3(0, 0, left.localEulerAngles.z + velocidade);
        right.localEulerAngles = new Vector3(0, 0, right.localEulerAngles.z - velocidade);
        front.localEulerAngles = new Vector3(front.localEulerAngles.x + velocidade, 0, 0);
      } else {
        left.localEulerAngles = new Vector3(0, 0, 75);
        right.localEulerAngles = new Vector3(0, 0, -75);
        front.localEulerAngles = new Vector3(75, 0, 0);
      }
    } else {
      if (left.localEulerAngles.z > 1) {
        left.localEulerAngles = new Vector3(0, 0, left.localEulerAngles.z - velocidade);
        right.localEulerAngles = new Vector3(0, 0, right.localEulerAngles.z + velocidade);
        front.localEulerAngles = new Vector3(front.localEulerAngles.x - velocidade, 0, 0);
      } else {
        left.localEulerAngles = new Vector3(0, 0, 0);
        right.localEulerAngles = new Vector3(0, 0, 0);
        front.localEulerAngles = new Vector3(0, 0, 0);
      }
    }
	}
}
