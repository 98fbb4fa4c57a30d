using UnityEngine;

/// <summary>
/// Cerchio esplosivo: in circa un secondo si allarga fino a grandezza nel suo colore, sbiadendo, poi
/// si elimina. grandezza e colore li imposta chi lo crea, subito dopo Instantiate.
/// </summary>
public class auraEsplosivaController : MonoBehaviour {

	//grandezza massima del cerchio
	public float grandezza;
	//colore del cerchio
	public Color colore;

	//tempo passato dalla nascita del cerchio, da 0 a 1
	private float tempo;

	//Fase di partenza
	void Start () {
		tempo = 0;
		this.transform.localScale = new Vector3(0,0,0);
	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		tempo = tempo + Time.deltaTime;
		//mi allargo fino alla grandezza massima
		float scala = Mathf.Lerp(0, grandezza, tempo);
		this.transform.localScale = new Vector3(scala,scala,scala);
		//il colore sbiadisce mentre il cerchio cresce
		this.renderer.material.SetColor("_TintColor", new Color(colore.r,colore.g,colore.b,1-tempo));
		//arrivato alla grandezza massima mi elimino
		if(tempo>=1){
			Destroy(this.gameObject);
		}
	}
}
