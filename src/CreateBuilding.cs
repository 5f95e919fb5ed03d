/*
 * Randomises a building's look once and hides it when far from the player. Start picks one of ten
 * day or night materials depending on Mission1.isNight(). It then stretches the object vertically
 * by a random whole height and scales the texture to match. LateUpdate rechecks the player
 * distance every tenth frame and toggles the renderer.
 */
using UnityEngine;

public class CreateBuilding : MonoBehaviour {

  public int maxTall = 5;
  public Material mat0, mat1, mat2, mat3, mat4, mat5, mat6, mat7, mat8, mat9 ;
  public Material mat0Night, mat1Night, mat2Night, mat3Night, mat4Night, mat5Night, mat6Night, mat7Night, mat8Night, mat9Night ;
  private GameObject player;
  private int ctd;

	// Use this for initialization
	void Start () {
    // Random.value scaled to 0..1000 and taken mod 10 gives an index 0..9; e.g. 0.4237 gives 423 %
    // 10 = 3, selecting mat3 or mat3Night.
    int idMaterial = (int) Mathf.Abs(Random.value * 1000) % 10;
    
    Random.seed = (int) Mathf.Abs(Random.value * 1000);

    Debug.Log("IsNight: " + Mission1.isNight());

    if (Mission1.isNight()) {
      renderer.material = idMaterial == 0 ? mat0Night :
                    idMaterial == 1 ? mat1Night :
                    idMaterial == 2 ? mat2Night :
                    idMaterial == 3 ? mat3Night :
                    idMaterial == 4 ? mat4Night :
                    idMaterial == 5 ? mat5Night :
                    idMaterial == 6 ? mat6Night :
                    idMaterial == 7 ? mat7Night :
                    idMaterial == 8 ? mat8Night : mat9Night;
    } else {
      renderer.material = idMaterial == 0 ? mat0 :
                    idMaterial == 1 ? mat1 :
                    idMaterial == 2 ? mat2 :
                    idMaterial == 3 ? mat3 :
                    idMaterial == 4 ? mat4 :
                    idMaterial == 5 ? mat5 :
                    idMaterial == 6 ? mat6 :
                    idMaterial == 7 ? mat7 :
                    idMaterial == 8 ? mat8 : mat9;
    }

    // Height runs from 1 to maxTall; with maxTall 5 and Random.value 0.612, 612 % 5 = 2, so tall
    // is 3, and the texture repeats three times vertically to avoid stretching.
    float tall = 1 + (int) Mathf.Abs(Random.value * 1000) % maxTall;

    gameObject.transform.localScale = new Vector3(1, tall, 1);
    renderer.material.SetTextureScale( "_MainTex", new Vector2(1, tall) );

     player = GameObject.FindGameObjectWithTag("PlayerColider");
	}
	
	// Update is called once per frame
	void LateUpdate () {
    ctd++;

    // Checking only every tenth frame keeps the distance test cheap; the renderer shows within
    // 3001 units of the player.
    if (ctd % 10 == 0 && player != null) {
      float distance = Vector3.Distance(player.transform.position, transform.position);

      if (distance < (3000 + 1)) {
        renderer.enabled = true;
      } else {
        renderer.enabled = false;
      }
    }
    
	}
}
