/*
 * Each frame, places one marker per object tagged EnemyColider on a minimap, using the enemy's X/Z
 * offset from the hero scaled down by 1000. Markers farther than a radius of 5 map units are
 * pulled in to that radius along the same bearing. Markers come from a pool of fifteen GameObjects
 * that Start builds in field order, and pool entries not used this frame are hidden after the
 * loop. The first enemy's distance label goes to airport1, and every later enemy writes to
 * airport2. Start must run before Update, since it builds the pool and the label rotation.
 */
using UnityEngine;
using System.Collections;

public class CalculateMiniMapa : MonoBehaviour {

	/*
	 * Referências para os transform do inimigo e do heroi (user) que ficam no centro do
	 * mini mapa
	 */
	public Transform heroi;
	public Transform heroiMinimap;


	public GameObject inimigo0;
	public GameObject inimigo1;	
	public GameObject inimigo2;	
	public GameObject inimigo3;	
	public GameObject inimigo4;	
	public GameObject inimigo5;	
	public GameObject inimigo6;	
	public GameObject inimigo7;	
	public GameObject inimigo8;	
	public GameObject inimigo9;	
	public GameObject inimigo10;	
	public GameObject inimigo11;	
	public GameObject inimigo12;	
	public GameObject inimigo13;	
	public GameObject inimigo14;	
	
	/// <summary>
	/// Marker pool indexed by loop position: enemy number cont uses entry cont.
	/// </summary>
	public ArrayList miniInimigos;
	
	public ArrayList inimigos;

	public TextMesh airport1;
	public TextMesh airport2;
	private Vector3 eulerAirport;
	
	void Start () {
		inimigos = new ArrayList();
		miniInimigos = new ArrayList();
		
		miniInimigos.Add(inimigo0);
		miniInimigos.Add(inimigo1);
		miniInimigos.Add(inimigo2);
		miniInimigos.Add(inimigo3);
		miniInimigos.Add(inimigo4);
		miniInimigos.Add(inimigo5);
		miniInimigos.Add(inimigo6);
		miniInimigos.Add(inimigo7);
		miniInimigos.Add(inimigo8);
		miniInimigos.Add(inimigo9);
		miniInimigos.Add(inimigo10);
		miniInimigos.Add(inimigo11);
		miniInimigos.Add(inimigo12);
		miniInimigos.Add(inimigo13);
		miniInimigos.Add(inimigo14);

		// Both labels take airport1's starting rotation, turned 180 degrees on X and Y.
		eulerAirport = new Vector3(airport1.transform.eulerAngles.x + 180f, airport1.transform.eulerAngles.y + 180f, 0);
	}
	
	// Update is called once per frame
	void Update () {

		//bug: nulo no go back
		if (heroi == null) {
			return;
		}



		// Copies the hero's yaw (Y) onto this map's Z axis so the map turns with the hero's
		// heading.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,heroi.transform.eulerAngles.y);

		//Inimigos
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("EnemyColider");

		int cont = 0;

		// Radius of the map edge in map units, which is 5000 world units after the divide by 1000.
		float max = 5;

		foreach(GameObject enemy in enemies){
			float calcPosX = enemy.transform.position.x - heroi.transform.position.x;
			float calcPosZ = enemy.transform.position.z - heroi.transform.position.z;

			// Example: an enemy 3000 east and 4000 north gives (3, 4), distance 5, which is not
			// greater than max, so the marker stays at (3, 4).
			calcPosX/= 1000;
			calcPosZ/= 1000;
			
			GameObject miniInimigo = (GameObject) miniInimigos[cont];
			
			float angle = 0;
			float distanceFromHero = Vector2.Distance(new Vector2(0,0), new Vector2(calcPosX, calcPosZ)); 
			// Example: an offset of (6, -8) has distance 10; Vector2.Angle gives 53.13 degrees,
			// the sign becomes -1, and the marker lands at (3, -4).
			if( distanceFromHero > max ){
				angle = Vector2.Angle(new Vector2(1,0), new Vector2(calcPosX, calcPosZ));
					
				angle *= Mathf.Deg2Rad;				
				// Vector2.Angle is unsigned (0 to 180), so the side below the X axis is restored
				// from the sign of Z.
				int sinal = 1 ;

				if(calcPosZ<0){
					sinal = -1;
				}

				calcPosX = max * Mathf.Cos(angle);
				calcPosZ = sinal*(max * Mathf.Sin(angle));
				
			}
			
			// Capped at max after the radius check, so the distance and bearing above come from the
			// true offset.
			calcPosX = calcPosX > max ? max : calcPosX;
			calcPosZ = calcPosZ > max ? max : calcPosZ;
			

			Vector3 lastPosition = new Vector3(calcPosX,0.2f,calcPosZ);
			
			
			miniInimigo.SetActive(true);
			miniInimigo.transform.localPosition = lastPosition;
			
			// Uses the unclamped distance, so a pulled-in marker still shows its true range, e.g.
			// 10 becomes "10000 m". Anything under 50 m shows as "0 m".
			string distanceStr = string.Format("{0:F0} m", (distanceFromHero*1000) < 50 ? 0 :distanceFromHero*1000);
			
			// When there are several enemies, airport2 ends up showing the last enemy found.
			if(cont == 0){
				airport1.transform.localPosition = lastPosition;
				airport1.transform.eulerAngles = eulerAirport;
				airport1.text = distanceStr;
			}else{
				airport2.transform.localPosition = lastPosition;
				airport2.transform.eulerAngles = eulerAirport;
				airport2.text = distanceStr;
			}
			
			cont++;
		}
		
		// Hides the pool entries left over after this frame's enemies.
		for(int i=cont;i<miniInimigos.Count;i++){
			GameObject miniInimigo = (GameObject) miniInimigos[i];
			miniInimigo.SetActive(false);
		}
	}
}
