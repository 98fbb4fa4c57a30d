using UnityEngine;

/// <summary>
/// Places the camera according to WorldGenerator.CAMERA_MODE.
/// </summary>
public class cameraMappaController : MonoBehaviour {

	//Varie variabili serviranno
	private GameObject oggettoMain;
	private Vector3 posizione;
	private float altezza;
	//Fase di partenza
	void Start () {
		
		oggettoMain = GameObject.Find("Main Sphere");
		//Se è in modalità MOBILE allora imposto la camera che segue il personaggio
		//tramite il componente SmoothFollow
		if(WorldGenerator.CAMERA_MODE==WorldGenerator.CAMERA_MODE_DYNAMIC){
			// The else branch in Update relies on this component, so the mode is expected to stay
			// the same while this camera exists.
			SmoothFollow SF = this.gameObject.AddComponent<SmoothFollow>();
			SF.target = oggettoMain.transform;
		}
	}
	
	// Update viene chiamato ad ogni ciclo.
	void Update () {
		//IN modalita FISSA O ALTA
		if(WorldGenerator.CAMERA_MODE==WorldGenerator.CAMERA_MODE_FIXED || WorldGenerator.CAMERA_MODE==WorldGenerator.CAMERA_MODE_TOP){
			//posiziono la camera in alto al di sopra del personaggio
			if(oggettoMain!=null){
				posizione = new Vector3(oggettoMain.transform.position.x,60,oggettoMain.transform.position.z);
			}
			// If Main Sphere is gone, the last position is kept and the camera stays put.
			this.transform.position = posizione;
		}else{
			//in caso contrario la metto in funzione della grandezza della mappa
			altezza = WorldGenerator.scenaWidth * 12;
			if(altezza>60)
				altezza = 60;
			this.GetComponent<SmoothFollow>().height = altezza;
		}
		
	}
	
}
