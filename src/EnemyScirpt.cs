/*
 * Drives one enemy plane, which chases the player while alive and spirals down once its life is
 * gone. Start finds the PlayerColider target and picks a random bank direction. It also increments
 * the shared EnemySpawn.qtdeInimigos count. While alive, Update turns toward the player when
 * close, flies forward within range and slowly rocks the mesh. At zero life it falls and smokes,
 * then once counts the kill in KillsCount, calls LifeManager.explode and decrements the spawn
 * count.
 */
using UnityEngine;

public class EnemyScirpt : MonoBehaviour {

  private Transform target;
  private int ctdPerseguicao;
  private int randomVelocity;
  private bool generateRandom;
  private LifeManager lifeManager;
  public GameObject deadParticle;
  private int ctd;
  private bool turnLeft;
  private int ctdTurn;
  public GameObject enemyMesh;
  private bool morri;
	// Use this for initialization
	void Start () {
    target = GameObject.FindGameObjectWithTag("PlayerColider").transform;
    lifeManager = (LifeManager) gameObject.GetComponent("LifeManager");
    generateRandom = true;
    turnLeft = (int)(Random.value * 1000) % 2 == 0;
    if (turnLeft) {
      enemyMesh.transform.eulerAngles = new Vector3(enemyMesh.transform.eulerAngles.x, enemyMesh.transform.eulerAngles.y, enemyMesh.transform.eulerAngles.z + 40);
    } else {
      enemyMesh.transform.eulerAngles = new Vector3(enemyMesh.transform.eulerAngles.x, enemyMesh.transform.eulerAngles.y, enemyMesh.transform.eulerAngles.z - 40);
    }
    EnemySpawn.qtdeInimigos++;
	}

	// Update is called once per frame
	void Update () {
    ctd++;
    // Damaged but alive planes, life 1 to 3, emit a smoke particle every 20 frames.
    if (lifeManager.life <= 3 && lifeManager.life > 0 && ctd % 20 == 0) {
      Instantiate(deadParticle, transform.position, transform.rotation);
    }
    if (lifeManager.life <= 0) {
      float speed = 600;
      transform.eulerAngles = new Vector3(transform.eulerAngles.x + 0.2f, transform.eulerAngles.y - 1, transform.eulerAngles.z + 0.5f);
      transform.Translate(0, 0, (speed/ 20) * Time.deltaTime);
      transform.position = new Vector3(transform.position.x, transform.position.y - 0.2f, transform.position.z);
      if (ctd % 8 == 0) {
        Instantiate(deadParticle, transform.position, transform.rotation);
      }

      // morri keeps the kill counters and explode to a single run. The fall ends below height 5,
      // at life below -30 from further hits, or after 200 frames since Start, since ctd is never
      // reset.
      if ((transform.position.y < 5 || lifeManager.life < -30 || ctd > 200) && !morri) {
        KillsCount.enemiesDestroyed++;
        lifeManager.explode();
        EnemySpawn.qtdeInimigos--;
        morri = true;
      }
    } else {
      if (target == null) return;
      float distanceEnemy = Vector3.Distance(target.position, transform.position);
      float distanceMin = 350;
      float distanceMax = 600;


      // Turning toward the player happens only in the first 400 of each 502-frame ctdPerseguicao
      // cycle. The speed bonus of 0..99 is drawn once, on the first close approach, and kept after
      // that.
      if (distanceEnemy < distanceMin && ctdPerseguicao < 400) {
        // Generate random velocity
        if (generateRandom) {
          generateRandom = false;
          randomVelocity = (int)(Random.value * 10000) % 100;
        }
        float rotationSpeed = 0.01f;
        Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, rotationSpeed);
      }
      // Forward speed is 500 plus the bonus over 20 per second; e.g. bonus 40 gives 27 units per
      // second.
      if (distanceEnemy < distanceMax) {
        
        float speed = 500 + randomVelocity;
        transform.Translate(0, 0, (speed / 20) * Time.deltaTime);
      }

      ctdPerseguicao = ctdPerseguicao > 500 ? 0 : ctdPerseguicao + 1;
      if (turnLeft) {
        enemyMesh.transform.eulerAngles = new Vector3(enemyMesh.transform.eulerAngles.x, enemyMesh.transform.eulerAngles.y, enemyMesh.transform.eulerAngles.z - 0.1f);
      } else {
        enemyMesh.transform.eulerAngles = new Vector3(enemyMesh.transform.eulerAngles.x, enemyMesh.transform.eulerAngles.y, enemyMesh.transform.eulerAngles.z + 0.1f);
      }
      ctdTurn++;

      // The mesh's rocking direction flips every 800 alive frames.
      if (ctdTurn % 800 == 0) {
        turnLeft = !turnLeft;
      }
    }

	}



}
