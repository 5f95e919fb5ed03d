/*
 * Sets an engine burning. pegarFogo raises the matching turbinaLeftDamage or turbinaRightDamage
 * flag on the player's moveairplane and starts a 200-frame fire counter. LateUpdate spawns
 * explosionPrefab along the engine's forward each frame while the counter lasts. It clears the
 * damage flag when the counter runs out and stops everything once the player is dead.
 */
using UnityEngine;

public class TurbinaOnFire : MonoBehaviour {

  public Transform explosionPrefab;
  private bool startFire;
  private moveairplane scr;
  private int ctd;
  private int ctdFire;
  public bool iAmLeft;
  public bool onFire;
	// Use this for initialization
	void Start () {
    scr = (moveairplane)GameObject.FindGameObjectWithTag("PlayerColider").GetComponent("moveairplane");
	}
	
	// Update is called once per frame
	void LateUpdate () {
    if (onFire) {
      startFire = true;
      ctdFire = 200;
    }
    // This runs every frame, so in missions 3 and 6 the left engine's counter is refilled
    // continually and never burns out.
    if ((ClickMission.indiceSelecionado == 3 && iAmLeft) || (ClickMission.indiceSelecionado == 6 && iAmLeft)) {
      pegarFogo();
    }
    ctd++;
    if ( ctd % 1 == 0 && startFire ) {
      Quaternion rotation = Quaternion.FromToRotation(Vector3.up, transform.forward);
      Vector3 position = transform.position;
      Instantiate(explosionPrefab, position, rotation);
      ctdFire--;
      // The counter goes from 200 down to -1, so the fire lasts 201 frames after its last refill.
      startFire = ctdFire >= 0;

      if (!startFire) {
        if (iAmLeft) {
          scr.turbinaLeftDamage = false;
        } else {
          scr.turbinaRightDamage = false;
        }
      }
    }
    if (scr.playerIsDead) {
      ctdFire = 200;
      startFire = false;
      scr.turbinaLeftDamage = false;
      scr.turbinaRightDamage = false;
    }

	}

  public void pegarFogo() {
      startFire = true;
      ctdFire = 200;
    if (iAmLeft) {
      scr.turbinaLeftDamage = true;
    } else {
      scr.turbinaRightDamage = true;
    }
  }



  void OnCollisionEnter(Collision collision) {
    if (collision.gameObject.tag != "END_MISSION") {
      pegarFogo();
   }
  }
}
