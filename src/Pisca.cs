/*
 * Flashes a light every vezes frames. Intensity climbs by 1.5 per frame from 0 until it passes 5,
 * after four frames, then drops back to 0.
 */
using UnityEngine;

public class Pisca : MonoBehaviour {
  public Light luz;
  public int vezes;
  private int ctd;
  private bool lightOn;
  private int ctdLightOn;
  
	// Use this for initialization
	void Start () {
    luz.intensity = 0;
	}
	
	// Update is called once per frame
	void Update () {
  ctd++;
  if(ctd % vezes == 0) {
    lightOn = true;
    ctdLightOn = 0;
  }
  float interpolador = 1.5f;
  
    if (lightOn) {
      luz.intensity += interpolador;
      if (luz.intensity > 5) {
        
        lightOn = false;
        }
    } else {
      luz.intensity = 0;
    }
    

	}
}
