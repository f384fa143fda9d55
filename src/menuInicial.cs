/*
 * Runs the main menu: five image buttons that load other scenes or open store pages, and a rating
 * dialog that replaces them while valorar is set. Start fixes every button rectangle from the
 * screen size once and then calls Valorar, which uses PlayerPrefs counters to decide whether the
 * dialog shows on this visit.
 */
using UnityEngine;

public class menuInicial : MonoBehaviour
{
	
	public GUIStyle styleCompartir;
	public GUIStyle styleRate;
	public GUIStyle styleFondo;
	public GUIStyle styleKO;
	public GUIStyle styleOK;
	public bool valorar = false;
	
	public GUIStyle stylePlay;
	public GUIStyle styleOptions;
	public GUIStyle styleAbout;
	public GUIStyle stylePlayStore;
	
	public AudioSource sonidoClick;
	
	private float xP, yP, wP, hP;
	private float xO, yO, wO, hO;
	private float xA, yA, wA, hA;
	private float xPS, yPS, wPS, hPS;
	private float xS, yS, wS, hS;
	public bool touchSoltado = true;
	
	// Use this for initialization
	void Start ()
	{
		styleRate.fontSize = styleRate.fontSize * Screen.width/1280;
		
		// Integer division rounds each term. On a 1280 × 720 screen the play button sits at x 480
		// with width 320 and height 102, and the next two rows start at 207 and 314, leaving
		// five-pixel gaps.
		xP = Screen.width / 8 * 3;
		yP = 100;
		wP = Screen.width / 4;
		hP = Screen.height / 7;
		
		xO = Screen.width / 8 * 3;
		yO = 105 + Screen.height / 7;
		wO = Screen.width / 4;
		hO = Screen.height / 7;
		
		xA = Screen.width / 8 * 3;
		yA = 110 + Screen.height / 7 * 2;
		wA = Screen.width / 4;
		hA = Screen.height / 7;
		
		xPS = 0;
		yPS = Screen.height - Screen.height / 9;
		wPS = Screen.width / 5;
		hPS = Screen.height / 9;
		
		xS = Screen.width - Screen.width / 5;
		yS = Screen.height - Screen.height / 9;
		wS = Screen.width / 5;
		hS = Screen.height / 9;
		Valorar ();
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Menu buttons only act while touchSoltado is true, and this line resets it whenever no
		// finger is on the screen.
		if (Input.touchCount == 0)
			touchSoltado = true;
	}

	void OnGUI ()
	{
				if (!valorar) {
						if (GUI.Button (new Rect (xP, yP, wP, hP), "", stylePlay) && touchSoltado && valorar == false) {
								sonidoClick.Play ();
								Application.LoadLevel ("menuMundos");
						}

						if (GUI.Button (new Rect (xO, yO, wO, hO), "", styleOptions) && touchSoltado && valorar == false) {
								sonidoClick.Play ();
								Application.LoadLevel ("conf");
						}
						if (GUI.Button (new Rect (xA, yA, wA, hA), "", styleAbout) && touchSoltado && valorar == false) {
								sonidoClick.Play ();
								Application.LoadLevel ("about");
						}
						
						if (GUI.Button (new Rect (xPS, yPS, wPS, hPS), "", stylePlayStore) && touchSoltado && valorar == false) {
								sonidoClick.Play ();
								Application.OpenURL ("https://play.google.com/store/apps/developer?id=quarono");
						}
						
						if (GUI.Button (new Rect (xS, yS, wS, hS), "", styleCompartir) && touchSoltado && valorar == false) {
						sonidoClick.Play ();
						Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quarono.minigame.space.LunarLanderGravity");
						}
				}else if(valorar == true){
			GUI.Box (new Rect (10, 10, Screen.width-20, Screen.height-20), "", styleFondo);
			GUI.Box (new Rect (40, Screen.height/7, Screen.width-80, Screen.height/7), "RATE THE GAME", styleRate);
			if (GUI.Button (new Rect (Screen.width / 7, Screen.height / 7 * 5, Screen.width / 7, Screen.height / 5), "", styleOK)) {
				// Setting valorado to 1 makes Valorar skip every later check, so the dialog never
				// returns after OK. The cancel button only clears the flag.
				PlayerPrefs.SetInt ("valorado", 1);
				valorar = false;
				PlayerPrefs.SetInt ("valorar", 0);
				PlayerPrefs.Save ();
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.quarono.minigame.space.LunarLanderGravity");
			}
			
			if (GUI.Button (new Rect (Screen.width / 7 * 5, Screen.height / 7 * 5, Screen.width / 7, Screen.height / 5), "", styleKO)) {
				valorar = false;
				PlayerPrefs.SetInt ("valorar", 0);
				PlayerPrefs.Save ();
			}
		}
	}

public void Valorar(){
		// Counts menu loads while the game is unrated. The first two loads raise numVeces to 1 and
		// then 2. The third load finds 2, shows the dialog and resets the count to 0, so the
		// prompt returns on every third load until OK is pressed.
		if(PlayerPrefs.GetInt("valorado",0)==0){
		if(PlayerPrefs.GetInt("numVeces",0)<2)
		PlayerPrefs.SetInt("numVeces",PlayerPrefs.GetInt("numVeces",0)+1);
		else{
		valorar = true;
		PlayerPrefs.SetInt("valorar",1);
		PlayerPrefs.SetInt("numVeces",0);
		}
		PlayerPrefs.Save();
		}
	}
}
