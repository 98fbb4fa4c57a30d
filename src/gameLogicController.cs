using UnityEngine;

/// <summary>
/// Regole del livello nella scena "game": tempo rimasto, game over, area riempita e punteggio. I
/// valori sono statici perche' bonus, bolle e scritte li leggono e li cambiano direttamente.
/// </summary>
public class gameLogicController : MonoBehaviour {

	//istante di inizio del livello, i bonus lo spostano in avanti per dare tempo
	public static float startTime;
	//secondi rimasti
	public static float guiTime;
	//il personaggio e' stato toccato da una bolla
	public static bool gameOver;
	//area riempita dalle bolle e punteggio
	public static float areaRiempita;
	public static float score;

	//durata del livello in secondi
	private float tempoLivello;

	//Fase di partenza del livello
	void Start () {
		startTime = Time.time;
		gameOver = false;
		areaRiempita = 0;
		WorldGenerator.percentualeDiRiempimento = 25;
		// Il menu lascia la scala a 0.5: la rimetto a 1, o a 0.5 con Game speed Slow.
		Time.timeScale = 1;
		if(WorldGenerator.GAME_SPEED==2){
			Time.timeScale = 0.5f;
		}
		tempoLivello = 60;
		if(WorldGenerator.GAME_DIFFICULTY==2){
			tempoLivello = 40;
		}
		guiTime = tempoLivello;
		//salvo la partita per il Continue del menu
		WorldGenerator.saveGame();
	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		guiTime = tempoLivello - (Time.time - startTime);
		//game over o tempo finito: ricomincio il livello
		if(gameOver || guiTime<0){
			Application.LoadLevel("game");
			return;
		}
		//area sufficiente: passo al livello successivo
		if(areaRiempita >= WorldGenerator.percentualeDiRiempimento/100 * WorldGenerator.scenaWidth * WorldGenerator.scenaWidth){
			WorldGenerator.LEVEL++;
			if(WorldGenerator.LEVEL>3){
				WorldGenerator.LEVEL = 1;
				WorldGenerator.WORLD++;
			}
			if(WorldGenerator.WORLD>3){
				Application.LoadLevel("final");
			}else{
				Application.LoadLevel("game");
			}
		}
	}
}
