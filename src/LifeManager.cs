/*
 * Holds a hit-point count that other scripts decrement, and runs a one-shot death sequence.
 * explode spawns explosionParticle, hides toDestroyFirst and sets exploded. Update then plays the
 * audio once and destroys toDestroy after more than 50 further frames.
 */
using UnityEngine;

public class LifeManager : MonoBehaviour {
  public int life;
  public GameObject explosionParticle;
  public GameObject toDestroy;
  public GameObject toDestroyFirst;
  private int ctd;
  private bool exploded;
  private bool playedSound;
	// Use this for initialization
	void Start () {
    
	}
	
	// Update is called once per frame
	void Update () {
    if (exploded) {
      ctd++;
      if (!playedSound) {
        playedSound = true;
        audio.Play();
      }
      if (ctd > 50) {
        Debug.Log("Agora Destruiu");
        exploded = false;
        Destroy(toDestroy);
      }
    }
	}

  

    public void explode() {
      // The exploded guard makes repeated explode calls harmless until the sequence finishes.
      if (!exploded) {
        Instantiate(explosionParticle, transform.position, transform.rotation);
        if (toDestroyFirst != null) {
          toDestroyFirst.SetActive(false);
        }
        exploded = true;
      }
    }
}
