/*
 * Animates two gear legs from GearAction.gearUp at 0.5 degrees per frame. Going up, left's z falls
 * toward 195 and both snap to 188 and 350; going down, left rises toward 260 and both snap to 270.
 */
using UnityEngine;

public class TremDePouso : MonoBehaviour {

  public Transform left;
  public Transform right;
  private bool parar;
  private float velocidade = 0.5f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
    if (GearAction.gearUp) {
      // Right's angle is never read; it only moves opposite to left and takes the same snap step.
      if (left.localEulerAngles.z > 195) {
        left.localEulerAngles = new Vector3(0, 0, left.localEulerAngles.z - velocidade);
        right.localEulerAngles = new Vector3(0, 0, right.localEulerAngles.z + velocidade);

      } else {
        left.localEulerAngles = new Vector3(0, 0, 188);
        right.localEulerAngles = new Vector3(0, 0, 350);
      }
    } else {
      if (left.localEulerAngles.z < 260) {
        left.localEulerAngles = new Vector3(0, 0, left.localEulerAngles.z + velocidade);
        right.localEulerAngles = new Vector3(0, 0, right.localEulerAngles.z - velocidade);
      } else {
        left.localEulerAngles = new Vector3(0, 0, 270);
        right.localEulerAngles = new Vector3(0, 0, 270);
      }
    }
	}
}
