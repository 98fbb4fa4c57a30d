using UnityEngine;
using System.Collections;

/// <summary>
/// Closing menu. One panel flag is meant to be true at a time. OnGUI checks them in the order home,
/// play, settings, help, about, exit.
/// </summary>
public class finalGUI : MonoBehaviour {

	//mi servono per il riposizionamento dinamico del font in base alla dimensione dello schermo
	//lo ho fatto perchè su device con schermo ad alta risoluzione la scritta veniva troppo piccola
	int font_size;
	float rapportoDiRisoluzione;

	public Font carattere;
	//le risoluzioni di riferimento dei vari device per i quali ho creato il gioco
	private int riferimentoResX = 800 , riferimentoResY = 480;

	//varie selezioni di pannello(le varie pagine del sito)
	public bool homePage,play,help,about,Exit,settings;
	//variabile per il proseguimento della partita
	private bool continuaLaPartita;


	//variabile sroller delle pagine
	private Vector2 scrollposition;
	// Stile della gui
	private GUIStyle stile = new GUIStyle();

	
	// Use this for initialization
	void Start () {
		//inizializzo le variabili
		homePage = false;
		play = false;
		help = false;
		// Start overrides the public flags set in the Inspector. The screen opens on the
		// congratulations page, whose only button leads to Exit.
		about = true;
		Exit = false;
		settings = false;
		continuaLaPartita = false;
		//Stabilisco il tempo di gioco normale
		Time.timeScale = 1;
		//inizializzo la dimensione 
		rapportoDiRisoluzione = Screen.width / (float) riferimentoResX;
		//calcolo la dimesione della scritta con questo rapporto
		font_size = (int)(40* rapportoDiRisoluzione);
		
		//imposto lo stile della gui
		stile.font = carattere;
		stile.normal.textColor = Color.yellow;
		stile.fontSize = font_size;
		RectOffset r = new RectOffset();
		r.top = 5;
		r.bottom = 5;
		// Leaves 5 px above and below each control drawn with this style.
		stile.margin = r;

	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		//se sono nella homePage modifico la dimensione della scritta
		if(homePage){
			// This runs every frame, so the text size follows whichever panel is showing.
			font_size = (int)(30* rapportoDiRisoluzione);
			stile.fontSize = font_size;
		}else{
			font_size = (int)(20* rapportoDiRisoluzione);
			stile.fontSize = font_size;
		}
	}

	//finalGUI è chiamato automaticamente ad ogni ciclo
	void OnGUI(){
		//Se nella pagina della home page
		if(homePage){
			//Imposto la variabile della posizione della pagina
			scrollposition = new Vector2(0,0);
			//Disegno l'area
			GUILayout.BeginArea(new Rect(10,10,Screen.width/2,Screen.height));
			//Disegno la verticale
			GUILayout.BeginVertical();
			//Scelgo di disegnare i bottoni che daranno la selezione
			if(GUILayout.Button("Play",stile)) {
				//Imposto la variabile di sselezione relativa a quel bottone su true
				homePage = false;
				play = true;
				help = false;
				about = false;
				Exit = false;
				settings = false;
			}
			//Simile a play
			if(GUILayout.Button("Continue",stile)) {
				homePage = false;
				play = true;
				help = false;
				about = false;
				Exit = false;
				settings = false;
				continuaLaPartita = true;
			}
			if(GUILayout.Button("Settings",stile)) {
				homePage = false;
				play = false;
				help = false;
				about = false;
				Exit = false;
				settings = true;
			}
			if(GUILayout.Button("Help",stile)) {
				homePage = false;
				play = false;
				help = true;
				about = false;
				Exit = false;
				settings = false;
			}
			if(GUILayout.Button("About",stile)) {
				homePage = false;
				play = false;
				help = false;
				about = true;
				Exit = false;
				settings = false;
			}
			if(GUILayout.Button("Exit",stile)){
				homePage = false;
				play = false;
				help = false;
				about = false;
				Exit = true;
				settings = false;
			}
			//Chiudo la verticale
			GUILayout.EndVertical();
			//chiudo l'area
			GUILayout.EndArea();
		}
		//Se ho cliccato su play allora carico casomai il gioco salvato(continua la partita) e carico il nuovo livello
		if(play){
			//disegno e scrivo loading
			GUILayout.BeginArea(new Rect(10,10,Screen.width,Screen.height));
			GUILayout.BeginVertical();
			// Drawn before the load calls, so "Loading..." shows until the scene switches.
			GUILayout.Label("Loading...",stile);
			GUILayout.EndVertical();
			GUILayout.EndArea();
			//Se ho cliccato continua carico la partita
			if(continuaLaPartita){
				// OnGUI runs more than once per frame, so while play stays true these calls can
				// repeat until the new scene takes over.
				WorldGenerator.loadGame();
			}
			//Carico in background il livello
			Application.LoadLevel("game");
		}
		//Schermata delle impostazioni
		if(settings){
			//Scrivo a sinistra le varie impostazioni disponibili
			GUILayout.BeginArea(new Rect(10,10,Screen.width/2,Screen.height - 10));
			GUILayout.BeginVertical();
			GUILayout.Label("Settings:",stile);
			if(GUILayout.Button("Camera mode:",stile)) {
				// Each setting cycles 1 and 2. The labels on the right are indexed by value minus
				// 1, so values must stay in 1..2.
				WorldGenerator.CAMERA_MODE = WorldGenerator.CAMERA_MODE+1;
				//Lo resetto se supero i limiti consentiti
				if(WorldGenerator.CAMERA_MODE>WorldGenerator.CAMERA_MODE_DYNAMIC){
					WorldGenerator.CAMERA_MODE=WorldGenerator.CAMERA_MODE_FIXED;
				}
			}
			if(GUILayout.Button("Game speed:",stile)) {
				WorldGenerator.GAME_SPEED = WorldGenerator.GAME_SPEED+1;
				//Lo resetto se supero i limiti consentiti
				if(WorldGenerator.GAME_SPEED>2){
					WorldGenerator.GAME_SPEED=1;
				}
			}
			if(GUILayout.Button("Difficulty:",stile)) {
				WorldGenerator.GAME_DIFFICULTY = WorldGenerator.GAME_DIFFICULTY+1;
				//Lo resetto se supero i limiti consentiti
				if(WorldGenerator.GAME_DIFFICULTY>2){
					WorldGenerator.GAME_DIFFICULTY=1;
				}
			}
			if(GUILayout.Button("Gravity:",stile)) {
				WorldGenerator.GRAVITY_MODE = WorldGenerator.GRAVITY_MODE+1;
				//Lo resetto se supero i limiti consentiti
				if(WorldGenerator.GRAVITY_MODE>2){
					WorldGenerator.GRAVITY_MODE=1;
				}
			}
			//pulsante indietro
			if(GUILayout.Button("< Back",stile)) {
				//Imposto la variabile di sselezione relativa a quel bottone su true
				homePage = true;
				settings = false;	
			}
			GUILayout.EndVertical();
			GUILayout.EndArea();
			//Scrivo a destra i valori che hanno le impostazioni attuali
			stile.normal.textColor = Color.cyan;
			GUILayout.BeginArea(new Rect(Screen.width/2,10,Screen.width/2,Screen.height - 10));
			//Scelte string in GUI
			ArrayList cameraMode = new ArrayList();
			ArrayList gameSpeed = new ArrayList();
			ArrayList gameDifficulty = new ArrayList();
			ArrayList gameGravity = new ArrayList();
			cameraMode.Add("Fixed"); cameraMode.Add("Dynamic");
			gameDifficulty.Add("Normal"); gameDifficulty.Add("High");
			gameSpeed.Add("Normal"); gameSpeed.Add("Slow");
			gameGravity.Add("High"); gameGravity.Add("Normal");
			GUILayout.BeginVertical();
			// A blank row lines the values up with the buttons, skipping the "Settings:" heading.
			GUILayout.Label(" ",stile);
			GUILayout.Label((string)cameraMode[WorldGenerator.CAMERA_MODE - 1],stile);
			GUILayout.Label((string)gameSpeed[WorldGenerator.GAME_SPEED - 1],stile);
			GUILayout.Label((string)gameDifficulty[WorldGenerator.GAME_DIFFICULTY - 1],stile);
			GUILayout.Label((string)gameGravity[WorldGenerator.GRAVITY_MODE - 1],stile);
			GUILayout.EndVertical();
			GUILayout.EndArea();
			stile.normal.textColor = Color.yellow;
		}
		//Se era selezionato Help
		if(help){
			stile.normal.textColor = Color.cyan;
			GUILayout.BeginArea(new Rect(10,10,Screen.width - 10,Screen.height - 10));
			//Di seguito dipingo la pagina che mi serve per scrollare, questo elemento mi serve perchè la pagina ha contenuto
			//dinamico ed è molto lunga, la pagina si scorrerà verso il basso 
			scrollposition = GUILayout.BeginScrollView(scrollposition, GUILayout.Width((Screen.width-20)), GUILayout.Height((Screen.height-font_size-20)));
			//Scritte di aiuto
			GUILayout.Label("Help:",stile);
			stile.normal.textColor = Color.yellow;
			GUILayout.Label("Touch screen: place the magnet.",stile);
			GUILayout.Label("Red button: activate the turbo or reload current/next level.",stile);
			GUILayout.Label("Key 'Escape': Exit Game.\n\n",stile);
			//Stringa con descrizione
			string testo = "Full darkness is an action game based on physics.\n\nThe aim of the game is to guide the little spaceship \nto take bonuses scattered on each level.\n\nTo move the spacecraft is necessary to insert the magnets " +
				"\nthat have an attractive force that lasts 1 second.\n\nThere is a limited number of magnets that can be placed for each level.\n\n" +
				"Each level has a time limit and a number of bonuses that must be met.\n\nFor more info please visit the site:\nhttp://fulldarkness.example/\n\nThree game modes:\nNORMAL - The obstacles are positioned in a regular manner.\nCHAOS - The obstacles are randomly placed.\nFREE - The number of obstacles increases according to the level.\n";
			//Stampa la stringa
			GUILayout.Label(testo,stile);
			GUILayout.EndScrollView();

			//Pagina di scrolling
			// Same bounds as the scroll view. Touch y counts from the bottom of the screen, hence
			// the Screen.height - y flip below.
			Rect schermo = new Rect(10,10,Screen.width-20,(Screen.height-font_size-20));
			//gestione dei movimenti(in base ad un evento di touch sul dispositivo)
			foreach(Touch contact in Input.touches){
				//Se il punto è dentro ai margini della pagina e sto trascinando dito sullo schermo
				if(schermo.Contains(new Vector2(contact.position.x,Screen.height - contact.position.y)) && contact.phase == TouchPhase.Moved){
					//Muovo le coordinate su cui dovrà scrollare sulle x seguendo la direzione
					scrollposition.x = scrollposition.x - contact.deltaPosition.x/3;
					//Muovo le coodinate sulle y 
					scrollposition.y = scrollposition.y + contact.deltaPosition.y/3;
				}
			}
			stile.normal.textColor = Color.cyan;
			// Returns to the home page and hides help.
			if(GUILayout.Button("< Back to menu",stile)) {
				//Imposto la variabile di sselezione relativa a quel bottone su true

				homePage = true;
				help = false;
			}
			//chiudo l'area
			GUILayout.EndArea();
			stile.normal.textColor = Color.yellow;
		}


		//Se ho selezionato about
		if(about){
			stile.normal.textColor = Color.cyan;
			GUILayout.BeginArea(new Rect(10,10,Screen.width - 10,Screen.height - 10));
			scrollposition = GUILayout.BeginScrollView(scrollposition, GUILayout.Width((Screen.width-20)), GUILayout.Height((Screen.height-font_size-20)));
			//informazioni disponibili
			GUILayout.Label("CONGRATULATIONS!",stile);
			GUILayout.Label("All levels completed!",stile);
			GUILayout.Label("And now...Back to life!",stile);
			stile.normal.textColor = Color.yellow;
			GUILayout.Label("Design: Marco Bianchi",stile);
			GUILayout.Label("Programming: Marco Bianchi",stile);
			GUILayout.Label("Graphics: Marco Bianchi",stile);
			GUILayout.Label("Music: Various artists",stile);
			GUILayout.EndScrollView();
			Rect schermo = new Rect(10,10,Screen.width-20,(Screen.height-font_size-20));
			foreach(Touch contact in Input.touches){
				if(schermo.Contains(new Vector2(contact.position.x,Screen.height - contact.position.y)) && contact.phase == TouchPhase.Moved){
					scrollposition.x = scrollposition.x - contact.deltaPosition.x/3;
					scrollposition.y = scrollposition.y + contact.deltaPosition.y/3;
				}
			}
			stile.normal.textColor = Color.cyan;
			// Sets Exit, which quits during this same OnGUI pass.
			if(GUILayout.Button("< Exit!",stile)) {
				//Imposto la variabile di sselezione relativa a quel bottone su true
				Exit = true;
				about = false;
			}
			GUILayout.EndArea();
			stile.normal.textColor = Color.yellow;
		}
		//Se ho cliccato exit lo uso  per chiudere il gioco
		if(Exit){
			// Application.Quit is ignored in the editor and only closes a built player.
			Application.Quit();
		}





	} //fine del OnGui
}
