using UnityEngine;

/// <summary>
/// Power pickup: adds time, lowers percentualeDiRiempimento and spawns pallaBenefica at its own
/// position.
/// </summary>
public class bonusDisinfettaController : MonoBehaviour {

	//tempo aggiunto in caso di presa del bonus
	private float differenzaTempo;
	//oggetti di gioco da caricare
	private GameObject cerchioEsplosivo, pallaDisinfettante;

	// Use this for initialization
	void Start () {
		cerchioEsplosivo = (GameObject) Resources.Load("prefabs/cerchioEsplosivo");
		pallaDisinfettante = (GameObject) Resources.Load("prefabs/pallaBenefica");
		differenzaTempo = 5;
	}
	
	// Update is called once per frame
	void Update () {
		Ondeggia();
	}

	//Il personaggio fa una collisione con il bonus
	void OnCollisionEnter(Collision collision){
		foreach (ContactPoint contact in collision.contacts) {
			//viene preso il cerchio blu interno del personaggio e il bonus viene eliminato e il tempo di gioco modificato
			if(contact.otherCollider.name.ToLower().Contains("main sphere")){
				
				gameLogicController.startTime = gameLogicController.startTime + differenzaTempo;
				//Rimpicciolisco un pò l'area da mappare con pallini magnetici
				WorldGenerator.creaPersonaggioGUI("Power UP");
				// Lowered by 5 with a floor of 6: for example 20 becomes 15, and 10 becomes 5,
				// which is raised to 6.
				WorldGenerator.percentualeDiRiempimento = WorldGenerator.percentualeDiRiempimento - 5f;
				if(WorldGenerator.percentualeDiRiempimento<6f){
					WorldGenerator.percentualeDiRiempimento=6f;
				}
				// Rings of size 40 in gold, against 20 in teal for the other pickups, set this one
				// apart.
				creaCerchioEsploso(Quaternion.identity,40, new Color(0.9f,0.7f,0.1f));
				creaCerchioEsploso(Quaternion.Euler(Vector3.left*90), 40, new Color(0.9f,0.7f,0.1f));
				// The ball is created before Destroy, while this transform's position is still
				// valid.
				creaPallaDisinfettante();
				suona();
				Destroy(this.gameObject);
				break;
			}
			
		}
		
	}
	
	
	private void Ondeggia(){
		float x,y,z;
		x = this.transform.localScale.x;
		y = this.transform.localScale.y;
		z = this.transform.localScale.z;
		this.transform.localScale = new Vector3 (x,y - Mathf.Sin(Time.time*10)*Time.deltaTime*4,z);
	}
	//Crea un grande cerchio che esplode
	private void creaCerchioEsploso(Quaternion rotazione, float grandezzaMassima, Color colore){
		GameObject inst = (GameObject) Instantiate(cerchioEsplosivo,this.transform.position,rotazione);
		inst.GetComponent<auraEsplosivaController>().grandezza = grandezzaMassima;
		inst.GetComponent<auraEsplosivaController>().colore = colore;
	}
	//Crea il bonus effettivo
	private void creaPallaDisinfettante(){
		GameObject inst = (GameObject) Instantiate(pallaDisinfettante,this.transform.position,Quaternion.identity);
	}

	private void suona(){
		GameObject oggettoSuoni;
		oggettoSuoni = GameObject.Find("soundController");
		if(oggettoSuoni!=null)
			oggettoSuoni.GetComponent<soundController>().suona_esplosioneBonus();
	}
}
