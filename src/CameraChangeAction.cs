/*
 * Switches between an external plane camera and a cockpit camera when this object is touched.
 * Update raycasts the touch position from each enabled camera. When the hit is this object, it
 * calls changeCamera, using cameraCount as a ten-frame cooldown. changeCamera swaps the enabled
 * and current camera, hides the airplane in cockpit view and shows the cockpit layer. It labels
 * the view that the next touch will select.
 */
using UnityEngine;

public class CameraChangeAction : MonoBehaviour {
  public TextMesh tipeOfCam;
  public GameObject airplane;
  public Camera cameraPlane, cameraCockpit;
  public bool isMain;
  SmoothFollow sf;
  RaycastHit hit;
  Ray ray;

  public GameObject cockpitLayer;

  private int cameraCount;
	// Use this for initialization
	void Start () {
    sf = (SmoothFollow) cameraPlane.GetComponent("SmoothFollow");
    // The main instance disables the plane camera first, so the initial changeCamera takes the
    // else branch and enables the plane camera rather than the cockpit.
    if (isMain) {
      cameraPlane.enabled = false;
      changeCamera(); 
    }
	}
	
	// Update is called once per frame
	void Update () {
    cameraCount--;
    if(TGTouchManager.state == TGTouchManager.STATE_BEGAN) {
        foreach (Camera cam in Camera.allCameras) {
          if (cam.enabled) {
            ray = cam.ScreenPointToRay (TGTouchManager.pos);
            if (Physics.Raycast(ray, out hit)){
              if (hit.collider.gameObject == gameObject && cameraCount < 0) {
                cameraCount = 10;
                changeCamera();
              }
            }
          }
        }
    }
	}

  void changeCamera() {
    if (cameraPlane.enabled) {
      cameraPlane.enabled = false;
      cameraCockpit.enabled = true;
      airplane.SetActive(false);
      Camera.SetupCurrent(cameraCockpit);
      cockpitLayer.SetActive(true);
      tipeOfCam.text = "Plane";
    } else {
      cameraPlane.enabled = true;
      cameraCockpit.enabled = false;
      airplane.SetActive(true);
      cockpitLayer.SetActive(false);
      tipeOfCam.text = "Cockpit";
      Camera.SetupCurrent(cameraPlane);
    }
  }
  
  
}
