using UnityEngine;

public class Metralhadora : MonoBehaviour {

  public int fireRate = 5;    // Fires once every fireRate frames
  
  private Transform target;   // The enemies transform, we shoot at this
  private Transform emitter;  // Where the shot is aimed from
  private Transform thisTransform;  // Caching "transform" of this gameObject
    
	public GameObject projetil;
	public  bool isEnemy;
	public GameObject particulaExplosao;
	private int ctd;
	private int ctdAudio;

	// Use this for initialization
	void Start () {
    
    
    // Cache the transform for performance
    thisTransform = transform;
		if (isEnemy) {
			target = GameObject.FindGameObjectWithTag("PlayerColider").transform;
			emitter = gameObject.transform;	
		} else {
			emitter = GameObject.FindGameObjectWithTag("PlayerColider").transform;
		}
	}
 
  // Update is called once per frame
	void Update () {
    
    ctd++;
		if (ctd % fireRate == 0) {
			if (!isEnemy) {
      // The player's gun aims at the nearest enemy
				target = null;
				foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("EnemyColider")) {
					if (target == null || Vector3.Distance(emitter.position, enemy.transform.position) < Vector3.Distance(emitter.position, target.position)) {
						target = enemy.transform;
					}
				}
			}
      // If there is no target, return is used to exit the function
				if(target == null || emitter == null) return;
      
      // We want to know the distance to our target and angle
				float distance = Vector3.Distance(emitter.position, target.position);
        
      // To compare 2 angles we need to create 2 vector, and get those vector by 
      // substracting each coordinates of the player and the enemy from each other
				Vector3 direction = target.position - emitter.position; 
        
      // We read out our current forward vector by using the forward of emitter.transform
				Vector3 forward = emitter.forward;
			
      // We now compare the vector and return the angle in between
				float angle = Vector3.Angle(direction, forward);
			
			if(distance < 250 && angle < 50) {
				ctdAudio++;
        // Spawn the bullets on the gun's position
				GameObject bala = (GameObject) Instantiate(projetil, thisTransform.position, thisTransform.rotation);
				Bullet scrBullet =  (Bullet) bala.GetComponent("Bullet");
				scrBullet.tag = "Bullet";
				scrBullet.hitParticle = particulaExplosao;
				scrBullet.iAmEnemy = isEnemy;
                 if (audio.enabled) { 
                        audio.volume = 0.4f; 
                        audio.Play();
                 }
			}
		}
	}
}
