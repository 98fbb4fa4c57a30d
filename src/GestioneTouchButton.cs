using UnityEngine;

/// <summary>
/// Tasto FIRE nell'angolo in basso a destra. La prima pressione fa partire una bolla (modalita' di
/// riempimento), la seconda la chiude. premuto resta true finche' la bolla viene disegnata.
/// </summary>
public class GestioneTouchButton : MonoBehaviour {

	//true mentre una bolla viene disegnata
	public bool premuto;

	//la larghezza di riferimento dei device per i quali ho creato il gioco
	private int riferimentoResX = 800;
	//la bolla fatta partire da questo tasto
	private GameObject serpente;

	// Update viene chiamato ad ogni ciclo.
	void Update () {
		//il tasto e' di 100x100 a 20 dal bordo destro e da quello in basso, riscalato dalla larghezza
		float rapportoDiRisoluzione = Screen.width / (float) riferimentoResX;
		Rect tasto = new Rect(Screen.width - 120*rapportoDiRisoluzione, Screen.height - 120*rapportoDiRisoluzione, 100*rapportoDiRisoluzione, 100*rapportoDiRisoluzione);
		foreach(Touch contact in Input.touches){
			// La y del tocco parte dal basso, quella del rettangolo dall'alto.
			if(contact.phase == TouchPhase.Began && tasto.Contains(new Vector2(contact.position.x,Screen.height - contact.position.y))){
				premiTasto();
			}
		}
	}

	private void premiTasto(){
		if(!premuto){
			//faccio partire la bolla dalla posizione del personaggio
			GameObject personaggio = GameObject.Find("Main Sphere");
			if(personaggio!=null){
				premuto = true;
				serpente = (GameObject) Instantiate(Resources.Load("prefabs/serpente"),personaggio.transform.position,Quaternion.identity);
			}
		}else if(serpente!=null){
			//chiudo la bolla, con meno di 3 palline non succede nulla
			serpenteController controllore = serpente.GetComponent<serpenteController>();
			controllore.creaAreaDelTessuto();
			if(controllore.tessutoCreato){
				premuto = false;
			}
		}
	}
}
