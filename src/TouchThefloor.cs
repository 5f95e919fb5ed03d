/*
 * For collisions with anything not tagged END_MISSION, plays the audio and spawns explosionPrefab
 * at the first contact point, oriented to the surface normal. This applies only after more than
 * 100 frames have passed.
 */
using UnityEngine;

public class TouchThefloor : MonoBehaviour {

    public Transform explosionPrefab;
    private int ctd;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    ctd++;
	}


    void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.tag != "END_MISSION" && ctd > 100) {
            audio.Play();
            ContactPoint contact = collision.contacts[0];
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 position = contact.point;
            Instantiate(explosionPrefab, position, rotation);
        }
    }
}
