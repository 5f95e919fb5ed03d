/*
 * Calls this object's LifeManager.explode on the first late frame in which the player's
 * moveairplane reports playerIsDead. ctdDebug stays nonzero while dead so explode is not called
 * again, and resets once the player is alive.
 */
using UnityEngine;

public class PlayerKill : MonoBehaviour {

	// Use this for initialization
  private moveairplane scr;
  private LifeManager lifeManager;
  public GameObject deadParticle;
  private int ctd;
  public Camera cameraOnPlayer;
  private SmoothFollow follow;
  public GameObject hasTheColider;
  private int ctdDebug;
	void Start () {
    scr = (moveairplane) GameObject.FindGameObjectWithTag("PlayerColider").GetComponent("moveairplane");
    lifeManager = (LifeManager) gameObject.GetComponent("LifeManager");
    follow = (SmoothFollow) cameraOnPlayer.GetComponent("SmoothFollow");
    ctdDebug = 0;
	}

  void LateUpdate() {
    if (scr.playerIsDead) {
      if (ctdDebug == 0) lifeManager.explode();
      
      ctdDebug++;
    } else {
      ctdDebug = 0;
    }
  }
}
