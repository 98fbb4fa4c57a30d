using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Drawing;
using Triangulation;

/// <summary>
/// Draws the player's path as a chain of balls joined by pieces. When closed, the loop becomes a
/// triangle-filled surface that adds its area to the score and can later be given physics. The
/// vertici list and the oggettiVertici list grow together and share indices; numeroPalle is always
/// their count.
/// </summary>
public class serpenteController : MonoBehaviour {

	//La larghezza delle righe che segnano il punto iniziale del seme da dove crescera' il tessuto
	private float maxLineSize;
	private float minLineSize;
	private float lineSize;
	
	//i prefabs che vengono caricati per contruire l'albero
	private GameObject pallaSerpe;
	private GameObject pezzoSerpe;

	//il gioioco della scena
	private GameObject personaggio;

	//i prefabs che vengono caricati per indicare il seme di crescita iniziale del tessuto
	private GameObject auraRossaDelRiempimento;
	private GameObject aura;
	private GameObject puntoInizialeEsteso;
	private GameObject puntoIniziale;

	//il tasto che disattiva la crescita del tessuto
	private GameObject buttonFIRE;

	//il numero delle palline-vertici che stanno costituendo il poligono-tessuto
	private int numeroPalle;

	//L'array dei vertici che comporranno il poligono-tessuto
	private ArrayList vertici;
	
	//il bounds del puntoIniziale
	private Bounds confiniDellOrigine;

	//L'array degli oggetti che fungono da vertici effetivamente nel mondo
	public ArrayList oggettiVertici;

	//L'array degli oggetti che formano i lati dei poligoni
	private List<GameObject> oggettiSerpente;

	//l'array dei triangoli finali utilizzati per la costruzione del tessuto
	private List<GameObject> oggettiTriangoli;

	//Condizioni per evitare il doppio sparo
	public bool toccataLaFine;
	//Condizione per indurire il tutto
	public bool tessutoCreato;
	//Condizione per evitare disallineamenti tra i due appendici delle arterie
	public bool processoInCorso;

	//contiene l'area del tessuto creato
	public float areaPoligono;

	//altezza e rotazione iniziali
	private float altezzaIniziale;
	private Quaternion rotazioneIniziale;

	//condizione per per escludere disturbi nella procedura di creazione dello spazio
	public bool induritoTutto;

	private GameObject scrittaIniziale;
	
	// Use this for initialization
	void Start () {
		// The guide line width runs from 0 up to 2 and then starts over (see disegnaLinea).
		maxLineSize = 2.0f;
		minLineSize = 0.0f;
		lineSize = 0.0f;

		//costruiscio i vari collegamenti tra oggetti o prefabs e i vari controllers
		pallaSerpe = (GameObject)Resources.Load("prefabs/pallaSerpe");
		pezzoSerpe = (GameObject)Resources.Load("prefabs/pezzoSerpe");
		auraRossaDelRiempimento = (GameObject)Resources.Load("prefabs/auraDiRiempimento");
		puntoInizialeEsteso = (GameObject)Resources.Load("prefabs/puntoInizialeSerpente");
		buttonFIRE = GameObject.Find("GUIbuttonFIRE");
		personaggio = GameObject.Find("Main Sphere");

		//inizio le varie variabili a livello di controllore
		numeroPalle = 0;
		vertici = new ArrayList();
		oggettiVertici = new ArrayList();
		oggettiSerpente = new List<GameObject>();
		oggettiTriangoli = new List<GameObject>();

		toccataLaFine = false;
		tessutoCreato = false;
		areaPoligono = 0;

		// Saved once here, from the pose at spawn time.
		altezzaIniziale = this.transform.position.y;
		rotazioneIniziale = this.transform.rotation;

		induritoTutto = false;
		processoInCorso = false;

		scrittaIniziale = WorldGenerator.ritornaPersonaggioGUI("Filling mode");
		// Parented so that the label goes away along with this object in distruggitiTutto.
		scrittaIniziale.transform.parent = this.transform;

		//creo almeno l'uncora simbolica per segnare il punto di partenza o di innesco della costruzione del tessuto
		aura = (GameObject) (Instantiate (auraRossaDelRiempimento, 
		                                  personaggio.transform.position, 
		                                  Quaternion.identity));

		aura.transform.parent = this.transform;

		//inizio il procedimento di crezione del tessuto
		InvokeRepeating("creaPallaSerpe", 0.1f, 0.3f);
		// Stays kinematic until indurisciTutto decides whether the surface gets physics.
		GetComponent<Rigidbody>().isKinematic = true;

		suona();
	}

	void Update(){
		stabilizza();
		//riporto allo stato iniziale del mondo quando il tempo e' finito
		if(gameLogicController.guiTime<0.5f){
			distruggitiTutto();
		}
		disegnaLinea();
	}

	//creazione della prima pallina - vertice
	private void creaPallaSerpe(){
		// After toccataLaFine is set, the repeating call still fires but adds no more vertices.
		if(personaggio != null && toccataLaFine == false){
			// Stays true from here until creaPezzoSerpe links this vertex, a window of about 0.2
			// s. creaAreaDelTessuto reads it to decide whether to add a closing vertex.
			processoInCorso = true;

			//creo la pallina - vertice in corrispondenza della posizione del giocatore
			GameObject temp = (GameObject) (Instantiate (pallaSerpe, 
			                                             personaggio.transform.position, 
			                                              Quaternion.identity));
			
			
			// The counter and both lists must stay in step, because creaPezzoSerpe indexes them
			// with numeroPalle-1 and numeroPalle-2.
			numeroPalle++;
			//aggiungo il vertice alle liste
			vertici.Add(personaggio.transform.position);
			oggettiVertici.Add(temp);
			
			temp.transform.parent = this.transform;

			/*
			 * assegno le coordinate iniziali del seme di crescita del tessuto - creo la sfera grande che segna il punto di innesco per la routine di 
			 * creazione del tessuto una volta premuto il tasto FIRE
			 */
			if(numeroPalle == 1){
				puntoIniziale = (GameObject)Instantiate(puntoInizialeEsteso, personaggio.transform.position, Quaternion.identity);
				confiniDellOrigine = puntoIniziale.collider.bounds;
				puntoIniziale.transform.parent = this.transform;


			}

			//con un timer programmo la costruzione della piallina - vertice
			Invoke("creaPezzoSerpe", 0.2f);
		}
	}

	//creo la pallina - vertice finale in corrispondenza della chiusura del tessuto
	private void creaPallaSerpeFinale(){
		if(personaggio != null){
			GameObject temp = (GameObject) (Instantiate (pallaSerpe, 
			                                             personaggio.transform.position, 
			                                              Quaternion.identity));
			
			numeroPalle++;
			//aggiungo il vertice alle liste
			vertici.Add(personaggio.transform.position);
			oggettiVertici.Add(temp);
			
			temp.transform.parent = this.transform;

			// Only reached when the closing vertex is also the first one.
			if(numeroPalle == 1){
				puntoIniziale = (GameObject)Instantiate(puntoInizialeEsteso, personaggio.transform.position, Quaternion.identity);
				confiniDellOrigine = puntoIniziale.collider.bounds;
				puntoIniziale.transform.parent = this.transform;


			}

			// Links the closing vertex right away instead of after the usual 0.2 s delay.
			Invoke("creaPezzoSerpe", 0.0f);
		}
	}

	//mantengo la distanza costante tra due pallina con un lato intermedio
	//tra due palline-vertici successive creo una forma geometrica che costituira' poi il tessuto
	private void creaPezzoSerpe(){
		// Needs at least two vertices. Joins the newest vertex (numeroPalle-1) to the one before
		// it.
		if(personaggio != null && numeroPalle>1){
			//cerco le due palline successive da dove il personaggi il 
			//punto finale della serie di punti e' a numeroPalle-1 mentre quello precente ovviamente e' fissato
			//a numeroPalla-2
			Vector3 punto1 = (Vector3)vertici[numeroPalle-2];
			Vector3 punto2 = (Vector3)vertici[numeroPalle-1];
			
			//apparentemente una funzione che date le relazioni geometriche di cosa ho dato in ingresso
			//mi ritorna dove dovrebbe stare l'oggetto come se fosse una sovrapposizione di effetti
			Vector3 middlePosition = Vector3.Lerp(punto1, punto2, 0.5f);
			
			//instanzio l'oggetto pezzo Serpe in corrispondenza dell'interpolazione precedente
			GameObject temp = (GameObject)(Instantiate(pezzoSerpe, middlePosition, Quaternion.identity));

			// The z scale becomes the distance between the two vertices. Placed at the midpoint
			// and turned with LookAt, the piece spans exactly from punto1 to punto2. This assumes
			// the prefab is one unit long in z.
			Vector3 localScale = temp.transform.localScale;
			
			//gli do il giusto senso di profondita' alla scena e calcolo la distanza nel mondo tra le due palline ottenendo
			//cosi' la lunghezza desiderata e anche la giusta direzione
			localScale.z = Vector3.Distance(punto1, punto2);

			//riassegno le modifiche
			temp.transform.localScale = localScale;

			//riorienta opportunamente nello spazio usando le informazioni acquisite
			temp.transform.LookAt(punto2);

			//creo cosi' il lato da punto1 punto2 facendo mentenere alle le sfere vertici una distanza minima
			temp.GetComponent<pezzoSerpenteController>().settaInizioFine((GameObject)oggettiVertici[numeroPalle-1], (GameObject)oggettiVertici[numeroPalle-2]);

			//aggiungo alle liste
			oggettiSerpente.Add(temp);
			temp.transform.parent = this.transform;

			// The newest vertex is now linked, so a close may happen without adding another
			// vertex.
			processoInCorso = false;
		}
	}

	//creo l'ultimo collegamente dei punti finali trasformandoli in un poligono
	private void creaPezzoSerpeInizio(){
		// Closing edge from the last vertex back to vertex 0.
		if(personaggio != null && numeroPalle>1){
			Vector3 punto1 = (Vector3)vertici[numeroPalle-1];
			Vector3 punto2 = (Vector3)vertici[0];

			//apparentemente una funzione che date le relazioni geometriche di cosa ho dato in ingresso
			//mi ritorna dove dovrebbe stare l'oggetto come se fosse una sovrapposizione di effetti
			Vector3 middlePosition = Vector3.Lerp(punto1, punto2, 0.5f);
			
			//instanzio l'oggetto pezzo Serpe in corrispondenza dell'interpolazione precedente
			GameObject temp = (GameObject)(Instantiate(pezzoSerpe, middlePosition, Quaternion.identity));
			var localScale = temp.transform.localScale;
			
			//gli do il giusto senso di profondita' alla scena e calcolo la distanza nel mondo tra le due palline ottenendo
			//cosi' la lunghezza desiderata e anche la giusta direzione
			localScale.z = Vector3.Distance(punto1, punto2);

			//riassegno le modifiche
			temp.transform.localScale = localScale;

			//riorienta opportunamente nello spazio usando le informazioni acquisite
			temp.transform.LookAt(punto2);

			//la collider lo faccio dopo cosi' da mantenere le stesse relazioni geometriche
			temp.collider.enabled = false;
			
			//creo cosi' il lato da punto1 punto2 facendo mentenere alle le sfere vertici una distanza minima
			temp.GetComponent<pezzoSerpenteController>().settaInizioFine((GameObject)oggettiVertici[numeroPalle-1], (GameObject)oggettiVertici[0]);

			temp.transform.parent = this.transform;

			//aggiungo alle liste
			oggettiSerpente.Add(temp);
		}
	}

	/* 
	 * 
	 * Creo un poligono da tutti i vertici creati piu' uno creato all'uscita del giocatore - creo imsostanza il PlaneGenerator che crea la mesh da renderizzare 
	 * calcolata tramite la libreria triangulation e le informazioni dei vertici-pallina registrati
	 * 
	 */

	public void creaAreaDelTessuto(){
		// A polygon with area needs at least three vertices. With fewer, the press does nothing
		// and the build goes on.
		if(numeroPalle > 2){
			try{
				print ("AREAA!!!!!");
				spegni_suono();

				//aumento il renitente dell'universo ricreato
				this.name = "tessuto" + WorldGenerator.idTessuto;
				WorldGenerator.idTessuto++;

				// Set before anything else, so creaPallaSerpe stops adding vertices while the
				// surface is being built.
				toccataLaFine = true;

				//se l'utente blocca all'improvviso il processo in pieno calcolo puo' venir creato un tessuto troppo corto
				if(!processoInCorso){
					//creo in istante iniziale la prima pallina-vertice finale per la chiusura del tessuto
					creaPallaSerpeFinale();
				}

				float temptimeScale = Time.timeScale;

				//una volta chiuso il poligono spengo i vari colliders per non far uscire 2 volte il personaggio
				oggettiSerpente[0].collider.enabled = false;

				//creo la mesh grafica del poligono generato
				creaMeshAlVolo();

				//ho creato il tessuto quindi gli dico che l'intero processo di creazione è finito
				tessutoCreato = true;

				//tengo conto dell'aumento dello score in proporzione alla dimensione dell'area renderizzata
				aggiornaArea();

				//tolgo le aure simboliche e puntuale allo stesso tempo
				distruggiAureSimboliche();

				//collego il primo pezzo serpente - vertice col punto di partenza e la creazione e' ultimata
				Invoke("creaPezzoSerpeInizio",0.2f);

				//torno ad ancora allo stesso punto
				oggettiSerpente[0].collider.enabled = true;

				//torno analla condizione iniziale
				Time.timeScale = temptimeScale;

				//creo un campo esplosivo in corrispondenza della posizione della prima palla

				WorldGenerator.creaCerchioEsploso(((GameObject) oggettiVertici[0]).transform.position, Quaternion.identity, 50, new UnityEngine.Color(0.8f, 0.1f, 0.1f));


				//suono per l'utente
				suonaCreazione();
				
				//fisico sta cosa
				Invoke("indurisciTutto", 3f);

				//aggiunto alla lista supervisione del codice
				WorldGenerator.listaTessuti.Add(this.gameObject);

			} catch (System.Exception e){
				distruggitiTutto();
			}
		}
	}

	/* 
	 * 
	 * Creo un poligono da tutti i vertici creati piu' uno creato all'uscita del personaggio
	 * 
	 */
	private void creaMeshAlVolo(){

		//creo libe per la libreria e creo entrambe le liste indispensabili
		List<PointF> listaPoligono = new List<PointF>();
		int i;

		//questa procedura e' purissimo oracolo
		//per ogni identita' di biodiversita ho registrato nel controllore le coordinate di punti 
		for(i=0; i<numeroPalle; i++){
			//converto in oggetti Pointf le informazioni in mio possesso e le aggiungo alla lista
			listaPoligono.Add(new PointF(((Vector3)vertici[i]).x, ((Vector3)vertici[i]).z));
		}

		Polygon pol = new Polygon (listaPoligono);
		//uso la libreria per ritoranare l'insieme dei triangoli necessari per ricosturire la mesh che riempira' il poligono stesso
		List<PointF []> listaTriangoli = Triangulation2D.Triangulate (pol);

		//calcolo le posizioni mondiali effettive per costruire i triangoli
		for(int j=0; j<listaTriangoli.Count; j++){
			//ritorno le informazioni per creare un oggetto Plane che andra' a renderizzare nel mondo - esattamente uno per ogni triangolo
			GameObject c = new GameObject("PlaneTriangolo");

			//creo il file gestore per lo specifico triangolo
			c.AddComponent<triangoloController>().settaIlPadre(this.gameObject);
			
			//Qui un lui mette diversi componenti indispensabili per lo scopo di renderizzare
			var mesh = (MeshFilter)c.AddComponent(typeof(MeshFilter));
			mesh.mesh = CreaTriangolo(listaTriangoli[j]);
			
			var meshRenderer = c.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
			meshRenderer.active = true;

			//Aggiungo anche il mech collider : NECESSARIO !!!!
			c.AddComponent<MeshCollider>().mesh = mesh.mesh;

			//stungo le caratteristiche del Collider
			c.GetComponent<MeshCollider>().isTrigger = true;

			//sistemere la texture
			c.renderer.material = (Material)Resources.Load("materials/astaSotto");

			//inizio ufficiamente le costruzione della mesh con i vertici assegnati precedentemente
			c.GetComponent<triangoloController>().settaVertici();
			
			//aggiungo alla lista
			oggettiTriangoli.Add(c);

			//conto l'area della mesh creata
			areaPoligono = GetPolygonArea(listaPoligono.ToArray());
		}


		
	}

	//Funzione programmata appositamente per costruire la mesh prefissata passandoli solo i vertici piu' esterni alla figura
	private Mesh CreaTriangolo(PointF[] listaPunti){
		var mesh = new Mesh();
		mesh.name = "TriangoloMeshato";
		
		var vertices = new Vector3[3];
		
		for (int i = 0; i < 3; i++)
		{
			//calcolo i vertici in base alla posizione del centro del poligono
			vertices[i] = new Vector3(listaPunti[i].X, 6.5f, listaPunti[i].Y);
		}

		//associo i vertici ai relativi collegamenti
		mesh.vertices = vertices;
		
		var uvs = new Vector2[3];
		for (int i = 0; i < 3; i++)
		{	
			//per poter triangolare un piano mettiamo nel UV l'opportuno mapping delle sue proprieta' spaziali
			uvs[i] = new Vector2(vertices[i].x, vertices[i].z);
		}

		//devo creare dei proportion mapping ovvero parametric mapping per poter creare le uvs come
		//proporzioni tra uno spazio continuo e discreto
		uvs[0] = new Vector2(0, 0);
		uvs[1] = new Vector2(0.5f, 0.5f);
		uvs[2] = new Vector2(1, 1);

		mesh.uv = uvs;

		//definisco l'orientamento vertici per la creazione del triangolo
		mesh.triangles = new[] { 0, 1, 2 };
		mesh.RecalculateNormals();
		
		return mesh;
	}

	/// <summary>
	/// Prism 0.2 thick: the top face at y = 6.5, the bottom face at y = 6.3, and side faces joining
	/// them.
	/// </summary>
	private Mesh CreaTriangolo3D(PointF[] listaPunti){
		var mesh = new Mesh();
		mesh.name = "TriangoloMeshato";
		
		var vertices = new Vector3[6];
		
		for (int i = 0; i < 3; i++)
		{
			//calcolo i vertici in base alla posizione del centro del poligono
			vertices[i] = new Vector3(listaPunti[i].X, 6.5f, listaPunti[i].Y);
		}
		for (int i = 3; i < 6; i++)
		{
			//calcolo i vertici in base alla posizione del centro del poligono
			vertices[i] = new Vector3(listaPunti[i-3].X, 6.3f, listaPunti[i-3].Y);
		}
		//associo i vertici ai relativi collegamenti
		mesh.vertices = vertices;
		
		var uvs = new Vector2[6];
		for (int i = 0; i < 6; i++)
		{	
			//per poter triangolare un piano mettiamo nel UV l'opportuno mapping delle sue proprieta' spaziali
			uvs[i] = new Vector2(vertices[i].x, vertices[i].z);
		}
		
		//devo creare dei proportion mapping ovvero parametric mapping per poter creare le uvs come
		//proporzioni tra uno spazio continuo e discreto
		uvs[0] = new Vector2(0, 0);
		uvs[1] = new Vector2(0, 1);
		uvs[2] = new Vector2(1, 1);
		uvs[3] = new Vector2(1, 0);
		uvs[4] = new Vector2(1, 1);
		
		mesh.uv = uvs;
		
		//definisco l'orientamento vertici per la creazione del triangolo
		mesh.triangles = new[] { 0, 1, 2,
								 3, 4, 5,
								 0, 2, 5,
								 0, 3, 5,
								 
								 1, 2, 5,
								 1, 4, 5,
								
								 0, 1, 4,
								 0, 3, 4};
		mesh.RecalculateNormals();
		
		return mesh;
	}

	/*
	 * 
	 * Calcolo l'area del poligono-tessuto con vertici presi dalle palline
	 * 
	 */
	private float GetPolygonArea(PointF[] polygon)
	{
		float S = polygon[0].Y * (polygon[polygon.Length - 1].X - polygon[1].X);

		//algoritmo varzar - gauss
		for (int i = 1; i < polygon.Length; i++)
		{
			S += polygon[i].Y * (polygon[i - 1].X - polygon[(i + 1) % polygon.Length].X);
		}
		return Mathf.Abs(S / 2);
	}

	/*
	 * 
	 * Elimino tutti i figli e me stesso - chiaramente deve essere in fondo agli esecti altrimenti errore 
	 * sugli oggetti cancellati ma riferenziati
	 * 
	 */
	public void distruggitiTutto(){
		foreach (Transform child in gameObject.transform) {
			Destroy(child.gameObject);
		}
		if(buttonFIRE != null){
			//gli permetto nuovamente di premere il tasto di reazione
			buttonFIRE.GetComponent<GestioneTouchButton>().premuto = false;
		}
		Destroy(this.gameObject);


	}

	//questa funzione viene chiamata dopo un po' di tempo per avere un effetto di costruzione a realta'
	public void indurisciTutto(){
		//creao casualmente i colori di fondo del tessuto
		float r = UnityEngine.Random.Range(0.1f, 0.3f);
		float g = UnityEngine.Random.Range(0.1f, 0.3f);
		float b = UnityEngine.Random.Range(0.1f, 0.3f);

		//mi dico che la creazione e' finita
		gameObject.GetComponent<galleggia>().enabled = true;

		foreach(Collider c in gameObject.transform.GetComponentsInChildren<Collider>()){
			// Only edge colliders become solid. The triangles keep their trigger colliders.
			if(c!=null && c.gameObject.name.ToLower().Contains("pezzo")){
				//da qui in poi ogni collisione e' legittima
				c.enabled = true;
				c.isTrigger = false;
			}
		}

		foreach (Transform child in gameObject.transform) {
			if((child.name.ToLower().Contains("pezzo")) || (child.name.ToLower().Contains("palla"))){
				child.renderer.enabled = false;
			}
			if(child.name.ToLower().Contains("palla")){
				child.gameObject.renderer.light.color = new UnityEngine.Color(r*2f, g*2f, b*2f);
				child.gameObject.renderer.light.intensity = 3f;
				child.gameObject.GetComponent<galleggia>().enabled = true;

				WorldGenerator.creaCerchioEsploso(child.gameObject.transform.position, Quaternion.identity, 30, new UnityEngine.Color(0.4f, 0.4f, 0.8f));

				child.renderer.enabled = false;
			}
		}

		foreach (GameObject triangolo in oggettiTriangoli){
			triangolo.renderer.material.SetColor("_TintColor", new UnityEngine.Color(r, g, b, 1));

			//aggiorno lo spazio intrappolato nel tessuto
			triangolo.GetComponent<triangoloController>().controllaIlPersonaggioIntrappolato();
		}

		if(WorldGenerator.CELL_MODE == WorldGenerator.BUBBLE_MODE_DYNAMIC){
			//attivo come minimo la fisica di base del tessuto
			GetComponent<Rigidbody>().isKinematic = false;
			// Mass grows with the area. For example, area 237 gives mass 2.37.
			GetComponent<Rigidbody>().mass = areaPoligono/100;
			GetComponent<Rigidbody>().drag = 1f;
			rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
			rigidbody.useGravity = true;

			//riblocco come prima
			rigidbody.constraints |= RigidbodyConstraints.FreezePositionY;
		}else{
			GetComponent<Rigidbody>().isKinematic = true;
		}
		//per evitare la distruzione di poligoni in movimento
		induritoTutto = true;

		//dico al giocatore che e' finita
		suonaCreazione();

	}

	private void aggiornaArea(){
		// Score is the area divided by 10 and rounded. For example, area 237 adds 24.
		scrittaIniziale = WorldGenerator.ritornaPersonaggioGUI("Filled +" + Mathf.Round(areaPoligono/10) + "!");
		scrittaIniziale.transform.parent = this.transform;

		//aggiungo l'area del tessuto all'area riempita
		gameLogicController.areaRiempita += areaPoligono;

		gameLogicController.score += Mathf.Round(areaPoligono/10) ;
	}

	void OnDestroy(){
		// The build sound is still on only if the loop was never closed.
		if(toccataLaFine == false){
			spegni_suono();
		}
		suonaDistruzione();
		
		//aggiorno la condizione di area riempita
		gameLogicController.areaRiempita -= areaPoligono;
		if(gameLogicController.areaRiempita < 0){
			gameLogicController.areaRiempita = 0;
		}

		//rimangono sempre a livello gerarchico ne e' necessario smaltire i vari oggetti
		foreach (GameObject g in oggettiTriangoli){
			Destroy(g);
		}
		if(buttonFIRE != null){
			//gli permetto nuovamente di premere il tasto di reazione
			buttonFIRE.GetComponent<GestioneTouchButton>().premuto = false;
		}

	}

	//qui mi occupo della rimozione camufflata dei marker che indicano a partire da dove il tossuto e' stato creato
	
	private void distruggiAureSimboliche(){
		if(aura != null){
			Destroy(aura);
		}
		if(puntoIniziale != null){
			Destroy(puntoIniziale);
		}
	}

	/*
	 * 
	 * Serve per disegnare la linea di congiunzione tra il punto inizione e il giocatore - mantengo 
	 * anche il disegni oscillatorio della linea
	 * 
	 * 
	 */

	private void disegnaLinea()
	{
		// Only while the start marker exists, that is, until the loop is closed.
		if(puntoIniziale != null && personaggio != null){
			LineRenderer lineRenderer = puntoIniziale.GetComponent<LineRenderer>();
			//setto le posizioni dei due punti in cui, linea congiungerà i due punti
			lineRenderer.SetPosition(0, puntoIniziale.transform.position);
			lineRenderer.SetPosition(1, personaggio.transform.position);
			
			//setto la width della linea
			lineRenderer.SetWidth(lineSize, lineSize);
			//incremento width senza superar maxLineSize. Quando raggingo il limite torno a 0;
			lineSize += 5.0f * Time.deltaTime;
			if (lineSize >= maxLineSize)
				lineSize = 0;
		}
	}

	private void suonaDistruzione(){
		GameObject audioD = GameObject.Find("soundController");
		if(audioD != null){
			audioD.GetComponent<soundController>().suona_esplosioneNemicoGrosso();
		}
	}

	private void suonaCreazione(){
		GameObject audioC = GameObject.Find("soundController");
		if(audioC != null){
			audioC.GetComponent<soundController>().suona_esplosioneBonus();
		}
	}

	private void spegniSottofondo(){
		GameObject audioSpegni = GameObject.Find("soundController");
		if(audioSpegni != null){
			audioSpegni.GetComponent<soundController>().spegniSottofondo();
		}
	}

	private void accendiSottofondo(){
		GameObject audioAccendi = GameObject.Find("soundController");
		if(audioAccendi != null){
			audioAccendi.GetComponent<soundController>().accendiSottofondo();
		}
	}

	private void stabilizza(){
	}

	/*
	 * 
	 * Caricata come audio di fondo la musica progenitrice
	 * 
	 */
	
	private void suona(){
		GameObject audio1 = GameObject.Find("soundController");
		if(audio1 != null){
			audio1.GetComponent<soundController>().suona_costruzioneSerpente();
		}
	}
	
	private void spegni_suono(){
		GameObject audio1 = GameObject.Find("soundController");
		if(audio1 != null){
			audio1.GetComponent<soundController>().spegni_suono_costruzioneSerpente();
		}
	}
	
	private void accendi_suono(){
		GameObject audio1 = GameObject.Find("soundController");
		if(audio1 != null){
			audio1.GetComponent<soundController>().accendi_suono_costruzioneSerpente();
		}
	}

	//controllo se devo uccidere il processo istantaneamente
	private void controllaIlTastoPremuto(){
		// Kills the build only if FIRE was released before the surface was made.
		if(buttonFIRE != null && buttonFIRE.GetComponent<GestioneTouchButton>().premuto == false){
			if(!tessutoCreato){
				//uccido me stesso
				distruggitiTutto();
			}
		}
	}
}
