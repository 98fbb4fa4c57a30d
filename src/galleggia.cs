using UnityEngine;

/// <summary>
/// Makes an object float by adding a small sine offset each frame on the chosen axes.
/// </summary>
public class galleggia : MonoBehaviour {

	//Velocità del movimento da 0 a 60
	public float velocity;
	//Maggiore di 0 serve a dare il movimento traslazione desiderato da 1 a 5
	public float traslazioneAggiunta;
	//Variabili booleane per scegliere su quale asse fare il galleggiamento
	public bool cambiaX, cambiaY, cambiaZ;

	//Variabili che si modificano
	float modificaPosizioneX, modificaPosizioneY, modificaPosizioneZ;
	//variabili di sfasamento per non far galleggiare gli oggetti tutti insieme
	float sfasamentoX,sfasamentoY,sfasamentoZ;

	//Fase di partenza
	void Start () {
		//Inizializzo le variabili a zero
		modificaPosizioneX = 0;
		// Disabled axes keep a zero offset, so Galleggia leaves them unchanged.
		modificaPosizioneY = 0;
		modificaPosizioneZ = 0;
		
		// A random phase of ±2 rad keeps objects from moving in step.
		sfasamentoX = Random.Range(-2f,2f);
		sfasamentoY = Random.Range(-2f,2f);
		sfasamentoZ = Random.Range(-2f,2f);
	}
	
	// FUnzione che viene chiamata ad ogni ciclo.
	void Update () {
		//Se sono abilitate le variabili modifico il galleggiamento
	if(cambiaX){
			//Aggiorno la modifica del punto in base a seno per la velocita, il tempo, il deltaTime e la traslazione
			modificaPosizioneX = Mathf.Sin(Time.time*velocity+sfasamentoX)*Time.deltaTime*traslazioneAggiunta;
		}
		if(cambiaY){
			//Aggiorno la modifica del punto in base a seno per la velocita, il tempo, il deltaTime e la traslazione
			modificaPosizioneY = Mathf.Sin(Time.time*velocity+sfasamentoY)*Time.deltaTime*traslazioneAggiunta;
		}
		if(cambiaZ){
			//Aggiorno la modifica del punto in base a seno per la velocita, il tempo, il deltaTime e la traslazione
			modificaPosizioneZ = Mathf.Cos(Time.time*velocity+sfasamentoZ)*Time.deltaTime*traslazioneAggiunta;
		}
		Galleggia();
	}

	//Funzione privata di appoggio per far galleggiare l'oggetto
	private void Galleggia(){
		float x,y,z;
		x = this.transform.position.x;
		y = this.transform.position.y;
		z = this.transform.position.z;
		//Imposto la nuova posizione dell'oggetto che si modifica in base di x,y,z che si modificano, e i valori di pos
		this.transform.position = new Vector3(x+modificaPosizioneX,y+modificaPosizioneY,z+modificaPosizioneZ);
	}
}
