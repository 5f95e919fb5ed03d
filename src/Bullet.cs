/*
 * Projectile that launches itself on spawn, damages the other side, and cleans itself up. Start
 * applies a forward impulse of 400 and turns the collider off. Update counts frames, turns the
 * collider back on at frame 3 and destroys the bullet at frame 50. OnCollisionEnter takes one life
 * from a LifeManager on the opposing tag. It ignores its own side's colliders and other bullets,
 * and otherwise spawns hitParticle and destroys itself.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

  private Vector3 departPos;

  private Vector3 destination;
  public GameObject hitParticle;
  private int ctd;
  public bool iAmEnemy;
	// Use this for initialization
	void Start () {
    tag = "Bullet";
    rigidbody.AddForce(transform.forward * 400, ForceMode.Impulse);
	  // The collider stays off until Update's third frame, so the bullet cannot collide during its
	  // first frames.
	  collider.enabled = false;
	}


  void OnCollisionEnter(Collision collision) {
    bool makeItBoom = true;
    if (iAmEnemy) {
      if (collision.gameObject.tag == "PlayerColider") {
        LifeManager lifeColider = (LifeManager)collision.gameObject.GetComponent("LifeManager");
        lifeColider.life = lifeColider.life - 1;
        makeItBoom = true;
      } else if (collision.gameObject.tag == "EnemyColider" || collision.gameObject.tag == "Bullet") {
        makeItBoom = false;
      }
    } else {
      if (collision.gameObject.tag == "EnemyColider") {
        LifeManager lifeCollider = (LifeManager)collision.gameObject.GetComponent("LifeManager");
        lifeCollider.life = lifeCollider.life - 1;
        makeItBoom = true;
      } else if (collision.gameObject.tag == "PlayerColider" || collision.gameObject.tag == "Bullet") {
        makeItBoom = false;
      }
    }

    if (makeItBoom && ctd >= 2) {
      Instantiate(hitParticle, transform.position, transform.rotation);
      Destroy(gameObject);
    }
  }

  void ApplyDamage() {


  }

	// Update is called once per frame
	void Update () {
    ctd++;
    if (ctd == 3) {
      collider.enabled = true;
    }
    if (ctd >= 50) {
      Destroy(gameObject);
    }
	}
}
