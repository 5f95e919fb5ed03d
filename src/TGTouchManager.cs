using UnityEngine;

/// <summary>
/// Reads the device's first touch once a frame. It is made before the scripts that read state and pos,
/// so that its Update runs first.
/// </summary>
public class TGTouchManager : MonoBehaviour {

  public const int STATE_BEGAN = 1;
  public const int STATE_MOVING = 2;
  public const int STATE_ENDED = 3;

  // 0 while no finger touches the screen
  public static int state;
  public static Vector3 pos;

	// Update is called once per frame
	void Update () {
    state = 0;
    if (Input.touchCount > 0) {
      Touch touch = Input.GetTouch(0);
      pos = new Vector3(touch.position.x, touch.position.y, 0);
      if (touch.phase == TouchPhase.Began) {
        state = STATE_BEGAN;
      } else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
        state = STATE_MOVING;
      } else {
        state = STATE_ENDED;
      }
    }
	}
}
