/*
 * One carousel entry in the mission menu, one instance per mission number. The shared static
 * indiceSelecionado decides which entry is centred at X 0.04; the others slide to 0.04 plus their
 * distance from it. Tapping an entry selects it and shows the play button only when that mission
 * is unlocked.
 */
using UnityEngine;

public class ClickMission : MonoBehaviour {
	
	private RaycastHit hit;
	private Ray ray;
	private float minhaProxX;

	/*
	 * Número da missão
	 */
	public int indiceMissao = 1;

	/*
	 * Objetos que desabilita quando bloqueado
	 */
	public GameObject locked;

	/*
	 * Descrição que habilita quando está selecionado
	 */
	public GameObject descricao;

	/*
	 * Botao play que habilita quando está selecionado e desbloqueado
	 */
	public GameObject playButton;

	/// <summary>
	/// Static, so all entries share it; ClickPlay, Mission1 and MissionStop also read it.
	/// </summary>
	public static int indiceSelecionado = 1;
	
	private float posXInicial = 0.04f;

	private bool isUnlocked;
	// Use this for initialization
	void Start () {
		// Mission 1 is unlocked every time the menu opens.
		PlayerPrefs.SetInt("UNLOCK_1", 1);

		calculatePositions(); 
		// Read once here, so an unlock made later needs a new Start to show.
		isUnlocked =  PlayerPrefs.GetInt("UNLOCK_" + indiceMissao) == 1;
		if(isUnlocked){
			locked.renderer.enabled = false;
		}
		// Stops at the first locked mission. With UNLOCK_1 to 3 set and 4 not, selection is 3,
		// even if 5 is set.
		for(int i=0;i<8;i++){
			if( PlayerPrefs.GetInt("UNLOCK_" + (i+1)) == 1){
				indiceSelecionado = i+1;
			} else{
				break;
			}
		}
	}

	private void calculatePositions(){
		// Example: mission 5 with mission 3 selected gives 5 - 3 + 0.04 = 2.04.
		minhaProxX = indiceMissao == indiceSelecionado ? posXInicial : indiceMissao - indiceSelecionado + posXInicial;

		if(indiceMissao == indiceSelecionado){
			descricao.SetActive(true);
		} else{
			descricao.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		calculatePositions();
		if(transform.position.x != minhaProxX){
			// Moves 0.04 per frame and snaps once within 0.05, so it settles without stepping past
			// the target.
			if(Mathf.Abs(transform.position.x - minhaProxX) < 0.05f){
				transform.position = new Vector3(minhaProxX, transform.position.y, transform.position.z);
			} else if(transform.position.x < minhaProxX){
				transform.Translate(new Vector3(0.04f, 0, 0));
			} else{
				transform.Translate(new Vector3(-0.04f, 0, 0));
			}
		}

		if(TGTouchManager.state == TGTouchManager.STATE_BEGAN){			
			foreach(Camera camera1 in Camera.allCameras) {
				if(camera1.enabled) {
					ray = camera1.ScreenPointToRay(TGTouchManager.pos);
					if(Physics.Raycast (ray, out hit)) {
						if(hit.collider.gameObject == gameObject){
							indiceSelecionado = indiceMissao;
							if(isUnlocked){
								playButton.SetActive(true);
							}else{
								playButton.SetActive(false);
							}
						}
					}
				}
			}
		} else if(TGTouchManager.state == TGTouchManager.STATE_MOVING) {
			
		} else if(TGTouchManager.state == TGTouchManager.STATE_ENDED) {
		}		
	}
	
}
