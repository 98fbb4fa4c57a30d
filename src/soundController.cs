using UnityEngine;

/// <summary>
/// Keeps two looping sources always playing: background music and the build sound. Switching
/// between them only swaps their volumes, 0 or 1, so there is no restart delay.
/// </summary>
public class soundController : MonoBehaviour {

	//insiemi casuali di suoni da cui prendere le variabilita' necessarie alla compisizione del mondo sonoro di fondo

	//tracce di sottofondo
	public AudioClip musicaSottofondoGameMondo1;
	public AudioClip musicaSottofondoGameMondo2;
	public AudioClip musicaSottofondoGameMondo3;


	public AudioClip esplosioneBonus;
	public AudioClip esplosioneNemicoPiccolo;
	public AudioClip esplosioneNemicoGrosso;

	public AudioClip collisionePalla;

	public AudioClip suonoCostruzioneSerpente;

	AudioSource audioSotto;
	AudioSource audioSerpe;
	
	//inizialino le variabili indispensabili per sti cazzo di suoni
	void Awake () {
		audioSotto = gameObject.AddComponent<AudioSource>();
		audioSotto.clip = musicaSottofondoGameMondo1;
		audioSotto.loop = true;
		audioSotto.playOnAwake = true;
		audioSotto.volume = 1f;
		// panLevel 0 plays the sound as 2D, so the listener's position does not change it.
		audioSotto.panLevel = 0f;
		audioSotto.pan = 0;
		audioSotto.Play();

		//suono di sottofondo che corrisponde alla costruzione del serpente
		audioSerpe = gameObject.AddComponent<AudioSource>();
		audioSerpe.clip = suonoCostruzioneSerpente;
		audioSerpe.loop = true;
		audioSerpe.playOnAwake = true;
		// Starts silent. suona_costruzioneSerpente brings it up to full volume.
		audioSerpe.volume = 0f;
		audioSerpe.panLevel = 0f;
		audioSerpe.pan = 0;
		audioSerpe.Play();
	}

	void Start(){
		//scegliamo uno dei suoni di fondo in base al mondo corrente
		if(WorldGenerator.WORLD == 1){
			audioSotto.clip = musicaSottofondoGameMondo1;
			audioSotto.Play();
		}
		if(WorldGenerator.WORLD == 2){
			audioSotto.clip = musicaSottofondoGameMondo2;
			audioSotto.Play();
		}
		if(WorldGenerator.WORLD == 3){
			audioSotto.clip = musicaSottofondoGameMondo3;
			audioSotto.Play();
		}
	}
	
	void Update () {
	
	}

	public void suona_esplosioneBonus(){
		this.audio.PlayOneShot(esplosioneBonus);
	}

	public void suona_esplosioneNemicoPiccolo(){
		this.audio.PlayOneShot(esplosioneNemicoPiccolo);
	}

	public void suona_esplosioneNemicoGrosso(){
		this.audio.PlayOneShot(esplosioneNemicoGrosso);
	}	
	
	public void suona_collisionePalla(){
		this.audio.PlayOneShot(collisionePalla);
	}

	/// <summary>
	/// Exactly one of the two tracks is audible at a time.
	/// </summary>
	public void suona_costruzioneSerpente(){
		audioSerpe.volume = 1.0f;
		audioSotto.volume = 0f;
	}
	public void spegni_suono_costruzioneSerpente(){
		// Guards against calls that arrive before Awake has created the sources.
		if(audioSerpe != null){
			audioSerpe.volume = 0f;
			audioSotto.volume = 1f;
		}
	}
	public void accendi_suono_costruzioneSerpente(){
		if(audioSerpe != null){
			audioSerpe.volume = 1.0f;
			audioSotto.volume = 0f;
		}
	}
	public void spegniSottofondo(){
		audioSotto.volume = 0f;
	}
	public void accendiSottofondo(){
		audioSotto.volume = 1f;
	}
}
