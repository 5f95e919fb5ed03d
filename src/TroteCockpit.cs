/*
 * In LateUpdate, after Update has moved things, copies alavancaPrincipal's local Y onto alavanca
 * while keeping its own X and Z, so the second lever follows the first.
 */
using UnityEngine;

public class TroteCockpit : MonoBehaviour {

	public Transform alavancaPrincipal;
	public Transform alavanca;
	
	void Start () {
	
	}

	void LateUpdate () {
		alavanca.localPosition = new Vector3(alavanca.localPosition.x, alavancaPrincipal.localPosition.y, alavanca.localPosition.z);
	}
}
