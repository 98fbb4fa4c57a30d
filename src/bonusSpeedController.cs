using UnityEngine;

/// <summary>
/// Speed pickup: replaces any existing turbo aura with a new one and calls aumentaVelocity on it.
/// </summary>
public class bonusSpeedController : MonoBehaviour {

	//tempo aggiunto in caso di presa del bonus
	private float differenzaTempo;
	//effetti grafici vari
	private GameObject cerchioEsplosivo, auraSpeed;

	// Use this for initialization
	void Start () {
		cerchioEsplosivo = (GameObject) Resources.Load("prefabs/cerchioEsplosivo");
		auraSpeed = (GameObject) Resources.Load("prefabs/AuraTurbo");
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
				GameObject oggetto;
				// Instantiate names copies "AuraTurbo(Clone)". Find returns only the first match,
				// so one older aura is removed for each pickup.
				oggetto = GameObject.Find("AuraTurbo(Clone)");
				if(oggetto!=null){
					Destroy(oggetto);
				}
				WorldGenerator.creaPersonaggioGUI("Speed UP");
				GameObject inst = (GameObject) Instantiate(auraSpeed,this.transform.position,Quaternion.identity);
				// This is called right after Instantiate, before the new aura's own Start has run.
				inst.GetComponent<auraTurboController>().aumentaVelocity();
				creaCerchioEsploso(Quaternion.identity,20, new Color(0.15f,0.4f,0.4f));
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
		if(oggettoSuoni!=null)
			oggettoSuoni.GetComponent<soundController>().suona_esplosioneBonus();
	}
}
