using UnityEngine;

public class AsaOnFire : MonoBehaviour {

  public TurbinaOnFire turbina;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
	
	}

  void OnCollisionEnter(Collision collision) {
    if (collision.gameObject.tag != "END_MISSION") {
      turbina.pegarFogo();
   }
  }
}
