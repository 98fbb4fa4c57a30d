using UnityEngine;

/// <summary>
/// Aura del bonus Speed UP: segue il personaggio e si elimina dopo 5 secondi. aumentaVelocity viene
/// chiamato subito dopo Instantiate, prima di Start, quindi non usa nulla di quello che Start prepara.
/// </summary>
public class auraTurboController : MonoBehaviour {

	//durata dell'aura in secondi
	private float durata = 5;
	//il personaggio da seguire
	private GameObject personaggio;

	//Fase di partenza
	void Start () {
		personaggio = GameObject.Find("Main Sphere");
		Invoke("eliminaAura", durata);
	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		//seguo il personaggio
		if(personaggio!=null){
			this.transform.position = personaggio.transform.position;
		}
	}

	//raddoppio la velocita' del personaggio
	public void aumentaVelocity(){
		GameObject oggettoMain = GameObject.Find("Main Sphere");
		if(oggettoMain!=null){
			oggettoMain.rigidbody.velocity = oggettoMain.rigidbody.velocity * 2;
		}
	}

	private void eliminaAura(){
		Destroy(this.gameObject);
	}
}
