/*
 * Runs one level of a 2D lander game in Unity. It turns keyboard and touch input into thrust,
 * rotation and zoom on a Rigidbody2D, burning fuel as it goes, and sorts collisions into crash,
 * landing, refuelling, base pickup or finish. It also draws the controls and the result screens
 * with IMGUI. Update sets the arriba/derecha/izquierda flags, and FixedUpdate applies them, clears
 * them and publishes rounded telemetry into static fields. The phase flags intro0, intro1 and
 * intro2 and the static flags muerto, estaMuerto, fin and pause are shared by every callback, and
 * Time.timeScale 0 freezes play. A completed run writes its time, best time and stars to
 * PlayerPrefs under keys built from the scene name.
 */
using UnityEngine;

public class movimiento_OK : MonoBehaviour {
		
	/// <summary>
	/// Public static so other scripts can read it. It is written only in the branch of FixedUpdate
	/// that runs while the craft is alive, so it keeps its last value after a crash.
	/// </summary>
	public static float distance;
	
	/// <summary>
	/// Start rescales the font sizes of most of these styles to the screen width. stylePlay,
	/// styleFondoGris and styleFondoTransparente keep their Inspector sizes.
	/// </summary>
	public GUIStyle stylePlay;
	public GUIStyle styleFondoGris;
	public GUIStyle styleFondoTransparente;
	public GUIStyle styleOro;
	public GUIStyle stylePlata;
	public GUIStyle styleBronce;
	public GUIStyle styleIzquierda;
	public GUIStyle styleDerecha;
	public GUIStyle styleArriba;
	public GUIStyle styleMas;
	public GUIStyle styleMenos;
	public GUIStyle stylePause;
	public GUIStyle styleExit;
	public GUIStyle styleRetry;
	public GUIStyle styleNext;
	public GUIStyle styleResume;
	public GUIStyle styleFondo;
	public GUIStyle styleResultado;
	public GUIStyle styleTiempos;
	public GUIStyle stylePress;
	
	/// <summary>
	/// One texture is used for every star drawn, both beside the time thresholds and in the row of
	/// stars earned.
	/// </summary>
	public Texture estrellaImagen;
	
	/// <summary>
	/// Seconds since death, which drive the explosion fade. Nothing in this class sets it back to
	/// zero, so it starts over only when the scene loads again.
	/// </summary>
	private float tiempoMuerto;
	/// <summary>
	/// Grows every physics step. Its fractional part is the blinking alpha of the "faltan" marker.
	/// </summary>
	private float tiempoAlpha;
	/// <summary>
	/// The txt* values are snapshots rounded to two decimals, rewritten each physics step while
	/// alive so other scripts can read them. Collision handlers overwrite txtAltura and txtEstado.
	/// </summary>
	public static float txtGasolina;
	public static string txtEstado;
	public static float txtvX;
	public static float txtvY;
	public static float txtAltura;
	public static float txtAltitud;
	public static float txtLatitud;
	public static float txtTiempo;
	public static float txtDistancia;
	/// <summary>
	/// Set when the craft touches the finish with the wrong base count. While it is set, the
	/// "faltan" marker sits over the finish. Leaving the finish collider clears it.
	/// </summary>
	private bool faltanBases;
	/// <summary>
	/// Result of todasBases: 1 when the collected base count matches the count this scene requires,
	/// otherwise 0.
	/// </summary>
	private int todasLasBases;
	
	/// <summary>
	/// Fuel, normally 0 to 100. Each physics step with a rotation held costs 0.05, and main thrust
	/// costs 0.15. The check is only gasolina&gt;0 before the subtraction, so the value can end
	/// slightly below zero (0.1 - 0.15 = -0.05). For that reason the published txtGasolina is
	/// clamped to 0.
	/// </summary>
	public float gasolina = 100;
	/// <summary>
	/// Static flags that are true while the zoom-out (Z) or zoom-in (X) control is held.
	/// </summary>
	public static bool zMenos;
	public static bool zMas;
	/// <summary>
	/// Update sets these from input, and FixedUpdate consumes them. If several physics steps run
	/// between two Updates, only the first of them applies the thrust, because FixedUpdate clears
	/// each flag after using it.
	/// </summary>
	private bool arriba;
	private bool derecha;
	private bool izquierda;
	private bool abajo;
	/// <summary>
	/// Set by OnCollisionStay2D on a crash or when the craft is stranded without fuel. estaMuerto
	/// follows two seconds later, once the explosion has played, and only then does the game-over
	/// screen appear.
	/// </summary>
	public static bool muerto;
	public static bool estaMuerto;
	private GameObject meta;
	private GameObject fuego;
	private GameObject fuegoD;
	private GameObject fuegoI;
	private GameObject lFuel;
	private GameObject nFuel;
	/// <summary>
	/// Set when the finish is reached with all required bases. It also blocks any further collision
	/// handling, so the results are written only once.
	/// </summary>
	public static bool fin;
	private GameObject explosion;
	/// <summary>
	/// Limits the first-contact debug log to once per contact. OnCollisionExit2D sets it back to
	/// true.
	/// </summary>
	private bool primera = true;
	/// <summary>
	/// Set the first time main thrust is pressed. The mission timer does not run before that.
	/// </summary>
	private bool empezado;
	/// <summary>
	/// Phases: intro0 shows the instruction screen with time frozen; intro1 waits for the first
	/// thrust; intro2 is normal play.
	/// </summary>
	private bool intro0;
	private bool intro1;
	public static bool intro2;
	public static bool pause;
	public static bool paused;
	
	private GameObject faltan;
	
	/// <summary>
	/// Mission time in seconds. It grows only while empezado and intro2 are true and the craft is
	/// not dead, so time spent frozen or waiting is never counted.
	/// </summary>
	private float tiempo;
	
	public AudioSource sonidoBaseBase;
	public AudioSource sonidoGasolina;
	public AudioSource sonidoExplosion;
	public AudioSource sonidoRepostar;
	public AudioSource sonidoMisionOK;
	public AudioSource sonidoPropulsion;
	/// <summary>
	/// Guards that keep a one-shot sound from restarting on every physics step while the same
	/// condition lasts.
	/// </summary>
	private bool sonandoExplosion;
	private bool sonandoMisionOK;
	private bool sonandoRepostar;
	private bool sonandoPropulsion;
	
	/// <summary>
	/// Number of bases required per scene, compared for exact equality with numBases in todasBases.
	/// For example, scene "m1p4" needs exactly 1.
	/// </summary>
	private int bases11 = 0;
	private int bases12 = 0;
	private int bases13 = 0;
	private int bases14 = 1;
	private int bases15 = 1;
	private int bases16 = 2;
	private int bases17 = 3;
	private int bases18 = 3;
	private int bases19 = 2;
	private int bases110 = 3;
	
	private int bases21 = 0;
	private int bases22 = 1;
	private int bases23 = 0;
	private int bases24 = 1;
	private int bases25 = 1;
	private int bases26 = 1;
	private int bases27 = 1;
	private int bases28 = 0;
	private int bases29 = 1;
	private int bases210 = 3;
	
	/// <summary>
	/// Star thresholds in seconds per scene: a time below e gives 3 stars, below ee gives 2, below
	/// eee gives 1, and anything slower gives none. For "m1p1", 18.5 s is not below 17 but is below
	/// 21, so the run gets 2 stars.
	/// </summary>
	private const float e11 = 17;
	private const float ee11 = 21;
	private const float eee11 = 27;
	private const float e12 = 17;
	private const float ee12 = 20;
	private const float eee12 = 26;
	private const float e13 = 26;
	private const float ee13 = 30;
	private const float eee13 = 35;
	private const float e14 = 57;
	private const float ee14 = 61;
	private const float eee14 = 70;
	private const float e15 = 57;
	private const float ee15 = 61;
	private const float eee15 = 70;
	private const float e16 = 55;
	private const float ee16 = 60;
	private const float eee16 = 70;
	private const float e17 = 100;
	private const float ee17 = 110;
	private const float eee17 = 120;
	private const float e18 = 95;
	private const float ee18 = 105;
	private const float eee18 = 115;
	private const float e19 = 65;
	private const float ee19 = 70;
	private const float eee19 = 85;
	private const float e110 = 120;
	private const float ee110 = 130;
	private const float eee110 = 160;
		
	private const float e21 = 20;
	private const float ee21 = 25;
	private const float eee21 = 44;
	private const float e22 = 28;
	private const float ee22 = 37;
	private const float eee22 = 50;
	private const float e23 = 50;
	private const float ee23 = 60;
	private const float eee23 = 90;
	private const float e24 = 50;
	private const float ee24 = 61;
	private const float eee24 = 90;
	private const float e25 = 40;
	private const float ee25 = 51;
	private const float eee25 = 80;
	private const float e26 = 35;
	private const float ee26 = 50;
	private const float eee26 = 80;
	private const float e27 = 100;
	private const float ee27 = 116;
	private const float eee27 = 140;
	private const float e28 = 75;
	private const float ee28 = 85;
	private const float eee28 = 115;
	private const float e29 = 75;
	private const float ee29 = 88;
	private const float eee29 = 105;
	private const float e210 = 90;
	private const float ee210 = 130;
	private const float eee210 = 160;
	
	/// <summary>
	/// The three lines of text on the intro0 instruction screen.
	/// </summary>
	private string introm11 = "You have to arrive at the goal in the shortest time possible";
	private string introm12 = "Bases are mandatory";
	private string introm13 = "Be careful with the meteors";
	
	/// <summary>
	/// The thresholds are built into these texts when the fields are initialised, so a float
	/// constant of 17 reads "finish the mission within 17 seconds". Changing a constant updates
	/// both its text and the star rule in ponEstrellas.
	/// </summary>
	private string em1p1 = "finish the mission within "+e11+" seconds";
	private string eem1p1 = "finish the mission within "+ee11+" seconds";
	private string eeem1p1 = "finish the mission within "+eee11+" seconds";
	private string em1p2 = "finish the mission within "+e12+" seconds";
	private string eem1p2 = "finish the mission within "+ee12+" seconds";
	private string eeem1p2 = "finish the mission within "+eee12+" seconds";
	private string em1p3 = "finish the mission within "+e13+" seconds";
	private string eem1p3 = "finish the mission within "+ee13+" seconds";
	private string eeem1p3 = "finish the mission within "+eee13+" seconds";
	private string em1p4 = "finish the mission within "+e14+" seconds";
	private string eem1p4 = "finish the mission within "+ee14+" seconds";
	private string eeem1p4 = "finish the mission within "+eee14+" seconds";
	private string em1p5 = "finish the mission within "+e15+" seconds";
	private string eem1p5 = "finish the mission within "+ee15+" seconds";
	private string eeem1p5 = "finish the mission within "+eee15+" seconds";
	private string em1p6 = "finish the mission within "+e16+" seconds";
	private string eem1p6 = "finish the mission within "+ee16+" seconds";
	private string eeem1p6 = "finish the mission within "+eee16+" seconds";
	private string em1p7 = "finish the mission within "+e17+" seconds";
	private string eem1p7 = "finish the mission within "+ee17+" seconds";
	private string eeem1p7 = "finish the mission within "+eee17+" seconds";
	private string em1p8 = "finish the mission within "+e18+" seconds";
	private string eem1p8 = "finish the mission within "+ee18+" seconds";
	private string eeem1p8 = "finish the mission within "+eee18+" seconds";
	private string em1p9 = "finish the mission within "+e19+" seconds";
	private string eem1p9 = "finish the mission within "+ee19+" seconds";
	private string eeem1p9 = "finish the mission within "+eee19+" seconds";
	private string em1p10 = "finish the mission within "+e110+" seconds";
	private string eem1p10 = "finish the mission within "+ee110+" seconds";
	private string eeem1p10 = "finish the mission within "+eee110+" seconds";
	
	private string em2p1 = "finish the mission within "+e21+" seconds";
	private string eem2p1 = "finish the mission within "+ee21+" seconds";
	private string eeem2p1 = "finish the mission within "+eee21+" seconds";
	private string em2p2 = "finish the mission within "+e22+" seconds";
	private string eem2p2 = "finish the mission within "+ee22+" seconds";
	private string eeem2p2 = "finish the mission within "+eee22+" seconds";
	private string em2p3 = "finish the mission within "+e23+" seconds";
	private string eem2p3 = "finish the mission within "+ee23+" seconds";
	private string eeem2p3 = "finish the mission within "+eee23+" seconds";
	private string em2p4 = "finish the mission within "+e24+" seconds";
	private string eem2p4 = "finish the mission within "+ee24+" seconds";
	private string eeem2p4 = "finish the mission within "+eee24+" seconds";
	private string em2p5 = "finish the mission within "+e25+" seconds";
	private string eem2p5 = "finish the mission within "+ee25+" seconds";
	private string eeem2p5 = "finish the mission within "+eee25+" seconds";
	private string em2p6 = "finish the mission within "+e26+" seconds";
	private string eem2p6 = "finish the mission within "+ee26+" seconds";
	private string eeem2p6 = "finish the mission within "+eee26+" seconds";
	private string em2p7 = "finish the mission within "+e27+" seconds";
	private string eem2p7 = "finish the mission within "+ee27+" seconds";
	private string eeem2p7 = "finish the mission within "+eee27+" seconds";
	private string em2p8 = "finish the mission within "+e28+" seconds";
	private string eem2p8 = "finish the mission within "+ee28+" seconds";
	private string eeem2p8 = "finish the mission within "+eee28+" seconds";
	private string em2p9 = "finish the mission within "+e29+" seconds";
	private string eem2p9 = "finish the mission within "+ee29+" seconds";
	private string eeem2p9 = "finish the mission within "+eee29+" seconds";
	private string em2p10 = "finish the mission within "+e210+" seconds";
	private string eem2p10 = "finish the mission within "+ee210+" seconds";
	private string eeem2p10 = "finish the mission within "+eee210+" seconds";
	
	/// <summary>
	/// The touch rectangles below are in pixel coordinates with the origin at the bottom-left,
	/// matching Input touch positions. OnGUI draws the same rectangles with y flipped to
	/// Screen.height - y - height.
	/// </summary>
	private float AnIzq;
	private float AlIzq;
	private float xIzq;
	private float yIzq;
	
	private float AnDer;
	private float AlDer;
	private float xDer;
	private float yDer;
	
	private float AnArr;
	private float AlArr;
	private float xArr;
	private float yArr;
	
	private float AnMas;
	private float AlMas;
	private float xMas;
	private float yMas;
	
	private float AnMen;
	private float AlMen;
	private float xMen;
	private float yMen;
	
	private float AnPau;
	private float AlPau;
	private float xPau;
	private float yPau;

	/// <summary>
	/// Font sizes are integer arithmetic, so the multiplication happens before the division
	/// truncates. A size of 25 on a 1000-pixel-wide screen becomes 25*1000/1280 = 19.
	/// </summary>
	void Start () {
		styleOro.fontSize = styleOro.fontSize * Screen.width / 1280;
		stylePlata.fontSize = stylePlata.fontSize * Screen.width / 1280;
		styleBronce.fontSize = styleBronce.fontSize * Screen.width / 1280;
		styleIzquierda.fontSize = styleIzquierda.fontSize * Screen.width / 1280;
		styleDerecha.fontSize = styleDerecha.fontSize * Screen.width / 1280;
		styleArriba.fontSize = styleArriba.fontSize * Screen.width / 1280;
		styleMas.fontSize = styleMas.fontSize * Screen.width / 1280;
		styleMenos.fontSize = styleMenos.fontSize * Screen.width / 1280;
		stylePause.fontSize = stylePause.fontSize * Screen.width / 1280;
		styleExit.fontSize = styleExit.fontSize * Screen.width / 1280;
		styleRetry.fontSize = styleRetry.fontSize * Screen.width / 1280;
		styleNext.fontSize = styleNext.fontSize * Screen.width / 1280;
		styleResume.fontSize = styleResume.fontSize * Screen.width / 1280;
		styleFondo.fontSize = styleFondo.fontSize * Screen.width / 1280;
		styleResultado.fontSize = styleResultado.fontSize * Screen.width / 1280;
		styleTiempos.fontSize = styleTiempos.fontSize * Screen.width / 1280;
		stylePress.fontSize = stylePress.fontSize * Screen.width / 1280;
		
		// These objects are looked up by name or tag and must exist in the scene, or the later
		// GetComponent calls fail. The flames, the fuel warnings and the explosion start fully
		// transparent.
		meta = GameObject.Find("finish");
		fuego = GameObject.FindGameObjectWithTag("fuego");
		Color c = fuego.GetComponent<Renderer>().material.color;
		c.a = 0;
		fuego.GetComponent<Renderer>().material.color = c;
		fuegoD = GameObject.Find("fuegoD");
		Color d = fuegoD.GetComponent<Renderer>().material.color;
		d.a = 0;
		fuegoD.GetComponent<Renderer>().material.color = d;
		fuegoI = GameObject.Find("fuegoI");
		Color e = fuegoI.GetComponent<Renderer>().material.color;
		e.a = 0;
		fuegoI.GetComponent<Renderer>().material.color = e;
		lFuel = GameObject.Find("lowFuel");
		Color f = lFuel.GetComponent<Renderer>().material.color;
		f.a = 0;
		lFuel.GetComponent<Renderer>().material.color = f;
		nFuel = GameObject.Find("noFuel");
		Color g = nFuel.GetComponent<Renderer>().material.color;
		g.a = 0;
		nFuel.GetComponent<Renderer>().material.color = g;
		faltan = GameObject.Find("faltan");
		
		explosion = GameObject.FindGameObjectWithTag("explosion");
		Color h = explosion.GetComponent<Renderer>().material.color;
		h.a = 0;
		explosion.GetComponent<Renderer>().material.color = h;
		
		// Screen sizes are ints, so these divisions truncate. On a 1280x720 screen the left button
		// is 160x120 at (0,60), the right button sits at x=160, and the thrust button is 320 wide
		// at x=960. Zoom buttons are 128 square at y=360 (plus) and y=232 (minus). The pause
		// button is 128 square at (576,592).
		AnIzq=Screen.width/8;
		AlIzq=Screen.height/6;
		xIzq=0;
		yIzq=(0+AlIzq/2);
		
		AnDer=AnIzq;
		AlDer=AlIzq;
		xDer=xIzq+AnIzq;
		yDer=(0+AlIzq/2);
		
		AnArr=AnIzq*2;
		AlArr=AlIzq;
		xArr=Screen.width-AnArr;
		yArr=(0+AlIzq/2);
		
		AnMas=Screen.width/10;
		AlMas=AnMas;
		xMas= 0;
		yMas=(Screen.height/2);
		
		AnMen=AnMas;
		AlMen=AnMas;
		xMen= 0;
		yMen=(Screen.height/2)-AlMen;
		
		AnPau=AnMas;
		AlPau=AnMas;
		xPau= Screen.width/2-AnPau/2;
		yPau=(Screen.height-AlPau);
		
		// The level starts frozen on the instruction screen. Static fields keep their values
		// across scene loads, so the shared state is reset here each time the level loads.
		Time.timeScale=0;
		intro0=true;
		intro1=false;
		intro2=false;	
		pause=false;
		PlayerPrefs.SetInt("Pause",0);
		PlayerPrefs.Save();
		muerto=false;
		fin=false;
	}
	
	void Update () {
		// When the "PrimeraVez" preference is 0, the instruction screen is skipped and the game
		// waits in intro1 with time running. It is 0 after any run has begun, or after Retry, and
		// defaults to 1. The check repeats every frame until intro2 becomes true.
		if(PlayerPrefs.GetInt("PrimeraVez", 1)==0 && !intro2)
		{
			intro0=false;
			intro1=true;
			Time.timeScale=1;
		}
		if (intro0)
		{
		}
		
		else if(intro2 || intro1 || !muerto)
		{
			// The preference is written and saved on every frame that the timer runs, and the next
			// load of the level reads it.
			if(empezado && !muerto && intro2)
			{
				tiempo+= Time.deltaTime;
				PlayerPrefs.SetInt("PrimeraVez",0);
				PlayerPrefs.Save();
			}
			
			// The first two touches are each tested against the button rectangle with strict
			// bounds, so two controls can be held at once. The first thrust also ends intro1,
			// starts time and sets the camera zoom to 1.
			if( Input.GetKey(KeyCode.UpArrow) ||  (Input.touchCount > 0 && (Input.GetTouch (0).position.y > yArr && Input.GetTouch (0).position.y < yArr+AlArr && Input.GetTouch (0).position.x > xArr && Input.GetTouch (0).position.x < xArr+AnArr)) || (Input.touchCount>1 && Input.GetTouch (1).position.y > yArr && Input.GetTouch (1).position.y < yArr+AlArr && Input.GetTouch (1).position.x > xArr && Input.GetTouch (1).position.x < xArr+AnArr) ) {
				if(intro1)
				{
					intro1=false;
					intro2=true;
					Time.timeScale=1;
					Camera.main.orthographicSize=1;
				}
				arriba = true;
				empezado=true;
			} else arriba = false;
			// Rotation input also leaves intro1 and starts time, but it leaves the zoom unchanged.
			if(Input.GetKey(KeyCode.RightArrow) || (Input.touchCount > 0 && (Input.GetTouch (0).position.y > yDer && Input.GetTouch (0).position.y < yDer+AlDer && Input.GetTouch (0).position.x > xDer && Input.GetTouch (0).position.x < xDer+AnDer)) || (Input.touchCount>1 && Input.GetTouch (1).position.y > yDer && Input.GetTouch (1).position.y < yDer+AlDer && Input.GetTouch (1).position.x > xDer && Input.GetTouch (1).position.x < xDer+AnDer) ) {
				if(intro1)
				{
					intro1=false;
					intro2=true;
					Time.timeScale=1;
				}
				derecha = true;
			} else derecha = false;
			if(Input.GetKey(KeyCode.LeftArrow) || (Input.touchCount > 0 && (Input.GetTouch (0).position.y > yIzq && Input.GetTouch (0).position.y < yIzq+AlIzq && Input.GetTouch (0).position.x > xIzq && Input.GetTouch (0).position.x < xIzq+AnIzq)) || (Input.touchCount>1 && Input.GetTouch (1).position.y > yIzq && Input.GetTouch (1).position.y < yIzq+AlIzq && Input.GetTouch (1).position.x > xIzq && Input.GetTouch (1).position.x < xIzq+AnIzq) ) {
				if(intro1)
				{
					intro1=false;
					intro2=true;
					Time.timeScale=1;
				}
				izquierda = true;
			} else izquierda = false;
			// Zooms out by 4 units per second of scaled time, but only if the step would stay at
			// or below 11. At size 10.98 with a 0.02 step, 11.06 is rejected, so the size stops
			// just short of 11. While paused, deltaTime is 0 and nothing changes.
			if(Input.GetKey(KeyCode.Z) || (Input.touchCount > 0 && (Input.GetTouch (0).position.y > yMen && Input.GetTouch (0).position.y < yMen+AlMen && Input.GetTouch (0).position.x > xMen && Input.GetTouch (0).position.x < xMen+AnMen)) || (Input.touchCount>1 && Input.GetTouch (1).position.y > yMen && Input.GetTouch (1).position.y < yMen+AlMen && Input.GetTouch (1).position.x > xMen && Input.GetTouch (1).position.x < xMen+AnMen) ) {
				zMenos = true;
				if(Camera.main.orthographicSize+4*Time.deltaTime<=11)
					Camera.main.orthographicSize=(Camera.main.orthographicSize+4*Time.deltaTime);
			} else zMenos = false;
			// Zooms in by the same rate, stopping at a minimum orthographic size of 1.
			if(Input.GetKey(KeyCode.X) || (Input.touchCount > 0 && (Input.GetTouch (0).position.y > yMas && Input.GetTouch (0).position.y < yMas+AlMas && Input.GetTouch (0).position.x > xMas && Input.GetTouch (0).position.x < xMas+AnMas)) || (Input.touchCount>1 && Input.GetTouch (1).position.y > yMas && Input.GetTouch (1).position.y < yMas+AlMas && Input.GetTouch (1).position.x > xMas && Input.GetTouch (1).position.x < xMas+AnMas) ) {
				zMas = true;
				if(Camera.main.orthographicSize-4*Time.deltaTime>=1)
					Camera.main.orthographicSize=(Camera.main.orthographicSize-4*Time.deltaTime);
			} else zMas = false;
			// The P key or the pause button only ever turns pause on. While pause is off, the else
			// branch saves Pause=0 on every frame.
			if(Input.GetKey(KeyCode.P) || (Input.touchCount > 0 && (Input.GetTouch (0).position.y > yPau && Input.GetTouch (0).position.y < yPau+AlPau && Input.GetTouch (0).position.x > xPau && Input.GetTouch (0).position.x < xPau+AnPau)) || (Input.touchCount>1 && Input.GetTouch (1).position.y > yPau && Input.GetTouch (1).position.y < yPau+AlPau && Input.GetTouch (1).position.x > xPau && Input.GetTouch (1).position.x < xPau+AnPau))  {
				sonidoPropulsion.mute = true;
				sonidoGasolina.mute = true;
				pause=true;
				PlayerPrefs.SetInt("Pause",1);
				PlayerPrefs.Save();
				Time.timeScale=0;
			} else if(!pause)
			{
				pause=false;
				PlayerPrefs.SetInt("Pause",0);
				PlayerPrefs.Save();
			}
		}
		// Escape toggles pause during play. On the game-over or instruction screen it returns to
		// the world menu instead. When fin is set and neither estaMuerto nor intro0 is, Escape
		// does nothing.
		if(Input.GetKeyDown(KeyCode.Escape))
			if(!fin && !estaMuerto && !intro0)
			{
				if(!pause)
				{
					sonidoPropulsion.mute = true;
					sonidoGasolina.mute = true;
					pause=true;
					PlayerPrefs.SetInt("Pause",1);
					PlayerPrefs.Save();
					Time.timeScale=0;
				}
				else if(pause)
				{
					// Sound is not unmuted here. FixedUpdate recomputes the mute state on its next
					// step once time runs again.
					Time.timeScale=1;
					pause=false;
					PlayerPrefs.SetInt("Pause",0);
					PlayerPrefs.Save();
				}
			}
			else if(estaMuerto || intro0)
			{
				// The menu name is "menuMundo" followed by the second character of the scene name,
				// so "m2p5" loads "menuMundo2". The statics are cleared because they survive the
				// scene load.
				Application.LoadLevel("menuMundo"+(Application.loadedLevelName.Substring(1,1)));
				Time.timeScale=1;
				pause=false;
				PlayerPrefs.SetInt("Pause",0);
				PlayerPrefs.Save();
				estaMuerto=false;
				muerto=false;
				fin=false;
			}
	}
	
	void FixedUpdate() {
		// The explosion alpha is |1-|tiempoMuerto-1||, which rises from 0 to 1 over the first
		// second and falls back to 0 at two seconds (0.5 at t=0.5, 1 at t=1, 0.5 at t=1.5). The
		// craft and its flames fade as 1-1.5t and vanish at about 0.67 s.
		if(muerto) {
			if(!sonandoExplosion)
			{
				sonidoExplosion.Play();
				sonandoExplosion=true;
			}
			
			tiempoMuerto+= Time.deltaTime;
			Color c = explosion.GetComponent<Renderer>().material.color;
			c.a = Mathf.Abs(1-Mathf.Abs(-1+tiempoMuerto));
			explosion.GetComponent<Renderer>().material.color = c;
			
			Color c1 = GetComponent<Renderer>().material.color;
			c1.a = 1-tiempoMuerto*1.5f;
			GetComponent<Renderer>().material.color = c1;
			Color c2 = fuego.GetComponent<Renderer>().material.color;
			c2.a = 1-tiempoMuerto*1.5f;
			fuego.GetComponent<Renderer>().material.color = c2;
			Color c3 = fuegoI.GetComponent<Renderer>().material.color;
			c3.a = 1-tiempoMuerto*1.5f;
			fuegoI.GetComponent<Renderer>().material.color = c3;
			Color c4 = fuegoD.GetComponent<Renderer>().material.color;
			c4.a = 1-tiempoMuerto*1.5f;
			fuegoD.GetComponent<Renderer>().material.color = c4;
			
			// After two seconds the game-over state is set and time is frozen, which also stops
			// FixedUpdate from running.
			if(tiempoMuerto>2)
			{
				estaMuerto=true;
				Time.timeScale=0;
			}
		} else {
			// This block is skipped only when fin and pause are both set. Otherwise it decides the
			// thrust sound and the fuel warnings.
			if(!fin || !pause )
			{
				if((arriba || derecha || izquierda) && gasolina>0)
				{
					sonidoPropulsion.mute = false;
				}
				else sonidoPropulsion.mute = true;
				// The warnings blink with alpha Time.time%1, a sawtooth that repeats every second.
				// The empty-tank warning replaces the low-fuel warning (below 25), and each hides
				// the other.
				if(gasolina<=0)
				{
				sonidoGasolina.mute = false;
				Color c5 = nFuel.GetComponent<Renderer>().material.color;
				c5.a = Time.time%1.0F;
				nFuel.GetComponent<Renderer>().material.color = c5;
				Color c6 = lFuel.GetComponent<Renderer>().material.color;
				c6.a = 0;
				lFuel.GetComponent<Renderer>().material.color = c6;
				} else if(gasolina<25)
				{
				sonidoGasolina.mute = false;
				Color c7 = lFuel.GetComponent<Renderer>().material.color;
				c7.a = Time.time%1.0F;
				lFuel.GetComponent<Renderer>().material.color = c7;
				Color c8 = nFuel.GetComponent<Renderer>().material.color;
				c8.a = 0;
				nFuel.GetComponent<Renderer>().material.color = c8;
				} else 
				{
				sonidoGasolina.mute = true;
				Color c9 = lFuel.GetComponent<Renderer>().material.color;
				c9.a = 0;
				lFuel.GetComponent<Renderer>().material.color = c9;
				Color c10 = nFuel.GetComponent<Renderer>().material.color;
				c10.a = 0;
				nFuel.GetComponent<Renderer>().material.color = c10;
				}
			} else {
					sonidoPropulsion.mute = true;
					sonidoGasolina.mute = true;
			}
			
			// The ray starts 0.15 below the craft's position and points straight down. The height
			// is the vertical gap to whatever it hits, and infinite when nothing lies below.
			RaycastHit2D hit = Physics2D.Raycast(new Vector2(transform.position.x,transform.position.y-0.15f),-Vector2.up);
			if (hit) distance = Mathf.Abs(hit.point.y-transform.position.y);
			else distance = Mathf.Infinity;
			// Rounding to two decimals: 3.14159 becomes 314.159, then 314, then 3.14.
			txtAltura = Mathf.Round(distance*100f)/100f;
			txtvX = Mathf.Round(GetComponent<Rigidbody2D>().velocity.x*100f)/100f;
			txtvY = Mathf.Round(GetComponent<Rigidbody2D>().velocity.y*100f)/100f;
			txtAltitud = Mathf.Round(transform.position.y*100f)/100f;
			txtLatitud = Mathf.Round(transform.position.x*100f)/100f;
			txtGasolina = Mathf.Round(gasolina*100f)/100f;
			txtTiempo = Mathf.Round(tiempo*100f)/100f;
			if(gasolina<=0) txtGasolina=0;
			// Unity runs the collision callbacks after FixedUpdate in each physics step. While the
			// craft touches something, OnCollisionStay2D therefore overwrites "FLYING" with the
			// landing state.
			txtEstado="FLYING";
			txtDistancia = Mathf.Round(Vector2.Distance(meta.transform.position,transform.position)*100f)/100f;
	
			// Rotates the craft clockwise at 150 degrees per second. The two fuel warnings are
			// rotated by the opposite amount. Clearing the flag means one Update of input drives
			// at most one physics step.
			if(derecha && gasolina>0) {
				Color c = fuegoD.GetComponent<Renderer>().material.color;
				c.a = 1.0F;
				fuegoD.GetComponent<Renderer>().material.color = c;
				gasolina-=0.05f;
				transform.Rotate(Vector3.forward * -150 * Time.deltaTime);
				lFuel.transform.Rotate ((Vector3.forward * -150 * Time.deltaTime)*-1);
				nFuel.transform.Rotate ((Vector3.forward * -150 * Time.deltaTime)*-1);
				
				derecha = false;
			} else {
				Color c = fuegoD.GetComponent<Renderer>().material.color;
				c.a = 0;
				fuegoD.GetComponent<Renderer>().material.color = c;
			}
			// The mirror of the right turn: counter-clockwise at 150 degrees per second, with the
			// same fuel cost and the same opposite rotation of the warnings.
			if(izquierda && gasolina>0) {
				Color c1 = fuegoI.GetComponent<Renderer>().material.color;
				c1.a = 1.0F;
				fuegoI.GetComponent<Renderer>().material.color = c1;
				gasolina-=0.05f;
				transform.Rotate(Vector3.forward * 150 * Time.deltaTime);
				lFuel.transform.Rotate ((Vector3.forward * 150 * Time.deltaTime)*-1);
				nFuel.transform.Rotate ((Vector3.forward * 150 * Time.deltaTime)*-1);
	
				izquierda = false;
			} else {
				Color c1 = fuegoI.GetComponent<Renderer>().material.color;
				c1.a = 0;
				fuegoI.GetComponent<Renderer>().material.color = c1;
			}
			// Main thrust turns the z rotation angle into a force of at most 1/200 on each axis.
			// At z=30: signox=-1 and signoy=1; coordy folds to 90-(30-90)=150 and then 150%90=60,
			// while coordx stays 30. The force is (-30/90/200, 60/90/200), about (-0.00167,
			// 0.00333).
			if(arriba && gasolina>0) {
				Color c2 = fuego.GetComponent<Renderer>().material.color;
				c2.a = 1.0F;
				fuego.GetComponent<Renderer>().material.color = c2;
				gasolina-=0.15f;
				float coordx = transform.eulerAngles.z;
				float coordy = transform.eulerAngles.z;
				// The x force is negative for angles below 180 (tilted counter-clockwise). The y
				// force is negative between 90 and 270 (pointing downward).
				int signox=1;
				int signoy=1;
				
				// An exact 0 becomes 0.1, so an upright craft gets a tiny x component. At z=0 the
				// force is about (-0.0000056, 0.0050).
				if(coordx==0)
				{
					coordx=0.1f;
				}
				if(coordy==0)
				{
					coordy=0.1f;
				}
				if(coordx<180) signox=-1;
				if(coordy>90 && coordy<270) signoy=-1;
				
				// These lines fold the angle into a quarter-turn range before the %90 below. An
				// angle of exactly 90 gives 90%90=0 on both axes, which yields zero force.
				if(coordx>90 && coordx<180) coordx = 90-(coordx-90);
				if(coordx>270 && coordx<360) coordx = 270-(coordx-90);
				if((coordy>0 && coordy<90) || (coordy>180 && coordy<270)) coordy = 90-(coordy-90);
		
				coordx%=90;
				coordy%=90;
		
				GetComponent<Rigidbody2D>().AddForce(new Vector2(signox*Mathf.Abs(coordx/90)/200,signoy*Mathf.Abs(coordy/90)/200));
		
				arriba = false;
			} else {
				Color c2 = fuego.GetComponent<Renderer>().material.color;
				c2.a = 0;
				fuego.GetComponent<Renderer>().material.color = c2;
			}
		}
		
		// This runs in every physics step, dead or alive. When bases are missing, the marker is
		// placed 0.7 above the finish; otherwise it is parked at x=100, y=100.
		tiempoAlpha+= Time.deltaTime;
		Color cFaltan = faltan.GetComponent<Renderer>().material.color;
		cFaltan.a = tiempoAlpha%1.0F;
		faltan.GetComponent<Renderer>().material.color = cFaltan;
		if(faltanBases)
		{
			Vector3 v = faltan.transform.position;
			v.y = meta.transform.position.y+0.7f;
			faltan.transform.position = v;
			Vector3 v1 = faltan.transform.position;
			v1.x = meta.transform.position.x;
			faltan.transform.position = v1;
		} else {
			Vector3 v = faltan.transform.position;
			v.y = 100;
			faltan.transform.position = v;
			Vector3 v1 = faltan.transform.position;
			v1.x = 100;
			faltan.transform.position = v1;
		}
		
	}
			
	/// <summary>
	/// Runs every physics step while the craft touches a collider, so the crash test applies to
	/// sliding contact as well as to the first impact. Nothing here runs once the craft is dead or
	/// the level is finished.
	/// </summary>
	void OnCollisionStay2D (Collision2D coll) {
		if(!muerto && !fin)
		{
			txtAltura=0;
			if(primera) {Debug.Log("X: "+Mathf.Abs(coll.relativeVelocity.x)+"  ---  Y: "+Mathf.Abs(coll.relativeVelocity.y));primera=false;}
			// A crash is either relative speed above 0.2 on either axis or any contact with an
			// object named "met". A vertical speed of 0.25 kills, while 0.15 lands. The device
			// vibrates when "vibracion" is 0, which is the default.
			if (Mathf.Abs(coll.relativeVelocity.x)>0.2f || Mathf.Abs(coll.relativeVelocity.y)>0.2f || coll.gameObject.name == "met") {
				Debug.Log("Muerto---" + coll.gameObject.name + "--- X: "+Mathf.Abs(coll.relativeVelocity.x)+"  ---  Y: "+Mathf.Abs(coll.relativeVelocity.y));primera=false;
				muerto = true;
				txtEstado="CRASHED";
				if(PlayerPrefs.GetInt("vibracion",0)==0)
					Handheld.Vibrate();
				sonidoPropulsion.mute = true;
				sonidoGasolina.mute = true;
				return;
			}
			// On "rocas" or "barrita", fuel at or below 0.1 with both signed velocities at or
			// below 0.1 strands the craft and ends the run as "NO FUEL". Otherwise the state is
			// LANDED.
			if(coll.gameObject.name == "rocas" || coll.gameObject.name == "barrita") {
				if(gasolina<=0.1f)
				if (GetComponent<Rigidbody2D>().velocity.x<=0.1f)
				if (GetComponent<Rigidbody2D>().velocity.y<=0.1f)
				{
					muerto = true;
					txtEstado="NO FUEL";
					if(PlayerPrefs.GetInt("vibracion",0)==0)
						Handheld.Vibrate();
					sonidoPropulsion.mute = true;
					sonidoGasolina.mute = true;
					return;
				}
			txtEstado="LANDED";
			}
			else if(coll.gameObject.name == "fuel") {
				txtEstado="LANDED+REFUELING";
				if(gasolina<100) {
					gasolina+= 0.3f;
					if(!sonandoRepostar)
					{
						sonidoRepostar.Play();
						sonandoRepostar=true;
					}
				}
				else gasolina=100;
			}
			else if(coll.gameObject.name == "finish") {
				Debug.Log(""+new System.Action(todasBases));
				todasBases();
				if(todasLasBases==1) {
					Time.timeScale=0;
					sonidoPropulsion.mute = true;
					sonidoGasolina.mute = true;
					if(!sonandoMisionOK)
					{
						sonidoMisionOK.Play();
						sonandoMisionOK=true;
					}
					fin=true;
					
					PlayerPrefs.SetInt("AterrizajesOK",PlayerPrefs.GetInt("AterrizajesOK",0)+1);
					PlayerPrefs.SetString(Application.loadedLevelName,"Pasado");
					if(tiempo<PlayerPrefs.GetFloat(Application.loadedLevelName+"MejorTiempo") || PlayerPrefs.GetFloat(Application.loadedLevelName+"MejorTiempo")==0)
						PlayerPrefs.SetFloat(Application.loadedLevelName+"MejorTiempo",Mathf.Round(tiempo*100)/100);
					PlayerPrefs.SetFloat(Application.loadedLevelName+"Tiempo",Mathf.Round(tiempo*100)/100);
					PlayerPrefs.Save();
					GPGMio.GPGLogro("Aterrizaje");
					// Stars are awarded from the unrounded tiempo, so a stored 17.00 can still
					// miss a 17-second threshold when the raw time is 16.996 or more.
					ponEstrellas();
				} else faltanBases=true;
			}
			else if(coll.gameObject.name.Substring(0,coll.gameObject.name.Length-1) == "basebase") {
				if(!uno)
				{
				gasolina+=50;
				if(gasolina>100) gasolina=100;
				uno = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Resets per-contact state. The repair sound stops as soon as the craft leaves any collider.
	/// </summary>
	void OnCollisionExit2D (Collision2D coll) {
		sonandoExplosion=false;
		primera = true;
		if(sonandoRepostar)
			sonidoRepostar.Stop();
		sonandoRepostar=false;
		// A base is counted and destroyed when the craft leaves it, so each base adds to numBases
		// once. Clearing uno lets the next base give its bonus.
		if(coll.gameObject.name.Substring(0,coll.gameObject.name.Length-1) == "basebase") {
				sonidoBaseBase.Play();
				Destroy (coll.gameObject);
				numBases++;
				uno=false;
		}
		if(coll.gameObject.name == "finish")
			faltanBases = false;
	}
	
	/// <summary>
	/// IMGUI can call this several times per frame, and clicks are only seen here. The Play button
	/// moves to intro1 but leaves time frozen until the first thrust, unless Update has already
	/// started it.
	/// </summary>
	void OnGUI () {
		if(intro0)
		{
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",styleFondoGris);
			GUI.Box(new Rect(0,Screen.height/7,Screen.width,styleResultado.fontSize),"INSTRUCTIONS",styleResultado);
			GUI.Box(new Rect(0,Screen.height/7+styleTiempos.fontSize*3,Screen.width,styleTiempos.fontSize),introm11,styleTiempos);
			GUI.Box(new Rect(0,Screen.height/7+styleTiempos.fontSize*5,Screen.width,styleTiempos.fontSize),introm12,styleTiempos);
			GUI.Box(new Rect(0,Screen.height/7+styleTiempos.fontSize*7,Screen.width,styleTiempos.fontSize),introm13,styleTiempos);
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/14, Screen.height-Screen.height/4, Screen.width/7, Screen.height/7),"",stylePlay))
			{
				intro0=false;
				intro1=true;
			}
		}
		if(intro1)
		{
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",styleFondoTransparente);
			GUI.Box(new Rect(0,Screen.height/2,Screen.width,Screen.height/2),"TOUCH SPEED UP TO BEGIN",stylePress);
		}
		// These buttons are drawn for looks only: their return values are ignored, and Update
		// reads the same rectangles from raw touches.
		if( intro2 || intro1 ){
			if(!estaMuerto && !fin && !pause && !muerto)
			{
				GUI.Button(new Rect(xIzq,Screen.height-yIzq-AlIzq,AnIzq,AlIzq),"",styleIzquierda);
				GUI.Button(new Rect(xDer,Screen.height-yDer-AlDer,AnDer,AlDer),"",styleDerecha);
				GUI.Button(new Rect(xArr,Screen.height-yArr-AlArr,AnArr,AlArr),"",styleArriba);
				GUI.Button(new Rect(xMas,Screen.height-yMas-AlMas,AnMas,AlMas),"",styleMas);
				GUI.Button(new Rect(xMen,Screen.height-yMen-AlMen,AnMen,AlMen),"",styleMenos);
				GUI.Button(new Rect(xPau,Screen.height-yPau-AlPau,AnPau,AlPau),"",stylePause);
			}
		}
		// Declared outside the overlay block so the fin block below can show the run time.
		string coment2 = null;
		// The overlay re-freezes time on every GUI pass while a result or pause screen is up. A
		// key that was never stored reads back as 0 here.
		if (estaMuerto || fin || pause ) {
			Time.timeScale=0;
			string coment1 = null;
			coment2 = null;
			coment1 = "Best time: "+PlayerPrefs.GetFloat(Application.loadedLevelName+"MejorTiempo");
			coment2 = "Your time: "+PlayerPrefs.GetFloat(Application.loadedLevelName+"Tiempo");
			string resultado = null;
			if(estaMuerto) resultado="GAME OVER";
			else if(fin) resultado="MISSION ACCOMPLISHED";
			else if(pause) resultado="PAUSE";
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",styleFondo);
			GUI.Box(new Rect(0,Screen.height/7,Screen.width,styleResultado.fontSize),resultado,styleResultado);
			GUI.Box(new Rect(0,Screen.height/7+styleTiempos.fontSize*3,Screen.width,styleTiempos.fontSize),coment1,styleTiempos);
				// Exit returns to the world menu, named by the same rule Escape uses, and clears
				// the statics that outlive the scene.
				if(GUI.Button(new Rect(Screen.width/7, Screen.height/7*5, Screen.width/7, Screen.height/5),"",styleExit))
				{
					Application.LoadLevel("menuMundo"+(Application.loadedLevelName.Substring(1,1)));
					Time.timeScale=1;
					pause=false;
					PlayerPrefs.SetInt("Pause",0);
					PlayerPrefs.Save();
					estaMuerto=false;
					muerto=false;
					fin=false;
				}
				// Retry reloads the scene with PrimeraVez=0, so Update skips the instruction
				// screen and goes straight to waiting for thrust.
				if(GUI.Button(new Rect((Screen.width/7)*3, Screen.height/7*5, Screen.width/7, Screen.height/5),"",styleRetry))
				{
					Application.LoadLevel(Application.loadedLevelName);
					Time.timeScale=1;
					pause=false;
					PlayerPrefs.SetInt("Pause",0);
					PlayerPrefs.Save();
					PlayerPrefs.SetInt("PrimeraVez",0);
					PlayerPrefs.Save();
					intro2=false;
					intro0=true;
					estaMuerto=false;
					muerto=false;
					fin=false;
				}
		}
		// The star-threshold list appears on the pause, game-over and instruction screens, but not
		// on the mission-complete screen. A scene name not listed leaves the texts null, and the
		// star icons are still drawn.
		if (pause || estaMuerto || intro0) {
			string estrellaOro = null;
			string estrellaPlata = null;
			string estrellaBronce = null;
			if(Application.loadedLevelName=="m1p1") { estrellaOro=em1p1; estrellaPlata=eem1p1; estrellaBronce=eeem1p1;}
				else if(Application.loadedLevelName=="m1p2") { estrellaOro=em1p2; estrellaPlata=eem1p2; estrellaBronce=eeem1p2;}
				else if(Application.loadedLevelName=="m1p3") { estrellaOro=em1p3; estrellaPlata=eem1p3; estrellaBronce=eeem1p3;}
				else if(Application.loadedLevelName=="m1p4") { estrellaOro=em1p4; estrellaPlata=eem1p4; estrellaBronce=eeem1p4;}
				else if(Application.loadedLevelName=="m1p5") { estrellaOro=em1p5; estrellaPlata=eem1p5; estrellaBronce=eeem1p5;}
				else if(Application.loadedLevelName=="m1p6") { estrellaOro=em1p6; estrellaPlata=eem1p6; estrellaBronce=eeem1p6;}
				else if(Application.loadedLevelName=="m1p7") { estrellaOro=em1p7; estrellaPlata=eem1p7; estrellaBronce=eeem1p7;}
				else if(Application.loadedLevelName=="m1p8") { estrellaOro=em1p8; estrellaPlata=eem1p8; estrellaBronce=eeem1p8;}
				else if(Application.loadedLevelName=="m1p9") { estrellaOro=em1p9; estrellaPlata=eem1p9; estrellaBronce=eeem1p9;}
				else if(Application.loadedLevelName=="m1p10") { estrellaOro=em1p10; estrellaPlata=eem1p10; estrellaBronce=eeem1p10;}
				else if(Application.loadedLevelName=="m2p1") { estrellaOro=em2p1; estrellaPlata=eem2p1; estrellaBronce=eeem2p1;}
				else if(Application.loadedLevelName=="m2p2") { estrellaOro=em2p2; estrellaPlata=eem2p2; estrellaBronce=eeem2p2;}
				else if(Application.loadedLevelName=="m2p3") { estrellaOro=em2p3; estrellaPlata=eem2p3; estrellaBronce=eeem2p3;}
				else if(Application.loadedLevelName=="m2p4") { estrellaOro=em2p4; estrellaPlata=eem2p4; estrellaBronce=eeem2p4;}
				else if(Application.loadedLevelName=="m2p5") { estrellaOro=em2p5; estrellaPlata=eem2p5; estrellaBronce=eeem2p5;}
				else if(Application.loadedLevelName=="m2p6") { estrellaOro=em2p6; estrellaPlata=eem2p6; estrellaBronce=eeem2p6;}
				else if(Application.loadedLevelName=="m2p7") { estrellaOro=em2p7; estrellaPlata=eem2p7; estrellaBronce=eeem2p7;}
				else if(Application.loadedLevelName=="m2p8") { estrellaOro=em2p8; estrellaPlata=eem2p8; estrellaBronce=eeem2p8;}
				else if(Application.loadedLevelName=="m2p9") { estrellaOro=em2p9; estrellaPlata=eem2p9; estrellaBronce=eeem2p9;}
				else if(Application.loadedLevelName=="m2p10") { estrellaOro=em2p10; estrellaPlata=eem2p10; estrellaBronce=eeem2p10;}
			// The rows sit at 11, 13 and 15 font heights below the title, showing three, two and
			// one star icons. The icons step left by one font size each from Screen.width/4 plus
			// three font sizes.
			GUI.Box(new Rect(Screen.width/4+100, Screen.height/7+styleOro.fontSize*11, Screen.width-80, styleOro.fontSize), estrellaOro, styleOro);
				GUI.DrawTexture(new Rect(Screen.width/4+styleOro.fontSize*3, Screen.height/7+styleOro.fontSize*11, styleOro.fontSize, styleOro.fontSize), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
				GUI.DrawTexture(new Rect(Screen.width/4+styleOro.fontSize*2, Screen.height/7+styleOro.fontSize*11, styleOro.fontSize, styleOro.fontSize), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
				GUI.DrawTexture(new Rect(Screen.width/4+styleOro.fontSize*1, Screen.height/7+styleOro.fontSize*11, styleOro.fontSize, styleOro.fontSize), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
			GUI.Box(new Rect(Screen.width/4+100, Screen.height/7+stylePlata.fontSize*13, Screen.width-80, stylePlata.fontSize), estrellaPlata, stylePlata);
				GUI.DrawTexture(new Rect(Screen.width/4+stylePlata.fontSize*3, Screen.height/7+stylePlata.fontSize*13, stylePlata.fontSize, stylePlata.fontSize), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
				GUI.DrawTexture(new Rect(Screen.width/4+stylePlata.fontSize*2, Screen.height/7+stylePlata.fontSize*13, stylePlata.fontSize, stylePlata.fontSize), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
			GUI.Box(new Rect(Screen.width/4+100, Screen.height/7+styleBronce.fontSize*15, Screen.width-80, styleBronce.fontSize), estrellaBronce, styleBronce);
				GUI.DrawTexture(new Rect(Screen.width/4+styleBronce.fontSize*3, Screen.height/7+styleBronce.fontSize*15, styleBronce.fontSize, styleBronce.fontSize), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
		}
		if(fin) {
			// Shows the time of this run, stored when the finish was reached.
			GUI.Box(new Rect(0,Screen.height/7+styleTiempos.fontSize*5,Screen.width,styleTiempos.fontSize),coment2,styleTiempos);
				if(GUI.Button(new Rect((Screen.width/7)*5, Screen.height/7*5, Screen.width/7, Screen.height/5),"",styleNext))
				{
					PlayerPrefs.SetInt("PrimeraVez",1);
					PlayerPrefs.Save();
					// Drops the last character of the scene name. "m1p10" and "m2p10" both reduce
					// to "m1p1" and "m2p1" and go to "menuMundo2". Otherwise the last digit is
					// incremented: "m1p4" leads to "m1p5", and "m1p9" to "m1p10".
					var level = Application.loadedLevelName.Substring(0,Application.loadedLevelName.Length-1);
					if(level=="m1p1" || level=="m2p1")
					{
						Application.LoadLevel("menuMundo2");
					}
					else 
					{
						var level1 = Application.loadedLevelName.Substring(Application.loadedLevelName.Length-1);
						Application.LoadLevel(""+level+(int.Parse(level1)+1));
					}
					// Start resets fin, muerto and pause in the scene that loads next.
					Time.timeScale=1;
				}
				// Draws the best star count stored for this scene, which can be higher than this
				// run earned: one star in the centre, two at the sides, or three.
				if(PlayerPrefs.GetInt(Application.loadedLevelName+"Estrellas") == 1) GUI.DrawTexture(new Rect((Screen.width/7)*3, (Screen.height/7)+styleTiempos.fontSize*10, Screen.width/7, Screen.width/7), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
				else if(PlayerPrefs.GetInt(Application.loadedLevelName+"Estrellas") == 2) 
				{
					GUI.DrawTexture(new Rect((Screen.width/7)*1, (Screen.height/7)+styleTiempos.fontSize*10, Screen.width/7, Screen.width/7), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
					GUI.DrawTexture(new Rect((Screen.width/7)*5, (Screen.height/7)+styleTiempos.fontSize*10, Screen.width/7, Screen.width/7), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
				}
				else if(PlayerPrefs.GetInt(Application.loadedLevelName+"Estrellas") == 3) 
				{
					GUI.DrawTexture(new Rect((Screen.width/7)*1, (Screen.height/7)+styleTiempos.fontSize*10, Screen.width/7, Screen.width/7), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
					GUI.DrawTexture(new Rect((Screen.width/7)*3, (Screen.height/7)+styleTiempos.fontSize*10, Screen.width/7, Screen.width/7), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
					GUI.DrawTexture(new Rect((Screen.width/7)*5, (Screen.height/7)+styleTiempos.fontSize*10, Screen.width/7, Screen.width/7), estrellaImagen, ScaleMode.StretchToFill, true, 10.0F);
				}
		}
		// Resume unfreezes time. As in the Escape path, sound is unmuted by FixedUpdate.
		if(pause) {
				if(GUI.Button(new Rect((Screen.width/7)*5, Screen.height/7*5, Screen.width/7, Screen.height/5),"",styleResume))
				{
					Time.timeScale=1;
					pause=false;
					PlayerPrefs.SetInt("Pause",0);
					PlayerPrefs.Save();
				}
		}
	}
	
	/// <summary>
	/// Chooses the thresholds by scene name and awards 3, 2 or 1 stars. A time at or above the
	/// third threshold, or an unknown scene, calls nothing, so no time is submitted either. For
	/// "m2p3", a time of 55 is not below 50 but is below 60, giving 2 stars.
	/// </summary>
	public void ponEstrellas () {
		if(Application.loadedLevelName=="m1p1")
		{
			if(tiempo<e11) calculaEstrellas(3);
			else if(tiempo<ee11) calculaEstrellas(2);
			else if(tiempo<eee11) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p2")
		{
			if(tiempo<e12) calculaEstrellas(3);
			else if(tiempo<ee12) calculaEstrellas(2);
			else if(tiempo<eee12) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p3")
		{
			if(tiempo<e13) calculaEstrellas(3);
			else if(tiempo<ee13) calculaEstrellas(2);
			else if(tiempo<eee13) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p4")
		{
			if(tiempo<e14) calculaEstrellas(3);
			else if(tiempo<ee14) calculaEstrellas(2);
			else if(tiempo<eee14) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p5")
		{
			if(tiempo<e15) calculaEstrellas(3);
			else if(tiempo<ee15) calculaEstrellas(2);
			else if(tiempo<eee15) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p6")
		{
			if(tiempo<e16) calculaEstrellas(3);
			else if(tiempo<ee16) calculaEstrellas(2);
			else if(tiempo<eee16) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p7")
		{
			if(tiempo<e17) calculaEstrellas(3);
			else if(tiempo<ee17) calculaEstrellas(2);
			else if(tiempo<eee17) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p8")
		{
			if(tiempo<e18) calculaEstrellas(3);
			else if(tiempo<ee18) calculaEstrellas(2);
			else if(tiempo<eee18) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p9")
		{
			if(tiempo<e19) calculaEstrellas(3);
			else if(tiempo<ee19) calculaEstrellas(2);
			else if(tiempo<eee19) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m1p10")
		{
			if(tiempo<e110) calculaEstrellas(3);
			else if(tiempo<ee110) calculaEstrellas(2);
			else if(tiempo<eee110) calculaEstrellas(1);
		}
		
		else if(Application.loadedLevelName=="m2p1")
		{
			if(tiempo<e21) calculaEstrellas(3);
			else if(tiempo<ee21) calculaEstrellas(2);
			else if(tiempo<eee21) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p2")
		{
			if(tiempo<e22) calculaEstrellas(3);
			else if(tiempo<ee22) calculaEstrellas(2);
			else if(tiempo<eee22) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p3")
		{
			if(tiempo<e23) calculaEstrellas(3);
			else if(tiempo<ee23) calculaEstrellas(2);
			else if(tiempo<eee23) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p4")
		{
			if(tiempo<e24) calculaEstrellas(3);
			else if(tiempo<ee24) calculaEstrellas(2);
			else if(tiempo<eee24) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p5")
		{
			if(tiempo<e25) calculaEstrellas(3);
			else if(tiempo<ee25) calculaEstrellas(2);
			else if(tiempo<eee25) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p6")
		{
			if(tiempo<e26) calculaEstrellas(3);
			else if(tiempo<ee26) calculaEstrellas(2);
			else if(tiempo<eee26) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p7")
		{
			if(tiempo<e27) calculaEstrellas(3);
			else if(tiempo<ee27) calculaEstrellas(2);
			else if(tiempo<eee27) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p8")
		{
			if(tiempo<e28) calculaEstrellas(3);
			else if(tiempo<ee28) calculaEstrellas(2);
			else if(tiempo<eee28) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p9")
		{
			if(tiempo<e29) calculaEstrellas(3);
			else if(tiempo<ee29) calculaEstrellas(2);
			else if(tiempo<eee29) calculaEstrellas(1);
		}
		else if(Application.loadedLevelName=="m2p10")
		{
			if(tiempo<e210) calculaEstrellas(3);
			else if(tiempo<ee210) calculaEstrellas(2);
			else if(tiempo<eee210) calculaEstrellas(1);
		}
	}
	
	/// <summary>
	/// Three stars also passes the scene name to GPGMio.GPGLogro. The time goes to GPGMio.GPGTiempo
	/// in milliseconds, with the cast truncating toward zero (18.4567 s becomes 18456). The stored
	/// star count only ever rises.
	/// </summary>
	public void calculaEstrellas (int estrellas) {
		if(estrellas == 3) GPGMio.GPGLogro(Application.loadedLevelName); 
		GPGMio.GPGTiempo (Application.loadedLevelName,(long)(tiempo*1000));
		if(PlayerPrefs.GetInt(Application.loadedLevelName+"Estrellas") < estrellas) PlayerPrefs.SetInt(Application.loadedLevelName+"Estrellas",estrellas);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Bases collected in this run, counted on exit from each base. Scene reloads reset it with the
	/// component.
	/// </summary>
	public int numBases;
	/// <summary>
	/// True while the bonus of the current base contact has already been given.
	/// </summary>
	public bool uno;
	
	/// <summary>
	/// The count must match exactly, so collecting more bases than required also fails: "m1p6"
	/// needs 2, and both 1 and 3 give 0. Any scene not listed always passes.
	/// </summary>
	public void todasBases () {
		if(Application.loadedLevelName=="m1p1") {if(bases11==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p2") {if(bases12==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p3") {if(bases13==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p4") {if(bases14==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p5") {if(bases15==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p6") {if(bases16==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p7") {if(bases17==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p8") {if(bases18==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p9") {if(bases19==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m1p10") {if(bases110==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p1") {if(bases21==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p2") {if(bases22==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p3") {if(bases23==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p4") {if(bases24==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p5") {if(bases25==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p6") {if(bases26==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p7") {if(bases27==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p8") {if(bases28==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p9") {if(bases29==numBases) todasLasBases=1; else todasLasBases=0;}
		else if(Application.loadedLevelName=="m2p10") {if(bases210==numBases) todasLasBases=1; else todasLasBases=0;}
		else todasLasBases=1;
	}
}
