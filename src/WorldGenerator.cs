using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Impostazioni della partita, livello e mondo correnti, salvataggio, scritte e cerchi esplosivi.
/// Tutti i membri sono statici, cosi' restano validi da una scena all'altra.
/// </summary>
public class WorldGenerator : MonoBehaviour {

	//livello e mondo correnti: tre livelli per mondo, tre mondi
	public static int LEVEL = 1;
	public static int WORLD = 1;

	//modalita' della camera: mappa, dinamica, dall'alto
	public static int CAMERA_MODE = 1;
	public const int CAMERA_MODE_FIXED = 1;
	public const int CAMERA_MODE_DYNAMIC = 2;
	public const int CAMERA_MODE_TOP = 3;

	//impostazioni dei menu, tutte a 1 all'inizio
	public static int GAME_SPEED = 1;
	public static int GAME_DIFFICULTY = 1;
	public static int CELL_MODE = 1;
	public static int GRAVITY_MODE = 1;
	//con CELL_MODE a questo valore le bolle indurite hanno la fisica
	public const int BUBBLE_MODE_DYNAMIC = 2;

	//lato del campo quadrato in unita' del mondo
	public static float scenaWidth = 20;
	//percentuale del campo da riempire per passare il livello, riportata a 25 ad ogni livello
	public static float percentualeDiRiempimento = 25;

	//contatore per i nomi dei tessuti e lista dei tessuti creati
	public static int idTessuto = 0;
	public static List<GameObject> listaTessuti = new List<GameObject>();

	//carico livello e mondo salvati
	public static void loadGame(){
		LEVEL = PlayerPrefs.GetInt("level");
		WORLD = PlayerPrefs.GetInt("world");
	}

	//salvo livello e mondo correnti, il menu legge "level" per mostrare Continue
	public static void saveGame(){
		PlayerPrefs.SetInt("level", LEVEL);
		PlayerPrefs.SetInt("world", WORLD);
	}

	//creo una scritta che segue il personaggio
	public static void creaPersonaggioGUI(string testo){
		ritornaPersonaggioGUI(testo);
	}

	//creo una scritta che segue il personaggio e ne ritorno l'oggetto
	public static GameObject ritornaPersonaggioGUI(string testo){
		// testo e' statico, quindi tutte le scritte mostrano l'ultimo testo dato
		characterGUI.testo = testo;
		GameObject scritta = new GameObject("scrittaPersonaggio");
		GameObject personaggio = GameObject.Find("Main Sphere");
		if(personaggio!=null){
			scritta.transform.position = personaggio.transform.position;
		}
		scritta.AddComponent<characterGUI>();
		return scritta;
	}

	//creo un cerchio che si allarga ed esplode, come quelli dei bonus
	public static void creaCerchioEsploso(Vector3 posizione, Quaternion rotazione, float grandezzaMassima, Color colore){
		GameObject inst = (GameObject) Instantiate(Resources.Load("prefabs/cerchioEsplosivo"),posizione,rotazione);
		inst.GetComponent<auraEsplosivaController>().grandezza = grandezzaMassima;
		inst.GetComponent<auraEsplosivaController>().colore = colore;
	}
}
