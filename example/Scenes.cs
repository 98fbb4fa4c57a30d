// The host's part: the scenes "start", "game" and "final" with the objects they hold, the prefabs,
// and blank materials and clips, as the engine's editor would hold them.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Sets up the ground materials and the prefabs first, then registers the three scene builders.
	/// </summary>
	public static void Register()
	{
		// Each ground material is stored under "materials/" plus its name; the level tests expect
		// the second world to report terreno_mondo2.
		foreach (string name in new[] { "terreno_mondo1", "terreno_mondo2", "terreno_mondo3", "astaSotto" })
			Resources.Register("materials/" + name, new Material(name));

		// AddComponent returns the component, so .gameObject is needed to add a second component
		// to the same prefab.
		Engine.Prefab("cerchioEsplosivo").AddComponent<MeshRenderer>().gameObject.AddComponent<auraEsplosivaController>();
		Engine.Prefab("AuraTurbo").AddComponent<MeshRenderer>().gameObject.AddComponent<auraTurboController>();
		Engine.Prefab("pallaBenefica").AddComponent<MeshRenderer>();
		Engine.Prefab("auraDiRiempimento").AddComponent<MeshRenderer>();
		// Balls are half size and carry a collider, a light and a float that starts switched off.
		GameObject palla = Engine.Prefab("pallaSerpe");
		palla.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		palla.AddComponent<Collider>();
		palla.AddComponent<MeshRenderer>();
		palla.AddComponent<Light>();
		Floating(palla);
		GameObject pezzo = Engine.Prefab("pezzoSerpe");
		// Z starts at 1; the filling test expects a placed piece's Z scale to equal the gap
		// between its two balls.
		pezzo.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		pezzo.AddComponent<Collider>();
		pezzo.AddComponent<MeshRenderer>();
		pezzo.AddComponent<pezzoSerpenteController>();
		GameObject punto = Engine.Prefab("puntoInizialeSerpente");
		punto.AddComponent<Collider>();
		punto.AddComponent<LineRenderer>();
		GameObject serpente = Engine.Prefab("serpente");
		serpente.AddComponent<Rigidbody>();
		Floating(serpente);
		serpente.AddComponent<serpenteController>();

		Engine.RegisterScene("start", Start);
		Engine.RegisterScene("final", Final);
		Engine.RegisterScene("game", Game);
	}

	/// <summary>
	/// Adds the float behaviour switched off. Once something enables it, it moves at 2 with an
	/// offset of 1 on both X and Z.
	/// </summary>
	static void Floating(GameObject go)
	{
		galleggia g = go.AddComponent<galleggia>();
		g.enabled = false;
		g.velocity = 2;
		g.traslazioneAggiunta = 1;
		g.cambiaX = g.cambiaZ = true;
	}

	/// <summary>
	/// Every scene object is made here, so its name and world position are set before any component
	/// is added.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static void Start()
	{
		Make("Main Camera", 0, 1, -10).AddComponent<Camera>();
		Make("oggetto_sigla", 0, 0, 0).AddComponent<MeshRenderer>();
		Make("stella_della_vita", 0, 0, 0).AddComponent<MeshRenderer>();
		Make("luce_logo", 0, 5, 0).AddComponent<Light>();
		Make("menu", 0, 0, 0).AddComponent<startGUI>();
	}

	static void Final()
	{
		Make("menu", 0, 0, 0).AddComponent<finalGUI>();
		Make("luce_logo", 0, 5, 0).AddComponent<Light>();
	}

	static void Game()
	{
		// The camera starts 60 above the ground; the map camera test expects (x, 60, z) over the
		// player.
		GameObject camera = Make("Main Camera", 0, 60, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraMappaController>();
		// The player, pickups and obstacles all sit at height 6.5, which the filling test sees as
		// the y of "(6, 6.5, 0)".
		GameObject sphere = Make("Main Sphere", 0, 6.5f, 0);
		sphere.AddComponent<Collider>();
		sphere.AddComponent<Rigidbody>();
		soundController sound = Make("soundController", 0, 0, 0).AddComponent<soundController>();
		sound.musicaSottofondoGameMondo1 = new AudioClip("musica_mondo1");
		sound.musicaSottofondoGameMondo2 = new AudioClip("musica_mondo2");
		sound.musicaSottofondoGameMondo3 = new AudioClip("musica_mondo3");
		sound.esplosioneBonus = new AudioClip("esplosione_bonus");
		sound.esplosioneNemicoPiccolo = new AudioClip("esplosione_nemico_piccolo");
		sound.esplosioneNemicoGrosso = new AudioClip("esplosione_nemico_grosso");
		sound.collisionePalla = new AudioClip("collisione_palla");
		sound.suonoCostruzioneSerpente = new AudioClip("costruzione_serpente");
		GameObject terreno = Make("terreno", 0, 0, 0);
		// The ground spans scenaWidth on X and Z, read when the scene is built.
		terreno.transform.localScale = new Vector3(WorldGenerator.scenaWidth, 1, WorldGenerator.scenaWidth);
		terreno.AddComponent<MeshRenderer>();
		terreno.AddComponent<terrenoController>();
		Make("GUIbuttonFIRE", 0, 0, 0).AddComponent<GestioneTouchButton>();
		Make("gameLogic", 0, 0, 0).AddComponent<gameLogicController>();
		// Two of each pickup, mirrored through the origin; the pickup tests count them by name, as
		// in "bonusTempo x2".
		Pickup<bonusController>("bonusTempo", 5, -5);
		Pickup<bonusController>("bonusTempo", -5, 5);
		Pickup<bonusSpeedController>("bonusVelocita", 5, 5);
		Pickup<bonusSpeedController>("bonusVelocita", -5, -5);
		Pickup<bonusDisinfettaController>("bonusPotenza", 8, 0);
		Pickup<bonusDisinfettaController>("bonusPotenza", -8, 0);
		Make("ostacolo", 3, 6.5f, 8).AddComponent<Collider>().gameObject.AddComponent<MeshRenderer>();
		Make("ostacolo", -3, 6.5f, -8).AddComponent<Collider>().gameObject.AddComponent<MeshRenderer>();
	}

	/// <summary>
	/// Places a pickup at the player's height with a collider, a renderer and the behaviour T.
	/// </summary>
	static void Pickup<T>(string name, float x, float z) where T : Component
	{
		GameObject go = Make(name, x, 6.5f, z);
		go.AddComponent<Collider>();
		go.AddComponent<MeshRenderer>();
		go.AddComponent<T>();
	}
}
