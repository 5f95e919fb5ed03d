// Replacement for Unity's standard camera-follow script SmoothFollow, written from its callers: not the
// original. The camera keeps behind and above its target and looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
  public Transform target;
  public float distance = 10;
  public float height = 5;

  void LateUpdate () {
    if (target == null) return;
    transform.position = target.position - target.forward * distance + Vector3.up * height;
    transform.rotation = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
  }
}
