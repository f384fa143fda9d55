/*
 * Flies a 2D lander in an endless survival mode. Update turns arrow keys, Z, X, P and up to two
 * touches into per-frame flags, and FixedUpdate spends fuel on those flags to turn the ship and
 * push its Rigidbody2D, fades the explosion after a crash and rounds readings into static fields.
 * Collision callbacks decide crash, landing, refuelling and target pickup: a pickup adds points
 * and fuel and spawns the next target, and leaving a fuel pad hides it and starts a ten-second
 * timer that gestionaFuel counts down. OnGUI draws the intro, the on-screen buttons and the pause
 * or game-over panel. Time.timeScale is the shared switch, and FixedUpdate, with its fuel timers,
 * stops while it is 0.
 */
using UnityEngine;
using System;


[Serializable]
public class movimiento_Survival : MonoBehaviour {
	
	//CONTROLES -----------------------------------------------------
	public bool uno = false;
	/// <summary>
	/// prefab is what gets instantiated as the next target; uno above stays true from that spawn
	/// until the ship leaves the touched target, so one long contact spawns only one.
	/// </summary>
	public GameObject prefab;
	
	//Matrices de GUI
	public GUIStyle stylePlay;
	public GUIStyle styleFondoGris;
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
	public Texture estrellaImagen;
	//--------------------------------------------------------------
	
	private float tiempoMuerto;
	
	//TIEMPOS DE RESPAWN DE FUEL (10 SEGUNDOS)
	public float tiempoFuel1, tiempoFuel2, tiempoFuel3, tiempoFuel4, tiempoFuel5, tiempoFuel6, tiempoFuel7, tiempoFuel8, tiempoFuel9;
	
	//PARA SABER CUANDO SE HA CONSUMIDO Y HAY QUE CONTAR EL TIEMPO
	public bool contarFuel1, contarFuel2, contarFuel3, contarFuel4, contarFuel5, contarFuel6, contarFuel7, contarFuel8, contarFuel9;
	
	//OBJETOS DE COLISIONES DE LOS FUEL (SON POSICIONES FIJAS Y SE VAN ACTIVANDO Y DESACTIVANDO SEGUN HAYAN SIDO CONSUMIDOS O NO)
	public GameObject fuel1;
	public GameObject fuel2;
	public GameObject fuel3;
	public GameObject fuel4;
	public GameObject fuel5;
	public GameObject fuel6;
	public GameObject fuel7;
	public GameObject fuel8;
	public GameObject fuel9;
	
	//SONIDOS
	public AudioSource sonidoGasolina;
	public AudioSource sonidoExplosion;
	public AudioSource sonidoRepostar;
	public AudioSource sonidoMisionOK;
	public AudioSource sonidoPropulsion;
	/// <summary>
	/// Latches that keep Play from restarting a clip every physics step; sonandoExplosion is
	/// cleared whenever the ship leaves any contact, sonandoRepostar when it leaves one.
	/// </summary>
	private bool sonandoExplosion;
	private bool sonandoMisionOK;
	private bool sonandoRepostar;
	private bool sonandoPropulsion;
	
	/// <summary>
	/// Each physics step a side jet costs 0.05 and the main jet 0.15, checked only for being above
	/// 0, so the level can dip just under 0 after the last burn; pads and pickups cap it at 100.
	/// </summary>
	public float gasolina = 100;
	/// <summary>
	/// Height above whatever the downward raycast hits, or infinity when nothing is below.
	/// </summary>
	static public float distance;
	static public bool zMenos, zMas;
	private bool arriba, derecha, izquierda, abajo;
	/// <summary>
	/// muerto marks a crash or fuel-out and starts the fade; estaMuerto follows two seconds later
	/// and brings up the game-over panel; this class reads fin but only ever sets it to false.
	/// </summary>
	static public bool muerto, estaMuerto, fin;
	private bool empezado;
	
	/// <summary>
	/// intro0 shows the instructions panel, intro1 the press-to-start prompt, intro2 the running
	/// game; they advance in that order.
	/// </summary>
	private bool intro0, intro1;
	public static bool intro2;
	public static bool pause, paused;
	
	//PARA PASARLO AL HUD Y MOSTRAR LOS VALORES
	static public int txtPuntos = 0;
	static public float txtGasolina;
	static public string txtEstado;
	static public float txtvX = 0;
	static public float txtvY = 0;
	static public float txtAltura = 0;
	static public float txtAltitud = 0;
	static public float txtLatitud = 0;
	static public float txtTiempo;
	static public float txtDistancia;
	private GameObject meta;
	private GameObject fuego;
	private GameObject fuegoD;
	private GameObject fuegoI;
	private GameObject flechaDistancia;
	private GameObject explosion;
	
	/// <summary>
	/// Survival time in seconds, counted in Update only after the first up press and while alive.
	/// </summary>
	private float tiempo;
	
	/// <summary>
	/// Button rectangles in touch coordinates, with y measured up from the bottom of the screen as
	/// Input.GetTouch reports it; OnGUI flips them with Screen.height - y - height because GUI
	/// rects measure from the top.
	/// </summary>
	private float AnIzq, AlIzq, xIzq, yIzq;
	private float AnDer, AlDer, xDer, yDer;
	private float AnArr, AlArr, xArr, yArr;
	private float AnMas, AlMas, xMas, yMas;
	private float AnMen, AlMen, xMen, yMen;
	private float AnPau, AlPau, xPau, yPau;
	
	
	public void Start () 
	{
		// Static fields outlive scene reloads, so the score has to be cleared here.
		txtPuntos = 0;
		// Cached now because GameObject.Find skips inactive objects; once a pad is hidden, only
		// these references can switch it back on.
		fuel1 = GameObject.Find("gasolinafuel1");
		fuel2 = GameObject.Find("gasolinafuel2");
		fuel3 = GameObject.Find("gasolinafuel3");
		fuel4 = GameObject.Find("gasolinafuel4");
		fuel5 = GameObject.Find("gasolinafuel5");
		fuel6 = GameObject.Find("gasolinafuel6");
		fuel7 = GameObject.Find("gasolinafuel7");
		fuel8 = GameObject.Find("gasolinafuel8");
		fuel9 = GameObject.Find("gasolinafuel9");
		
		
		// Scales each font against a 1280-pixel reference width using integer arithmetic, e.g.
		// size 20 becomes 30 at 1920 wide and 12 at 800 wide (12.5 truncated).
		styleOro.fontSize = styleOro.fontSize*Screen.width/1280;
		stylePlata.fontSize = stylePlata.fontSize*Screen.width/1280;
		styleBronce.fontSize = styleBronce.fontSize*Screen.width/1280;
		styleIzquierda.fontSize = styleIzquierda.fontSize*Screen.width/1280;
		styleDerecha.fontSize = styleDerecha.fontSize*Screen.width/1280;
		styleArriba.fontSize = styleArriba.fontSize*Screen.width/1280;
		styleMas.fontSize = styleMas.fontSize*Screen.width/1280;
		styleMenos.fontSize = styleMenos.fontSize*Screen.width/1280;
		stylePause.fontSize = stylePause.fontSize*Screen.width/1280;
		styleExit.fontSize = styleExit.fontSize*Screen.width/1280;
		styleRetry.fontSize = styleRetry.fontSize*Screen.width/1280;
		styleNext.fontSize = styleNext.fontSize*Screen.width/1280;
		styleResume.fontSize = styleResume.fontSize*Screen.width/1280;
		styleFondo.fontSize = styleFondo.fontSize*Screen.width/1280;
		styleResultado.fontSize = styleResultado.fontSize*Screen.width/1280;
		styleTiempos.fontSize = styleTiempos.fontSize*Screen.width/1280;
		stylePress.fontSize = stylePress.fontSize*Screen.width/1280;

		
		
		
		// If no object carries the Finish tag this is null, and FixedUpdate keeps looking up a
		// spawned clone by name.
		meta = GameObject.FindGameObjectWithTag("Finish");
		
		fuego = GameObject.FindGameObjectWithTag("fuego");
		
		// Starts the three jet flames and the explosion fully transparent; FixedUpdate raises
		// their alpha only while a jet fires or after a crash.
		float a = 0;
		Color c = fuego.GetComponent<Renderer>().material.color;
		c.a = a;
		fuego.GetComponent<Renderer>().material.color = c;
		fuegoD = GameObject.Find("fuegoD");
		c = fuegoD.GetComponent<Renderer>().material.color;
		c.a = a;
		fuegoD.GetComponent<Renderer>().material.color = c;
		fuegoI = GameObject.Find("fuegoI");
		c = fuegoI.GetComponent<Renderer>().material.color;
		c.a = a;
		fuegoI.GetComponent<Renderer>().material.color = c;
		flechaDistancia = GameObject.FindGameObjectWithTag("flechaDistancia");
		explosion = GameObject.FindGameObjectWithTag("explosion");
		c = explosion.GetComponent<Renderer>().material.color;
		c.a = a;
		explosion.GetComponent<Renderer>().material.color = c;
		
		//BOTON IZQUIERDO
		AnIzq = Screen.width / 8;
		AlIzq = Screen.height / 6;
		xIzq = 0;
		yIzq = 0 + AlIzq / 2;
		
		//BOTON DERECHO
		AnDer = AnIzq;
		AlDer = AlIzq;
		xDer = xIzq+AnIzq;
		yDer = 0 + AlIzq / 2;
		
		//BOTON ARRIBA
		AnArr = AnIzq*2;
		AlArr = AlIzq;
		xArr = Screen.width - AnArr;
		yArr = 0 + AlIzq / 2;
		
		//BOTON ZOOM MAS
		AnMas = Screen.width / 10;
		AlMas = AnMas;
		xMas = 0;
		yMas = Screen.height / 2;
		
		//BOTON ZOOM MENOS
		AnMen = AnMas;
		AlMen = AnMas;
		xMen = 0;
		yMen = Screen.height / 2 - AlMen;
		
		//BOTON PAUSE
		AnPau = AnMas;
		AlPau = AnMas;
		xPau = Screen.width / 2 - AnPau / 2;
		yPau = Screen.height - AlPau;
		
		
		// Physics stays frozen until the player leaves the intro.
		Time.timeScale = 0;
		intro0 = true;
		intro1 = false;
		intro2 = false;
		pause = false;
		muerto = false;
		fin = false;
	}
	public void Update () 
	{
		//-----INTRO---------------
		if(PlayerPrefs.GetInt("PrimeraVez", 1) == 0 && !intro2)
		{
			intro0=false;
			intro1 = true;
			Time.timeScale = 1;
		}
		
		// While the instructions panel is up no input is read; only its Play button leaves it.
		if(intro0){}
		else
		{
			if(intro2 || intro1 || !muerto)
			{
				// Saving PrimeraVez here, once the run is really under way, is what lets later
				// loads skip the instructions.
				if(empezado && !muerto && intro2){
					tiempo += Time.deltaTime;
					PlayerPrefs.SetInt("PrimeraVez",0);
					PlayerPrefs.Save();
				}
				
				//CONTROL ARRIBA
				if(Input.GetKey(KeyCode.UpArrow)||
					((Input.touchCount > 0)&&
					((Input.GetTouch(0).position.y > yArr)&&
					(Input.GetTouch(0).position.y < yArr+AlArr)&&
					(Input.GetTouch(0).position.x > xArr)&&
					(Input.GetTouch(0).position.x < xArr+AnArr)))
					||
					((Input.touchCount > 1)&&
					(Input.GetTouch(1).position.y > yArr)&&
					(Input.GetTouch(1).position.y < yArr+AlArr)&&
					(Input.GetTouch(1).position.x > xArr)&&
					(Input.GetTouch(1).position.x < xArr+AnArr)))
				{
					// The first up press leaves the prompt. It unfreezes time, resets zoom to its
					// closest setting (1), and clears the score. Left and right leave it too and
					// unfreeze time, without the zoom and score reset.
					if(intro1){
						intro1 = false;
						intro2 = true;
						Time.timeScale = 1;
						Camera.main.orthographicSize = 1;
						txtPuntos = 0;
					}
				
				
					// arriba only requests thrust: FixedUpdate applies and clears it, so it drives
					// one physics step, and any rendered frame without the control sets it false
					// again.
					arriba = true;
					empezado = true;
				}
				else
				{
					arriba = false;
				}
				
				//CONTROL DERECHA
				if(Input.GetKey(KeyCode.RightArrow)||
					((Input.touchCount > 0)&&
					((Input.GetTouch(0).position.y > yDer)&&
					(Input.GetTouch(0).position.y < yDer+AlDer)&&
					(Input.GetTouch(0).position.x > xDer)&&
					(Input.GetTouch(0).position.x < xDer+AnDer)))
					||
					((Input.touchCount > 1)&&
					(Input.GetTouch(1).position.y > yDer)&&
					(Input.GetTouch(1).position.y < yDer+AlDer)&&
					(Input.GetTouch(1).position.x > xDer)&&
					(Input.GetTouch(1).position.x < xDer+AnDer)))
				{
					if(intro1){
					intro1 = false;
					intro2 = true;
					Time.timeScale = 1;
					}
					// Every control uses the same test: its key held, or the first or second touch
					// strictly inside its rectangle; further touches are not checked.
					derecha = true;
				}
				else
				{
					derecha = false;
				}
				
				if(Input.GetKey(KeyCode.LeftArrow)||
					((Input.touchCount > 0)&&
					((Input.GetTouch(0).position.y > yIzq)&&
					(Input.GetTouch(0).position.y < yIzq+AlIzq)&&
					(Input.GetTouch(0).position.x > xIzq)&&
					(Input.GetTouch(0).position.x < xIzq+AnIzq)))
					||
					((Input.touchCount > 1)&&
					(Input.GetTouch(1).position.y > yIzq)&&
					(Input.GetTouch(1).position.y < yIzq+AlIzq)&&
					(Input.GetTouch(1).position.x > xIzq)&&
					(Input.GetTouch(1).position.x < xIzq+AnIzq)))
				{
					if(intro1){
					intro1 = false;
					intro2 = true;
					Time.timeScale = 1;
					}
					izquierda = true;
				}
				else
				{
					izquierda = false;
				}
				
				//CONTROL MENOS
				if(Input.GetKey(KeyCode.Z)||
					((Input.touchCount > 0)&&
					((Input.GetTouch(0).position.y > yMen)&&
					(Input.GetTouch(0).position.y < yMen+AlMen)&&
					(Input.GetTouch(0).position.x > xMen)&&
					(Input.GetTouch(0).position.x < xMen+AnMen)))
					||
					((Input.touchCount > 1)&&
					(Input.GetTouch(1).position.y > yMen)&&
					(Input.GetTouch(1).position.y < yMen+AlMen)&&
					(Input.GetTouch(1).position.x > xMen)&&
					(Input.GetTouch(1).position.x < xMen+AnMen)))
				{
					// Z zooms out by raising orthographicSize 4 units per second, stopping before
					// it would pass 11; X below lowers it and stops at 1.
					zMenos = true;
					if(Camera.main.orthographicSize + 4*Time.deltaTime <= 11)
						Camera.main.orthographicSize = Camera.main.orthographicSize + 4*Time.deltaTime;
				}
				else
				{
					zMenos = false;
				}
				
				//CONTROL MAS
				if(Input.GetKey(KeyCode.X)||
					((Input.touchCount > 0)&&
					((Input.GetTouch(0).position.y > yMas)&&
					(Input.GetTouch(0).position.y < yMas+AlMas)&&
					(Input.GetTouch(0).position.x > xMas)&&
					(Input.GetTouch(0).position.x < xMas+AnMas)))
					||
					((Input.touchCount > 1)&&
					(Input.GetTouch(1).position.y > yMas)&&
					(Input.GetTouch(1).position.y < yMas+AlMas)&&
					(Input.GetTouch(1).position.x > xMas)&&
					(Input.GetTouch(1).position.x < xMas+AnMas)))
				{
					zMas = true;
					if(Camera.main.orthographicSize - 4*Time.deltaTime >= 1)
						Camera.main.orthographicSize = Camera.main.orthographicSize - 4*Time.deltaTime;
				}
				else
				{
					zMas = false;
				}
				
				//CONTROL PAUSE
				if(Input.GetKey(KeyCode.P)||
					((Input.touchCount > 0)&&
					((Input.GetTouch(0).position.y > yPau)&&
					(Input.GetTouch(0).position.y < yPau+AlPau)&&
					(Input.GetTouch(0).position.x > xPau)&&
					(Input.GetTouch(0).position.x < xPau+AnPau)))
					||
					((Input.touchCount > 1)&&
					(Input.GetTouch(1).position.y > yPau)&&
					(Input.GetTouch(1).position.y < yPau+AlPau)&&
					(Input.GetTouch(1).position.x > xPau)&&
					(Input.GetTouch(1).position.x < xPau+AnPau)))
				{	
					// Pausing mutes the engine and low-fuel sounds; FixedUpdate sets their mute
					// state again from the flags once time runs.
					sonidoPropulsion.mute = true;
					sonidoGasolina.mute = true;
					pause = true;
					Time.timeScale = 0;
				}
				else
				{
					if(!pause)
						pause = false;
				}
			}
		}
		
		//PAUSE  ------------------------------------------------------
		if(Input.GetKeyDown(KeyCode.Escape)&&!fin&&!estaMuerto){
			// Escape toggles pause but is ignored once the game-over panel is up; GetKeyDown fires
			// once per press, whereas holding P only pauses.
			if(!pause){
				sonidoPropulsion.mute = true;
				sonidoGasolina.mute = true;
				pause = true;
				Time.timeScale = 0;
			}
			else if(pause){
				Time.timeScale = 1;
				pause = false;
			}
		
		}
	}
	public void FixedUpdate()
	{
		// Fuel pad timers advance before anything else, also after a crash.
		gestionaFuel();
		
		if(muerto)
		{
			if(!sonandoExplosion)
			{
				sonidoExplosion.Play();
				sonandoExplosion = true;
			}
			
			// FixedUpdate does not run while timeScale is 0, so this clock and the fade advance
			// only in game time.
			tiempoMuerto += Time.deltaTime;
	
			//explision desvanece
			float opacity = Mathf.Abs(1 - Mathf.Abs(-1 + tiempoMuerto));
			Color c1 = explosion.GetComponent<Renderer>().material.color;
			c1.a = opacity;
			explosion.GetComponent<Renderer>().material.color = c1;
		
			// Ship, arrow and flames fade linearly and are invisible from about 0.67 s; the alpha
			// keeps going negative afterwards.
			float opacityNave = 1 - tiempoMuerto *1.5f;
			Color c2 = GetComponent<Renderer>().material.color;
			c2.a = opacityNave;
			GetComponent<Renderer>().material.color = c2;
		
			float opacityFlecha = 1 - tiempoMuerto *1.5f;
			Color c3 = flechaDistancia.GetComponent<Renderer>().material.color;
			c3.a = opacityFlecha;
			flechaDistancia.GetComponent<Renderer>().material.color = c3;
		
			float opacityFuegos = 1 - tiempoMuerto *1.5f;
			Color c41 = fuego.GetComponent<Renderer>().material.color;
			c41.a = opacityFuegos;
			fuego.GetComponent<Renderer>().material.color = c41;
			Color c42 = fuegoI.GetComponent<Renderer>().material.color;
			c42.a = opacityFuegos;
			fuegoI.GetComponent<Renderer>().material.color = c42;
			Color c43 = fuegoD.GetComponent<Renderer>().material.color;
			c43.a = opacityFuegos;
			fuegoD.GetComponent<Renderer>().material.color = c43;
		
			// After two seconds of fade the game-over panel takes over and time stops.
			if(tiempoMuerto > 2)
			{
				estaMuerto = true;
				Time.timeScale = 0;
			}
		}else{
		
			// The run ends for lack of fuel only once the tank is essentially empty and neither
			// velocity component is above 0.1 in size.
			if(gasolina <= 0.1f && Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x) <= 0.1f &&  Mathf.Abs(GetComponent<Rigidbody2D>().velocity.y) <= 0.1f)
			{
				muerto = true;
				txtEstado = "NO FUEL";
				// Vibration fires unless the vibracion preference holds something other than 0.
				if(PlayerPrefs.GetInt("vibracion",0) == 0)
					Handheld.Vibrate();
			
				sonidoPropulsion.mute = true;
				sonidoGasolina.mute = true;
			}
			
			//SONIDOS
			if(!fin || !pause)
			{
				// The engine sound plays while any jet is requested with fuel left; the warning
				// sound plays below 25 fuel.
				if(gasolina > 0 && (arriba || derecha ||izquierda))
					sonidoPropulsion.mute = false;
				else
					sonidoPropulsion.mute = true;
				if(gasolina < 25)
					sonidoGasolina.mute = false;
				else
					sonidoGasolina.mute = true;
			}
			else
			{
				sonidoPropulsion.mute = true;
				sonidoGasolina.mute = true;
			}
				
			if (meta != null)
			{
				// The target is moved into the ship's local frame; Atan2(x, y) measures from local
				// up, clockwise positive, so a target straight to the ship's right gives 90 and
				// the arrow is set to 270.
				var dir = transform.InverseTransformPoint(meta.transform.position);	
				var angle = Mathf.Atan2 (dir.x,dir.y) * Mathf.Rad2Deg;
				Vector3 euler = transform.rotation.eulerAngles;
				euler.z = 360 - angle;
				flechaDistancia.transform.rotation = Quaternion.Euler(euler);
				flechaDistancia.transform.localEulerAngles = new Vector3(0,0,360 - angle); 
			}
			else
			{
				// Instantiate names copies with a (Clone) suffix, so this finds a target spawned
				// from the prefab.
				meta=GameObject.Find("metaSurvival(Clone)");
			}
			
			// Casts straight down from 0.15 below the ship's position; the vertical gap to the
			// first hit becomes the height reading.
			RaycastHit2D hit = Physics2D.Raycast(new Vector2(transform.position.x,transform.position.y-0.15f), -Vector2.up);
 
			if (hit.collider != null) 
			{
			    distance = Mathf.Abs(hit.point.y - transform.position.y);
			}
			else
			{
			    distance = Mathf.Infinity;
			}
			
			//PASO DE VALORES AL HUD
			
			txtAltura = Mathf.Round(distance*100)/100;
			// HUD values are rounded to two decimals, e.g. a velocity of 3.14159 becomes 3.14.
			txtvX = Mathf.Round(GetComponent<Rigidbody2D>().velocity.x*100)/100;
			txtvY = Mathf.Round(GetComponent<Rigidbody2D>().velocity.y*100)/100;
			txtAltitud = Mathf.Round(transform.position.y*100)/100;
			txtLatitud = Mathf.Round(transform.position.x*100)/100;
			txtGasolina = Mathf.Round(gasolina*100)/100;
			txtTiempo = Mathf.Round(tiempo*100)/100;

			// Fuel can sit just under 0 after the last burn; the HUD shows 0 instead.
			if(gasolina <= 0)
			txtGasolina = 0;
			// Reset to FLYING every step; collision callbacks run after FixedUpdate in the same
			// physics step and overwrite it while in contact.
			txtEstado = ("FLYING");
			if(meta != null)
				txtDistancia = Mathf.Round(Vector2.Distance(meta.transform.position,this.transform.position)*100)/100;
			
			//CONTROL ROTACION DERECHA IZQUIERDA
			if (derecha && gasolina > 0){
				float opacityD = 1;
				Color cD = fuegoD.GetComponent<Renderer>().material.color;
				cD.a = opacityD;
				fuegoD.GetComponent<Renderer>().material.color = cD;
				gasolina = gasolina - (0.05f);
				transform.Rotate(Vector3.forward * -150 * Time.deltaTime);	
				derecha = false;
			}
			else
			{
				float opacityD = 0;
				Color cD = fuegoD.GetComponent<Renderer>().material.color;
				cD.a = opacityD;
				fuegoD.GetComponent<Renderer>().material.color = cD;
			}
			
			if (izquierda && gasolina > 0){
				float opacityI = 1;
				Color cI = fuegoI.GetComponent<Renderer>().material.color;
				cI.a = opacityI;
				fuegoI.GetComponent<Renderer>().material.color = cI;
				gasolina = gasolina - (0.05f);
				transform.Rotate(Vector3.forward * 150 * Time.deltaTime);
				izquierda = false;
			}
			else
			{
				float opacityI = 0;
				Color cI = fuegoI.GetComponent<Renderer>().material.color;
				cI.a = opacityI;
				fuegoI.GetComponent<Renderer>().material.color = cI;
			}
		
			if (arriba && gasolina > 0){ 
				float opacity = 1;
				Color c = fuego.GetComponent<Renderer>().material.color;
				c.a = opacity;
				fuego.GetComponent<Renderer>().material.color = c;
				gasolina = gasolina - (0.15f);
				//aceleraiconn proporcional al angulo de la nave
				float ang1 = transform.eulerAngles.z;
				var ang2 = transform.eulerAngles.z;
		
				var sig1 = 1;
				var sig2= 1;
		
				// At exactly 0 the ang2 folding below would be skipped and the vertical share
				// would be 0; with 0.1 ang2 becomes 179.9, then 89.9 after the modulo, so upright
				// thrust goes almost straight up.
				if (ang1 == 0){
					ang1=0.1f;
				}
				if (ang2 == 0){
					ang2=0.1f;
				}
		
				// sig1 turns the push left for tilts under 180; sig2 turns it downward for tilts
				// between 90 and 270, when the nose points below horizontal.
				if (ang1 < 180){
					 sig1 = -1;
				}
				if (ang2 > 90 && ang2 < 270){
					 sig2 = -1;
				}

				if (ang1 > 90 && ang1 < 180){
					ang1 = 90-(ang1-90);
				}
				if (ang1 > 270 && ang1 < 360){
					ang1 = 270-(ang1-90);
				}
				if ((ang2 > 0 && ang2 < 90) || (ang2 > 180 && ang2 < 270)){
					ang2 = 90 -(ang2-90);
				}
				
				ang1 = ang1 % 90;
				ang2 = ang2 % 90;

				GetComponent<Rigidbody2D>().AddForce(new Vector2(sig1*Mathf.Abs(ang1/90)/200,  sig2*Mathf.Abs(ang2/90)/200));
				arriba = false;
			}
			else
				{
					float opacity = 0;
					Color c = fuego.GetComponent<Renderer>().material.color;
					c.a = opacity;
					fuego.GetComponent<Renderer>().material.color = c;	
				}
		}
	}
	
	
	/// <summary>
	/// Runs every physics step while touching something. Any relative velocity component above 0.25
	/// is a crash, whatever was hit; gentler contacts are landings, sorted by the other object's
	/// name.
	/// </summary>
	public void OnCollisionStay2D (Collision2D coll) 
	{
		if(!muerto && !fin)
		{
			txtAltura = 0;
			if(Mathf.Abs(coll.relativeVelocity.x)>0.25f || Mathf.Abs(coll.relativeVelocity.y)>0.25f){
				muerto = true;
				txtEstado = "CRASHED";
				if(PlayerPrefs.GetInt("vibracion",0) == 0)
					Handheld.Vibrate();
				
				sonidoPropulsion.mute = true;
				sonidoGasolina.mute = true;
				
			//ENVIO DE PUNTOS A GOOGLE PLAY
			GPGMio.GPGTiempo(Application.loadedLevelName, txtPuntos);
				
				
				// Best and last scores are stored per level name as floats; the panel reads both
				// back, and Game Over shows the last one.
				if(txtPuntos > PlayerPrefs.GetFloat(Application.loadedLevelName+"MejorPuntos"))
					PlayerPrefs.SetFloat(Application.loadedLevelName+"MejorPuntos",txtPuntos);
				PlayerPrefs.SetFloat(Application.loadedLevelName+"Puntos",txtPuntos);
				PlayerPrefs.Save();
				return;
			}
			
			
			// Landing on these two bases only changes the state text.
			if (coll.gameObject.name=="survival1" || coll.gameObject.name=="survival2" ){
				txtEstado = ("LANDED");
			}
			else if(coll.gameObject.name.Substring(0,coll.gameObject.name.Length-1)=="fuel"){
				txtEstado = ("LANDED+REFUELING");
				if(gasolina < 100){
					gasolina=gasolina+0.3f;
					
					if(!sonandoRepostar)
					{
						sonidoRepostar.Play();
						sonandoRepostar = true;
					}
				}
				else{
					gasolina = 100;
				}
			}else if(coll.gameObject.name.Substring(0,4) == "meta")
			{
				float random1;
				float random2;	
				// The int overload of Random.Range excludes its upper bound, so the next target
				// lands 2 to 9 units left or right of the ship at height 4, with x clamped to
				// -19..59; e.g. ship at x 55 and offset +8 gives 63, clamped to 59.
				random1 = UnityEngine.Random.Range(2,10);
				random2 = UnityEngine.Random.Range(0f,1.0f);
				if (random2<0.5f){
					random1 = -1 * random1 ;
				}
				random1 = transform.position.x + random1;
				if(random1 < -19)
					random1 = -19;
				if(random1 > 59)
					random1 = 59;
				Vector3 positionM = new Vector3(random1,4,0);
				
				// Staying on the target scores once, because uno holds until the ship leaves it:
				// +10 points and +50 fuel capped at 100, and meta switches to the new target.
				if(!uno){
					txtPuntos = txtPuntos + 10;
					gasolina = gasolina + 50;
					if(gasolina > 100)
					{
						gasolina = 100;
					}
					meta = (GameObject)Instantiate(prefab, positionM, Quaternion.identity);
					uno = !uno;
				}
			}
		}
		
	}
	
	public void OnCollisionExit2D (Collision2D coll) 
	{
		// Leaving any contact re-arms the explosion sound.
		sonandoExplosion = false;
		if(sonandoRepostar)
		{
			sonidoRepostar.Stop();
			sonandoRepostar = false;
		}
		sonandoRepostar = false;
		
		// The touched target is destroyed once the ship lifts off, and the next touch on a target
		// can score again.
		if (coll.gameObject.name.Substring(0,4)=="meta"){
			Destroy(coll.gameObject);
			uno = false;
		}
		
		// Leaving pad fuelN hides gasolinafuelN and starts its respawn timer in gestionaFuel.
		if(coll.gameObject.name.Substring(0,coll.gameObject.name.Length-1)=="fuel")
		{
			if(coll.gameObject.name == "fuel1")
			{
				GameObject.Find("gasolinafuel1").SetActive(false);
				contarFuel1 = true;
			}
			else if(coll.gameObject.name == "fuel2")
			{
				GameObject.Find("gasolinafuel2").SetActive(false);
				contarFuel2 = true;
			}
			else if(coll.gameObject.name == "fuel3")
			{
				GameObject.Find("gasolinafuel3").SetActive(false);
				contarFuel3 = true;
			}
			else if(coll.gameObject.name == "fuel4")
			{
				GameObject.Find("gasolinafuel4").SetActive(false);
				contarFuel4 = true;
			}
			else if(coll.gameObject.name == "fuel5")
			{
				GameObject.Find("gasolinafuel5").SetActive(false);
				contarFuel5 = true;
			}
			else if(coll.gameObject.name == "fuel6")
			{
				GameObject.Find("gasolinafuel6").SetActive(false);
				contarFuel6 = true;
			}
			else if(coll.gameObject.name == "fuel7")
			{
				GameObject.Find("gasolinafuel7").SetActive(false);
				contarFuel7 = true;
			}
			else if(coll.gameObject.name == "fuel8")
			{
				GameObject.Find("gasolinafuel8").SetActive(false);
				contarFuel8 = true;
			}
			else if(coll.gameObject.name == "fuel9")
			{
				GameObject.Find("gasolinafuel9").SetActive(false);
				contarFuel9 = true;
			}
		}
	}
	/// <summary>
	/// IMGUI may call this several times per frame. It draws and handles only the panel buttons;
	/// the gameplay buttons drawn here ignore their result, because Update tests touches against
	/// the same rectangles.
	/// </summary>
	public void OnGUI()
	{
	
		//Inicio, descripción del juego antes de jugar
		if(intro0)
		{
			//CAJA QUE ENVUELVE
			GUI.Box(new Rect(10,10,Screen.width-20,Screen.height-20),"",styleFondo);
			
			//CAJA TIEMPOS
			GUI.Box(new Rect(40,Screen.height/7,Screen.width-80,Screen.height/7),"INSTRUCTIONS",styleResultado); 
			GUI.Box(new Rect(40,Screen.height/5,Screen.width-80,Screen.height/3),"Survive as long as possible and lands on the bases to get points",styleTiempos);
			
			
			//Boton Play
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/14,Screen.height-Screen.height/4,Screen.width/7, Screen.height/7), "",stylePlay)) 
			{
				intro0 = false;
				intro1 = true;
			}
			
		}
		if(intro1)
		{
			//CAJA QUE ENVUELVE
			GUI.Box(new Rect(10,10,Screen.width-20,Screen.height-20),"",styleFondoGris);
			//CAJA TIEMPOS
			GUI.Box(new Rect(40,Screen.height/2,Screen.width-80,Screen.height/2),"TOUCH SPEED UP TO BEGIN",stylePress);
		}
		
		if(intro2 || intro1)
		{
			//MOSTRAR BOTON IZQUIERDO
			if(!estaMuerto && !fin && !pause && !muerto)
			GUI.Button(new Rect(xIzq, Screen.height - yIzq - AlIzq, AnIzq, AlIzq), "",styleIzquierda);
		
			//MOSTRAR BOTON DERECHO
			if(!estaMuerto && !fin && !pause && !muerto)
			GUI.Button(new Rect(xDer, Screen.height - yDer - AlDer, AnDer, AlDer), "",styleDerecha);
		
			//MOSTRAR BOTON ARRIBA
			if(!estaMuerto && !fin && !pause && !muerto)
			GUI.Button(new Rect(xArr, Screen.height - yArr - AlArr, AnArr, AlArr), "",styleArriba);
	
			//MOSTRAR BOTON ZOOM MAS
			if(!estaMuerto && !fin && !pause && !muerto)
			GUI.Button(new Rect(xMas, Screen.height - yMas - AlMas, AnMas, AlMas), "",styleMas);
	
			//MOSTRAR BOTON ZOOM MENOS
			if(!estaMuerto && !fin && !pause && !muerto)
			GUI.Button(new Rect(xMen, Screen.height - yMen - AlMen, AnMen, AlMen), "",styleMenos);
		
			//MOTRAR BOTON PAUSE
			if(!estaMuerto && !fin && !pause && !muerto)
			GUI.Button(new Rect(xPau, Screen.height - yPau - AlPau, AnPau, AlPau), "",stylePause);
		
		}
		
		//mostrar si estaMuerto
		if (estaMuerto || fin || pause){
			// Freezes time again on every GUI pass while a panel is up, so time stays stopped
			// until a panel button clears the flag.
			Time.timeScale = 0;
			
			string texto1;
			string texto2;
			
			texto1 = "Best points: " + PlayerPrefs.GetFloat(Application.loadedLevelName+"MejorPuntos");
			// While paused the live score is shown; after death, the saved one.
			if(pause)
				texto2 = "Your points: " + txtPuntos;
			else
				texto2 = "Your points: " + PlayerPrefs.GetFloat(Application.loadedLevelName+"Puntos");
			
			string texto0 = null;
			
			if(estaMuerto)
				texto0 = "GAME OVER";
			else if(fin)
				texto0 = "MISSION ACCOMPLISHED";
			else if(pause)
				texto0 = "PAUSE";

			//CAJA QUE ENVUELVE
			GUI.Box(new Rect(10,10,Screen.width-20,Screen.height-20),"",styleFondo);
			
			//CAJA TIEMPOS
			GUI.Box(new Rect(40,Screen.height/7,Screen.width-80,Screen.height/7),texto0,styleResultado); 
			GUI.Box(new Rect(40,Screen.height/5,Screen.width-80,Screen.height/5),texto1,styleTiempos);
			GUI.Box(new Rect(40,Screen.height/4+40,Screen.width-80,Screen.height/5),texto2,styleTiempos);
			

			//Boton Menu
			if (GUI.Button(new Rect(Screen.width/7,Screen.height/7*5,Screen.width/7, Screen.height/5), "",styleExit)) {
				// Static flags and the global timeScale survive LoadLevel, so they are restored
				// here by hand.
				Application.LoadLevel("menuMundos");
				Time.timeScale = 1;
				pause = false;
				estaMuerto = false;
				muerto = false;
				fin = false;
			}
			//Boton Retry
			if (GUI.Button(new Rect(Screen.width/7*3,Screen.height/7*5,Screen.width/7, Screen.height/5), "",styleRetry)) 
			{
				Application.LoadLevel (Application.loadedLevelName);
				Time.timeScale = 1;
				pause = false;
				// Writing PrimeraVez as 0 makes the reloaded level skip the instructions panel.
				PlayerPrefs.SetInt("PrimeraVez",0);
				PlayerPrefs.Save();
				estaMuerto = false;
				muerto = false;
				fin = false;
			}
		}
		//Botón reanudar en pausa
		if (pause){
		//Boton Resume
		if (GUI.Button(new Rect(Screen.width/7*5,Screen.height/7*5,Screen.width/7, Screen.height/5), "",styleResume)) 
			{
				Time.timeScale = 1;
				pause = false;
			}
		}
	}
	
	/// <summary>
	/// Respawn timers for the nine pads. A flag raised in OnCollisionExit2D lets its timer add
	/// deltaTime, which inside FixedUpdate is the fixed step, until it reaches 10. On the next step
	/// with the timer past 10, the timer resets, the flag drops and the cached pad is switched back
	/// on, so a pad returns after about ten seconds of game time.
	/// </summary>
	public void gestionaFuel()
	{
		if(contarFuel1 && tiempoFuel1 < 10)
		{
			tiempoFuel1 = tiempoFuel1 + Time.deltaTime;
		}
		else if(tiempoFuel1 > 10)
		{
			tiempoFuel1 = 0;
			contarFuel1 = false;
			fuel1.SetActive(true);
		}
		if(contarFuel2 && tiempoFuel2 < 10)
		{
			tiempoFuel2 = tiempoFuel2 + Time.deltaTime;
		}
		else if(tiempoFuel2 > 10)
		{
			tiempoFuel2 = 0;
			contarFuel2 = false;
			fuel2.SetActive(true);
		}
		if(contarFuel3 && tiempoFuel3 < 10)
		{
			tiempoFuel3 = tiempoFuel3 + Time.deltaTime;
		}
		else if(tiempoFuel3 > 10)
		{
			tiempoFuel3 = 0;
			contarFuel3 = false;
			fuel3.SetActive(true);
		}
		if(contarFuel4 && tiempoFuel4 < 10)
		{
			tiempoFuel4 = tiempoFuel4 + Time.deltaTime;
		}
		else if(tiempoFuel4 > 10)
		{
			tiempoFuel4 = 0;
			contarFuel4 = false;
			fuel4.SetActive(true);
		}
		if(contarFuel5 && tiempoFuel5 < 10)
		{
			tiempoFuel5 = tiempoFuel5 + Time.deltaTime;
		}
		else if(tiempoFuel5 > 10)
		{
			tiempoFuel5 = 0;
			contarFuel5 = false;
			fuel5.SetActive(true);
		}
		if(contarFuel6 && tiempoFuel6 < 10)
		{
			tiempoFuel6 = tiempoFuel6 + Time.deltaTime;
		}
		else if(tiempoFuel6 > 10)
		{
			tiempoFuel6 = 0;
			contarFuel6 = false;
			fuel6.SetActive(true);
		}
		if(contarFuel7 && tiempoFuel7 < 10)
		{
			tiempoFuel7 = tiempoFuel7 + Time.deltaTime;
		}
		else if(tiempoFuel7 > 10)
		{
			tiempoFuel7 = 0;
			contarFuel7 = false;
			fuel7.SetActive(true);
		}
		if(contarFuel8 && tiempoFuel8 < 10)
		{
			tiempoFuel8 = tiempoFuel8 + Time.deltaTime;
		}
		else if(tiempoFuel8 > 10)
		{
			tiempoFuel8 = 0;
			contarFuel8 = false;
			fuel8.SetActive(true);
		}
		if(contarFuel9 && tiempoFuel9 < 10)
		{
			tiempoFuel9 = tiempoFuel9 + Time.deltaTime;
		}
		else if(tiempoFuel9 > 10)
		{
			tiempoFuel9 = 0;
			contarFuel9 = false;
			fuel9.SetActive(true);
		}
	}
}
