using UnityEngine;

/// <summary>
/// Pickup that adds differenzaTempo seconds to gameLogicController.startTime when the player's main
/// sphere touches it, then bursts into two rings and removes itself.
/// </summary>
public class bonusController : MonoBehaviour {

	//tempo aggiunto in caso di presa del bonus
	private float differenzaTempo;
	private GameObject cerchioEsplosivo;

	// Use this for initialization
	void Start () {
		cerchioEsplosivo = (GameObject) Resources.Load("prefabs/cerchioEsplosivo");
		differenzaTempo = 5;
	}
	
	// Update is called once per frame
	void Update () {
		Ondeggia();
	}

	//Il personaggio fa una collisione con il bonus
	void OnCollisionEnter(Collision collision){
		// Only a contact whose other collider's name contains "main sphere", in any letter case,
		// takes the bonus.
		foreach (ContactPoint contact in collision.contacts) {
			//viene preso il cerchio blu interno del personaggio e il bonus viene eliminato e il tempo di gioco modificato
			if(contact.otherCollider.name.ToLower().Contains("main sphere")){
				gameLogicController.startTime = gameLogicController.startTime + differenzaTempo;
				WorldGenerator.creaPersonaggioGUI("Time UP");
				creaCerchioEsploso(Quaternion.identity,20, new Color(0.15f,0.4f,0.4f));
				// The second ring is turned 90 degrees about the x axis, so the two rings stand at
				// right angles.
				creaCerchioEsploso(Quaternion.Euler(Vector3.left*90), 20, new Color(0.15f,0.4f,0.4f));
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
		// The per-frame change sin(10t)*dt*4 adds up to a swing of about 0.8 in y scale, one cycle
		// every 0.63 s.
		this.transform.localScale = new Vector3 (x,y - Mathf.Sin(Time.time*10)*Time.deltaTime*4,z);
	}

	private void creaCerchioEsploso(Quaternion rotazione, float grandezzaMassima, Color colore){
		GameObject inst = (GameObject) Instantiate(cerchioEsplosivo,this.transform.position,rotazione);
		inst.GetComponent<auraEsplosivaController>().grandezza = grandezzaMassima;
		inst.GetComponent<auraEsplosivaController>().colore = colore;
	}

	private void suona(){
		GameObject oggettoSuoni;
		oggettoSuoni = GameObject.Find("soundController");
		// Without a soundController in the scene the pickup stays silent.
		if(oggettoSuoni!=null)
			oggettoSuoni.GetComponent<soundController>().suona_esplosioneBonus();
	}

}
