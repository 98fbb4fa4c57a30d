/*
 * Draws the main menu with Unity's immediate-mode GUI. The public flags homePage, play, help,
 * about, settings and Exit pick which panel OnGUI draws, and its buttons flip them, each switch
 * also giving the logo light a random color. Start reads the saved level from PlayerPrefs. That
 * decides whether Continue appears and whether the first Play detours through help. Play ends by
 * setting WorldGenerator state and loading the game scene, while Settings cycles static
 * WorldGenerator options.
 */
using UnityEngine;
using System.Collections;

public class startGUI: MonoBehaviour
{
	int riferimentoResX = 800;
	int riferimentoResY = 480;
	
	int font_size;
	float rapportoDiRisoluzione;

	public Font carattere;
	
	public bool homePage;
	public bool play ;
	public bool help;
	public bool about;
	public bool Exit;
	public bool  settings;
			
	/// <summary>
	/// Set by Continue; picks the load-saved-game path instead of the new-game warning.
	/// </summary>
	private bool continuaLaPartita;	
	private GUIStyle stile =new GUIStyle();
	private Vector2 scrollposition;
	/// <summary>
	/// Set by Start new game; together with continuaLaPartita it decides whether the play panel
	/// warns or loads.
	/// </summary>
	private bool confermaRicominciaGioco;
	
	/// <summary>
	/// True when no saved level exists; drives the detour through help on the first Play.
	/// </summary>
	private bool primaVolta;
	private bool primoHelpVisto;
	
	int levelTest;
	
	void Start()
	{
		this.homePage=true;
		this.play =false;
		this.help=false;
		this.about =false;
		this.Exit =false;
		this.settings=false;
		
		primaVolta=true;
		primoHelpVisto = false;
		
		// GetInt returns 0 when the key is absent, so 0 means there is no saved game.
		this.levelTest = PlayerPrefs.GetInt("level");
		
				
		if (levelTest!=0)
		{
			primaVolta=false;
		}
		else
		{
			primaVolta=true;
			
		}			
		
		   
		   	
	this.continuaLaPartita =false;
		
		confermaRicominciaGioco = false;
		// Time.timeScale is a global setting, so this half speed is not limited to the menu.
		Time.timeScale = 0.5f;
		
		// Scale comes from width only: a 1600-pixel-wide screen gives 2.0, so the home font
		// becomes 80 and other panels 60.
		rapportoDiRisoluzione = (float)Screen.width/riferimentoResX;
		
		this.font_size =(int)(40 *  rapportoDiRisoluzione);
		  this.stile.font=this.carattere;
		stile.normal.textColor = Color.yellow;
		  stile.fontSize=this.font_size;
		  RectOffset stileMargin_btn = new RectOffset();
		  stileMargin_btn.top=5;
		  stileMargin_btn.bottom=5;
		  stile.margin= stileMargin_btn;
		
		
		// Find returns null when no object has this name, so the camera lift is skipped rather
		// than throwing.
		GameObject go =GameObject.Find("Main Camera");
		
		if (go!=null)
		{
			Vector3 pos = go.transform.position;
			pos.y=8;
			go.transform.position = pos;
		}
		cambiaLuce();
		
	
	}
	
	
	/// <summary>
	/// The home page uses the larger font and shows the two logo objects, which are hidden on other
	/// panels; both must exist, since the Find results are used without a null check.
	/// </summary>
	void Update()
	{
		 
		 if(this.homePage)
		{
			 font_size =(int)(40 *  rapportoDiRisoluzione);
			stile.fontSize=this.font_size;
			
			GameObject.Find("oggetto_sigla").renderer.enabled=true;
			GameObject.Find("stella_della_vita").renderer.enabled=true;
			
			
		}else
		{
			
			font_size =(int)(30 *  rapportoDiRisoluzione);
			stile.fontSize=this.font_size;
			
			
			GameObject.Find("oggetto_sigla").renderer.enabled=false;
              GameObject.Find("stella_della_vita").renderer.enabled=false;
			

		}
		
		
	}
	
	/// <summary>
	/// Panels are tested in sequence, not as alternatives, so a button that switches flags gets its
	/// new panel drawn later in the same pass: Play on the home page sets play, and the play block
	/// below runs at once.
	/// </summary>
	void OnGUI()
	{
		if(this.homePage)
		{
			// Returning home resets the scroll and the help-seen flag, so on a first run the next Play
			// shows help again first.
			primoHelpVisto = false;
			scrollposition=new Vector2(0,0);
			GUILayout.BeginArea(new Rect((10), 10 , Screen.width/4 , Screen.height ));

			GUILayout.BeginVertical();
				
				if (GUILayout.Button("Play", stile))
				{
					
					cambiaLuce();
					this.homePage=false;
					this.play =true;
					this.help=false;
					this.about =false;
					this.Exit =false;
					this.settings=false;

					
					
				}
			
			// Continue appears only when a saved level exists, which also means primaVolta is
			// false on this path.
			if (levelTest!=0)
			if (GUILayout.Button("Continue", stile))
				{
					cambiaLuce();
					continuaLaPartita=true;
					this.homePage=false;
					this.play =true;
					this.help=false;
					this.about =false;
					this.Exit =false;
					this.settings=false;
					
					
				}
				
					if (GUILayout.Button("Settings", stile))
				{
					cambiaLuce();
					this.homePage=false;
					this.play =false;
					this.help=false;
					this.about =false;
					this.Exit =false;
					this.settings=true;

					
					
				}
				
				if (GUILayout.Button("Help", stile))
				{
					cambiaLuce();
					this.homePage=false;
					this.play =false;
					this.help=true;
					this.about =false;
					this.Exit =false;
					this.settings=false;

					
					
				}
				
				
				
				if (GUILayout.Button("About", stile))
				{
					
					cambiaLuce();
					this.homePage=false;
					this.play =false;
					this.help=false;
					this.about =true;
					this.Exit =false;
					this.settings=false;
					
					
				}
				
				if (GUILayout.Button("Exit", stile ))
				{
					cambiaLuce();
					this.homePage=false;
					this.play =false;
					this.help=false;
					this.about =false;
					this.Exit =true;
					this.settings=false;
					
				}
			
			GUILayout.EndVertical();
			
			
			GUILayout.EndArea();
			
		}
		
		
		
		
		
		
		
		
		if(this.play)
		{
			// primaVolta stays set in Start only when no level is saved. Play then first diverts to
			// help, and its Proceed button sets primoHelpVisto and comes back here.
			if(primaVolta && !primoHelpVisto)
			{
				
				// The rest of this block still draws for the current pass, and the help block
				// further down draws in the same pass.
				play =false;
				help =true;
			}
			
			GUILayout.BeginArea(new Rect((10), 10 , Screen.width/2 , Screen.height ));

			GUILayout.BeginVertical();
			
			if(!this.continuaLaPartita && !confermaRicominciaGioco)
			{
				

				
			GUILayout.Label("WARNING!\n"+"If you start a new game \nthe previous saved game \nwill be DELETED." , stile);
			
			GUILayout.Label("Are you sure?" , stile);
			
			// stile is shared by every panel, so each color change is set back to yellow before
			// the panel ends.
			stile.normal.textColor = Color.cyan;
			if (GUILayout.Button("> Start new game", stile))
			{
				confermaRicominciaGioco = true;
				
				
			}
			
			GUILayout.Label(" " , stile);
			
			// When primaVolta is false, help shows Back to menu instead of Proceed, so it returns
			// home rather than here.
			if (GUILayout.Button("< Go to help", stile))
				{
					
					cambiaLuce();
					
					help = true;
					play =false;
					
					
				}
				
				if (GUILayout.Button("< Back to menu", stile))
				{
					cambiaLuce();
					
					this.homePage=true;
					this.play =false;
					
				}

			
			stile.normal.textColor = Color.yellow;
			  GUILayout.EndVertical();

			
			GUILayout.EndArea();
			}
			
			//CAricamento livello
			else if(this.continuaLaPartita && (!primaVolta || primoHelpVisto) || !this.continuaLaPartita && confermaRicominciaGioco)
			{
				// Reached when Continue was pressed and help is not pending, or when Start new
				// game was confirmed (&& binds before ||). The vertical group and area opened at
				// the top of this block are closed here before the scene changes.
				GUILayout.Label("Loading..." , stile);			  
			  GUILayout.EndVertical();

				
				GUILayout.EndArea();
				
				
				
				//inizializzo i valori base
				WorldGenerator.LEVEL = 1;
		        // World 1, level 1 are set before the optional loadGame call, so a new game starts
		        // there.
		        WorldGenerator.WORLD = 1;
		        if(continuaLaPartita)
        	  	 	WorldGenerator.loadGame();
				
				Application.LoadLevel("game");		
				
				
				
			}
			
		
			
			
		}
		
		
		
		
		
		
		if(this.settings)
		{
			
			GUILayout.BeginArea(new Rect((10), 10 , Screen.width/2 , Screen.height-10 ));

			GUILayout.BeginVertical();
			GUILayout.Label("Settings:" , stile);			  
			  
if (GUILayout.Button(("Camera mode:"), stile)){
					
					
					WorldGenerator.CAMERA_MODE++;
					
					// Advancing past CAMERA_MODE_TOP wraps back to CAMERA_MODE_FIXED.
					if(WorldGenerator.CAMERA_MODE > WorldGenerator.CAMERA_MODE_TOP)
					{
						
						WorldGenerator.CAMERA_MODE = WorldGenerator.CAMERA_MODE_FIXED;
					}
		        }
				
			
if (GUILayout.Button(("Game speed:"), stile)){
					
					
					WorldGenerator.GAME_SPEED++;
					// Speed, difficulty and cell mode each cycle 1, 2, 1: from 2 the increment
					// gives 3, which resets to 1.
					if(WorldGenerator.GAME_SPEED > 2)
					{
						
						WorldGenerator.GAME_SPEED = 1;
					}
		        }				
				

if (GUILayout.Button(("Difficulty:"), stile)){
					
					
					
					WorldGenerator.GAME_DIFFICULTY++;
					if(WorldGenerator.GAME_DIFFICULTY > 2)
					{
						
						WorldGenerator.GAME_DIFFICULTY = 1;
					}
		        }

			
if (GUILayout.Button(("Cells:"), stile)){
					
					
					WorldGenerator.CELL_MODE++;
					if(WorldGenerator.CELL_MODE > 2)
					{
						
						WorldGenerator.CELL_MODE = 1;
					}
		        }


			if (GUILayout.Button("< Back", stile))
				{
					cambiaLuce();
					
					this.homePage=true;
					this.settings =false;
					
					
				}

			
			GUILayout.EndVertical();

				
				GUILayout.EndArea();
			
			
			stile.normal.textColor = Color.cyan;
			// Values sit in the right half beside the buttons; the blank first label stands in for
			// the Settings heading so each value lines up with its button.
			GUILayout.BeginArea(new Rect((Screen.width/2), 10 , Screen.width/2 , Screen.height-10 ));
			
			ArrayList campo = new ArrayList();
			ArrayList velocita = new ArrayList();
			ArrayList precisione = new ArrayList();
			ArrayList cel = new ArrayList();
			
			campo.Add("Map");
			campo.Add("Dynamic");
			campo.Add("Top");
			
			precisione.Add("Normal");
			precisione.Add("High");
			
			velocita.Add("Normal");
			velocita.Add("Slow");
			
			cel.Add("Fixed");
			cel.Add("Dynamic");
			
			
			GUILayout.BeginVertical();
			GUILayout.Label(" " , stile);	
			// Options are 1-based, hence the minus one: CAMERA_MODE must stay in 1 to 3 and the
			// others in 1 to 2. For example GAME_SPEED 2 shows Slow.
			GUILayout.Label((string)campo[(WorldGenerator.CAMERA_MODE-1)] , stile);	
			GUILayout.Label((string)velocita[(WorldGenerator.GAME_SPEED-1)] , stile);
			GUILayout.Label((string)precisione[(WorldGenerator.GAME_DIFFICULTY-1)] , stile);
			GUILayout.Label((string)cel[(WorldGenerator.CELL_MODE-1)] , stile);
			
  
			  
			  
			 
				
			
			  GUILayout.EndVertical();

			
			GUILayout.EndArea();
			
			stile.normal.textColor = Color.yellow;
			
			
			
			
		}
		
		
		
		
		
		
		
		
		
		if(this.help)
		{
			stile.normal.textColor = Color.cyan;
			GUILayout.BeginArea(new Rect((10), 10 , Screen.width-10 , Screen.height-10 ));

			
			// The scroll view's height leaves one font-sized row plus 20 pixels at the bottom for
			// the button below it.
			scrollposition = GUILayout.BeginScrollView(scrollposition, GUILayout.Width(Screen.width-20), GUILayout.Height(Screen.height - this.font_size - 20));
		
			
			GUILayout.Label("Help:" , stile);
			stile.normal.textColor = Color.yellow;
			GUILayout.Label("Touch on screen: move character." , stile);
			GUILayout.Label("Button: filling mode or reload current/next level." , stile);
			GUILayout.Label("Key 'Escape': Exit Game.\n" , stile);
			
			
			stile.normal.textColor = Color.cyan;
			GUILayout.Label("Objectives of the game" , stile);
			stile.normal.textColor = Color.yellow;
			
			
			string stringona ="";
			stringona += "The aim of the game is to fill a percentage of the playing field\nwith beneficial bubbles created by the player (BACK TO LIFE!...).\n\nTo create the bubbles you have to press the red button to \nenter the 'filling mode'.\nOnce you press the button, moving the character\nyou draw the bubble (red trace) and to close it you have to go back\nto the starting point (indicated by the yellow arrows). \n\nEach level has a time limit and presents barriers and random enemies.\n\nIf the red trace (drawing of the bubble) is touched by the main character\nor by an enemy, it explodes canceling the design phase.\nMust reach a sufficient percentage of fill to pass the level (25%).\n";
			
			GUILayout.Label(stringona , stile);
			GUILayout.EndScrollView();
			
			{
				// Touch drags scroll by hand; touch y counts from the bottom while GUI rectangles
				// count from the top, so y is flipped before the hit test.
				Touch touchmove;
				Rect page = new Rect(10 , 10, Screen.width-20 , Screen.height - this.font_size - 20);
				
				for (int i = 0; i < Input.touchCount; ++i) {
					if (page.Contains(new Vector2(Input.touches[i].position.x,(Screen.height - Input.touches[i].position.y))) ) {

					touchmove = Input.touches[i];	
					
					if (touchmove.phase == TouchPhase.Moved) { 
						
						// Deltas are cut to a third; y is added because screen y grows upward, so
						// a 30-pixel upward drag adds 10 to the vertical scroll.
						scrollposition.x -=touchmove.deltaPosition.x/3;
						scrollposition.y +=touchmove.deltaPosition.y/3;
						
					}
					}
				}
		
				
			}
			
			stile.normal.textColor = Color.cyan;
			// On a first run with help unseen, Proceed returns to play with primoHelpVisto set so
			// the new-game warning appears; otherwise help returns to the menu.
			if(primaVolta && !primoHelpVisto)
			{
				if (GUILayout.Button("> Proceed", stile))
				{
					cambiaLuce();
					primoHelpVisto = true;
					this.play =true;
					this.help =false;
					
				}

			}else
			{
			if (GUILayout.Button("< Back to menu", stile))
				{
					cambiaLuce();
					this.homePage=true;
					this.help =false;
					
					
				}
			}

				GUILayout.EndArea();
			stile.normal.textColor = Color.yellow;
			
		}
		
		
		
		
		if(this.about)
		{

			stile.normal.textColor = Color.cyan;
			GUILayout.BeginArea(new Rect((10), 10 , Screen.width-10 , Screen.height-10 ));

			
			scrollposition = GUILayout.BeginScrollView(scrollposition, GUILayout.Width(Screen.width-20), GUILayout.Height(Screen.height - this.font_size - 20));
		
			GUILayout.Label("About:" , stile);
			GUILayout.Label("Back to life 2" , stile);
			
			
			stile.normal.textColor = Color.yellow;
			
			GUILayout.Label("Design: Alex Sample" , stile);
			GUILayout.Label("Programming: Alex Sample" , stile);
			GUILayout.Label("Graphics: Alex Sample" , stile);
			GUILayout.Label("Music: Sample Sound Studio (Robin Example)" , stile);
			GUILayout.Label("Testing: Casey Tester" , stile);
			
			
			
			GUILayout.EndScrollView();
			
			{
				Touch touchmove;
				Rect page = new Rect(10 , 10, Screen.width-20 , Screen.height - this.font_size - 20);
				
				for (int i = 0; i < Input.touchCount; ++i) {
					if (page.Contains(new Vector2(Input.touches[i].position.x,(Screen.height - Input.touches[i].position.y))) ) {

					touchmove = Input.touches[i];	
					
					if (touchmove.phase == TouchPhase.Moved) { 
						
						scrollposition.x -=touchmove.deltaPosition.x/3;
						scrollposition.y +=touchmove.deltaPosition.y/3;
						
					}
					}
				}
		
				
			}
			
			stile.normal.textColor = Color.cyan;
			if (GUILayout.Button("< Back to menu", stile))
				{
					cambiaLuce();
					this.homePage=true;
					this.about=false;
					
				}

			
			GUILayout.EndArea();
			
			stile.normal.textColor = Color.yellow;
				
						
		}
		
		if(this.Exit )
		{
			
			Application.Quit();
			
		}
		
		
		
		
		
		
		
	}
	
	
	/// <summary>
	/// Each channel is drawn from 0.3 to 0.7, keeping the logo light a mid-tone; without an object
	/// named luce_logo nothing changes.
	/// </summary>
	private void cambiaLuce()
	{
		
		float r=Random.Range(0.3f, 0.7f);
		float g=Random.Range(0.3f, 0.7f);
		float b=Random.Range(0.3f, 0.7f);
		
		
		GameObject go =GameObject.Find("luce_logo");
		
		if (go!=null)
		{
			go.light.color = new Color(r,g,b);
			
		}
		
	}
	
}
