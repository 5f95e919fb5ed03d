/*
 * Chasing light over nine objects. Every tenth LateUpdate, all nine are painted black and the next
 * one is painted white, wrapping back to the first after the last.
 */
using UnityEngine;
using System.Collections;

public class LuzPiscando : MonoBehaviour {

	public GameObject luz0;
	public GameObject luz1;
	public GameObject luz2;
	public GameObject luz3;
	public GameObject luz4;
	public GameObject luz5;
	public GameObject luz6;
	public GameObject luz7;
	public GameObject luz8;

	private ArrayList lst;

	private int indice = 0;
	private int ctd = 0;
	// Use this for initialization
	void Start () {
		lst = new ArrayList();
		lst.Add(luz0);
		lst.Add(luz1);
		lst.Add(luz2);
		lst.Add(luz3);
		lst.Add(luz4);
		lst.Add(luz5);
		lst.Add(luz6);
		lst.Add(luz7);
		lst.Add(luz8);

		// All start dark, so nothing is lit until frame 10.
		for(int i=0;i<lst.Count;i++){
			GameObject currentObj = (GameObject)lst[i];
			currentObj.renderer.material.color = Color.black;
		}
	}
	
	void LateUpdate () {
		ctd++;
		if(ctd%10 == 0){
			// The index is incremented before use, so luz1 is the first to light and luz0 only
			// lights after a wrap.
			indice++;
			if(indice>=lst.Count){
				indice = 0;
			}
			for(int i=0;i<lst.Count;i++){
				GameObject currentObj = (GameObject)lst[i];
				currentObj.renderer.material.color = Color.black;
			}
			
			GameObject nextObj = (GameObject)lst[indice];
			nextObj.renderer.material.color = Color.white;
		
		}
	}
}
