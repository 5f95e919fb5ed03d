/*
 * Each late frame, sets the sun light's local X from the player's rotation quaternion z value,
 * keeping Z at -10.
 */
using UnityEngine;

public class CockpitEffects : MonoBehaviour {

  private GameObject player;
  public Light sunLight;

	void Start () {
    player = GameObject.FindGameObjectWithTag("PlayerColider");
	}

	void LateUpdate () {
    sunLight.transform.localPosition = new Vector3(player.transform.localRotation.z, 0, -10);
	}
}
