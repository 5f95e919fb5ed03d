using UnityEngine;

public class VerificaVidaAviao : MonoBehaviour {

  private moveairplane scr;
	// Use this for initialization
	void Start () {
    scr = (moveairplane)GameObject.FindGameObjectWithTag("PlayerColider").GetComponent("moveairplane");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


  void OnCollisionEnter(Collision collision) {
    if (collision.gameObject.tag != "END_MISSION") {
      scr.destruirAviao();
   }
  }
}
