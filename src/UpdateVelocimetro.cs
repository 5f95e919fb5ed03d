/*
 * Each frame writes speed and altitude to the cockpit text, shown as 0 when negative, and scales
 * engine volume with speed.
 */
using UnityEngine;

public class UpdateVelocimetro : MonoBehaviour {

	public TextMesh texto;
	public TextMesh altimetro;
	public AudioSource som;
	
	void Start () {
		texto.renderer.material.color = Color.red;
		altimetro.renderer.material.color = Color.red;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: speed 700 shows "280.00 km/h".
		string velocimetroStr = string.Format("{0:F2} km/h", moveairplane.speed < 0 ? 0 :moveairplane.speed * 0.4);
		texto.text = velocimetroStr;

		string altimetroStr = string.Format("{0:F0} m", moveairplane.positiony * 10 < 0 ? 0 : moveairplane.positiony * 10);
		altimetro.text = altimetroStr;

		// At speed 700 this gives 1.075, and AudioSource volume is clamped to 1.
		som.volume = 0.2f + moveairplane.speed/800;
	}
}
