using UnityEngine;

public class GirarHelice : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
  private float desacelera = 0;
	
	// Update is called once per frame
	void Update () {
    float aceleracao = 1;
    aceleracao += moveairplane.speed / 20;
    if (moveairplane.speed == 0) {
      desacelera += 0.005f;
      aceleracao -= desacelera;
    } else {
      desacelera = 0;
    }

    aceleracao = aceleracao < 0 ? 0 : aceleracao;

    transform.Rotate(new Vector3(0, 0, aceleracao));
	}
}
