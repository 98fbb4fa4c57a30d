using UnityEngine;

/// <summary>
/// Floating text that follows the player. testo is static, so every instance shows the same string.
/// </summary>
public class characterGUI : MonoBehaviour {

	//mi servono per il riposizionamento dinamico del font in base alla dimensione dello schermo
	//lo ho fatto perchè su device con schermo ad alta risoluzione la scritta veniva troppo piccola
	int font_size;
	float rapportoDiRisoluzione;
	
	public static string testo;
	public Font carattere;
	private GUIStyle stile = new GUIStyle();
	//le risoluzioni di riferimento dei vari device per i quali ho creato il gioco
	private int riferimentoResX=800, riferimentoResY=480;
	//oggetti di gioco utili
	private Camera camera;
	private GameObject personaggio;
	//durata colore ed effetto fading
	private float durataColore;
	//tempo di passaggio da un colore all'altro
	private float tempo_colore ;
	//estremi di traslazione della scritta
	private Vector2 posTesto;
	private float traslazioneX;
	private float traslazioneY;
	
	//Fase di partenza
	void Start () {
		//inizializzo la dimensione 
		rapportoDiRisoluzione = Screen.width / (float) riferimentoResX;
		// Scaled from an 800 px reference width: a screen 1600 px wide gives a font size of 70.
		font_size = (int)(35* rapportoDiRisoluzione);
		
		//imposto le caratteristiche iniziali
		stile.font = carattere;
		stile.normal.textColor = Color.yellow;
		stile.fontSize = font_size;
		
		//carico la camera
		camera = GameObject.Find("Main Camera").camera;
		//Prendo il personaggio in modo che questa scritta si attacchi ad esso
		personaggio = GameObject.Find("Main Sphere");
		tempo_colore = 0;
		durataColore = 0.5f;
		posTesto = new Vector2();
		traslazioneX = 0;
		traslazioneY = 0;
	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		//SE il personaggio non è nullo allora mi sposto con la visuale del personaggio
		if(personaggio!=null){
			this.transform.position = personaggio.transform.position;
		}
		//Modifico il colore in maniera che diventi fintantochè la scritta non diventi visibile
		stile.normal.textColor = Color.Lerp(Color.black, Color.yellow,tempo_colore);
		//tempo_colore lo incremento manualmente
		if(tempo_colore<1)
			tempo_colore = tempo_colore + ((Time.deltaTime/durataColore));
		//quando diventa maggiore di 1 lo resetto a 0, così posso riscrivere tranquillamente senza problemi
		if(tempo_colore>1){
			tempo_colore=0;
		}
		//Se il tempo della scritta è quasi finito la elimino
		if(gameLogicController.guiTime<0.5f){
			// The lifetime follows gameLogicController.guiTime. The label is removed once it drops
			// under 0.5.
			Destroy(this.gameObject);
		}
		//traslo verso l'alto
		traslazioneY = traslazioneY - 60*Time.deltaTime;
		
	}
	//GUI è chiamato automaticamente ad ogni ciclo
	void OnGUI(){
		//Trasformo il punto della scritta rispetto alla camera(così non me la sdoppia)
		if(camera!=null){
			// Recomputed from the world position on each call, so the offsets below are added to a
			// fresh point.
			posTesto = camera.WorldToScreenPoint(this.transform.position);
		}
		//Modifico la sua posizione
		posTesto.x = posTesto.x + traslazioneX;
		posTesto.y = posTesto.y + traslazioneY;
		//Stampo la scritta
		GUI.Label(new Rect(posTesto.x,posTesto.y,200,100),testo,stile);
	}

}
