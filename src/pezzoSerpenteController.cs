using UnityEngine;

/// <summary>
/// Pezzo della traccia tra due palline: ad ogni ciclo si rimette tra le due, cosi' la traccia segue
/// le palline anche quando galleggiano.
/// </summary>
public class pezzoSerpenteController : MonoBehaviour {

	//le due palline - vertici che il pezzo unisce
	private GameObject inizio;
	private GameObject fine;

	//assegno le due palline da unire
	public void settaInizioFine(GameObject pallaInizio, GameObject pallaFine){
		inizio = pallaInizio;
		fine = pallaFine;
	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		if(inizio!=null && fine!=null){
			//mi metto a meta' strada tra le due palline
			this.transform.position = Vector3.Lerp(inizio.transform.position, fine.transform.position, 0.5f);
			//la scala z e' la distanza tra le due palline, il prefab e' lungo un'unita' in z
			Vector3 localScale = this.transform.localScale;
			localScale.z = Vector3.Distance(inizio.transform.position, fine.transform.position);
			this.transform.localScale = localScale;
			//mi oriento verso la pallina finale
			this.transform.LookAt(fine.transform.position);
		}
	}
}
