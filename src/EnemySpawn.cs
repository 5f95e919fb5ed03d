/*
 * Keeps a fixed XZ offset from heroi at height 100. Every timeToSpawn frames it creates an enemy,
 * while qtdeInimigos counts fewer than 14. EnemyScirpt increments and decrements that shared
 * count.
 */
using UnityEngine;

public class EnemySpawn : MonoBehaviour {

	// Use this for initialization
  public int timeToSpawn = 1000;
  public GameObject enemy;
  public GameObject heroi;
  int ctd;
  private float distanceX;
  private float distanceZ;

  public static int qtdeInimigos;
	void Start () {
    distanceX = transform.position.x - heroi.transform.position.x;
    distanceZ = transform.position.z - heroi.transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
    ctd++;
    if (heroi == null || enemy == null) return;
    if (ctd % timeToSpawn == 0 && qtdeInimigos < 14) {
      Instantiate(enemy, transform.position, heroi.transform.rotation);
    }
    transform.position = new Vector3(heroi.transform.position.x + distanceX, 100, heroi.transform.position.z + distanceZ);
	}
}
