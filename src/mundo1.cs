/*
 * Draws the level-select screen for ten levels, with each level's button, star rating and two
 * times, all read from PlayerPrefs. Start runs once: it rescales three fonts from a
 * 1280-pixel-wide reference, computes a title rectangle and a two-row, five-column grid of square
 * buttons, and calls GPGMio.GPGLogro for progress found in the saved keys. OnGUI then redraws
 * every element on each GUI event, using the rectangles from Start. Level n+1 unlocks only when
 * the string key for level n equals "Pasado". Pressing an unlocked button plays a click, loads the
 * level's scene and saves the PrimeraVez flag.
 */
using UnityEngine;

public class mundo1 : MonoBehaviour
{
	/// <summary>
	/// Its fontSize is rescaled in Start, and the scaled value also moves the title up so that it
	/// sits above the first row of buttons.
	/// </summary>
	public GUIStyle styleTitulo;

	/// <summary>
	/// Drawn in place of a level's own style while the previous level has no "Pasado" mark; a press
	/// on it is ignored.
	/// </summary>
	public GUIStyle styleCandado;
	/// <summary>
	/// One style per level button, used only while that level is unlocked; styleNumero1 is always
	/// used because level 1 has no gate.
	/// </summary>
	public GUIStyle styleNumero1, styleNumero2, styleNumero3, styleNumero4, styleNumero5, 
	styleNumero6, styleNumero7, styleNumero8, styleNumero9, styleNumero10;
	/// <summary>
	/// Used for the "Best time:" and "Last time:" labels, and its scaled fontSize is also the
	/// vertical step between the four lines of time text under each button.
	/// </summary>
	public GUIStyle styleTiempos;
	public GUIStyle styleTiempo;

	/// <summary>
	/// Filled star, drawn once for each earned star from the left.
	/// </summary>
	public GUIStyle styleEstrellaAmarilla;
	/// <summary>
	/// Empty star, drawn for the rest of the three slots, and for all three when the saved count is
	/// not 1, 2 or 3.
	/// </summary>
	public GUIStyle styleEstrellaGris;

	/// <summary>
	/// Played on each press of an unlocked level button, just before the scene load is requested.
	/// </summary>
	public AudioSource sonidoClick;
	//Variables Titulo
	/// <summary>
	/// Title rectangle, filled once in Start and read every OnGUI.
	/// </summary>
	private float xt;
	private float yt;
	private float wt;
	private float ht;
	
	//Variables Numero1
	/// <summary>
	/// Each level keeps its own x/y/w/h, but all widths and heights equal w1, so the ten buttons
	/// are the same square size.
	/// </summary>
	private float x1;
	private float y1;
	private float w1;
	private float h1;
	
	//Variables Numero2
	private float x2;
	private float y2;
	private float w2;
	private float h2;
	
	//Variables Numero3
	private float x3;
	private float y3;
	private float w3;
	private float h3;
	
	//Variables Numero4
	private float x4;
	private float y4;
	private float w4;
	private float h4;
	
	//Variables Numero5
	private float x5;
	private float y5;
	private float w5;
	private float h5;
	
	//Variables Numero6
	private float x6;
	private float y6;
	private float w6;
	private float h6;
	
	//Variables Numero7
	private float x7;
	private float y7;
	private float w7;
	private float h7;
	
	//Variables Numero8
	private float x8;
	private float y8;
	private float w8;
	private float h8;
	
	//Variables Numero9
	private float x9;
	private float y9;
	private float w9;
	private float h9;
	
	//Variables Numero10
	private float x10;
	private float y10;
	private float w10;
	private float h10;
	

	// Use this for initialization
	void Start () {
		//Impresion del titulo
		styleTitulo.fontSize = (styleTitulo.fontSize * Screen.width) / 1280;
		//Tiempos styles
		styleTiempos.fontSize = (styleTiempos.fontSize * Screen.width) / 1280;
		// Like the two lines above, this is integer arithmetic, so the product is truncated: a
		// size of 40 at 1920 wide gives 40*1920/1280 = 60, and at 1366 wide gives 54640/1280 = 42.
		// Because the asset values are changed in place, every later read of fontSize in OnGUI
		// sees the scaled size.
		styleTiempo.fontSize = (styleTiempo.fontSize * Screen.width) / 1280;

		xt = 0;
		// Screen.height/6*2 is the y of the first button row, and the title is lifted two title
		// font sizes above it. At 1080 high with a scaled size of 60, 1080/6*2 = 360 and yt = 360
		// - 120 = 240.
		yt = Screen.height/6*2 - styleTitulo.fontSize*2;
		wt = Screen.width;
		// The title box spans the full width so the style can center the text; its height is an
		// eighth of the screen, which is 135 at 1080.
		ht = Screen.height/8;
		
		// Screen.width and Screen.height are ints, so these divisions truncate before the value is
		// stored as float. At 1920 wide, 1920/11 = 174, which gives column x values 174, 522, 870,
		// 1218 and 1566.
		x1 = Screen.width / 11;
		y1 = Screen.height / 6*2;
		// Each button is a tenth of the width and square (h1 = w1), 192 at 1920 wide. Columns
		// start at odd elevenths, so a button's right edge (174+192 = 366) stays clear of the next
		// column's start at 522.
		w1 = Screen.width / 10;
		h1 = w1;
		
		// All later buttons copy w1 for width and height, so changing the button size only needs
		// w1 changed.
		x2 = Screen.width/11*3;
		y2 = Screen.height/6*2;
		w2 = w1;
		h2 = w1;
		
		x3 = Screen.width/11*5;
		y3 = Screen.height/6*2;
		w3 = w1;
		h3 = w1;
		
		x4 = Screen.width/11*7;
		y4 = Screen.height/6*2;
		w4 = w1;
		h4 = w1;
		
		x5 = Screen.width/11*9;
		y5 = Screen.height/6*2;
		w5 = w1;
		h5 = w1;
		
		// The second row repeats the five x positions at Screen.height/6*4, which is 720 at 1080
		// high, 360 below the first row; its time lines then start at 912.
		x6 = Screen.width / 11;
		y6 = Screen.height / 6*4;
		w6 = w1;
		h6 = w1;
		
		x7 = Screen.width/11*3;
		y7 = Screen.height/6*4;
		w7 = w1;
		h7 = w1;
		
		x8 = Screen.width/11*5;
		y8 = Screen.height/6*4;
		w8 = w1;
		h8 = w1;
		
		x9 = Screen.width/11*7;
		y9 = Screen.height/6*4;
		w9 = w1;
		h9 = w1;
		
		x10 = Screen.width/11*9;
		y10 = Screen.height/6*4;
		w10 = w1;
		h10 = w1;

		// This is true only when all ten keys hold exactly "Pasado"; a missing key reads back as
		// an empty string and fails the test.
		if(PlayerPrefs.GetString("m1p1") == "Pasado" && PlayerPrefs.GetString("m1p2") == "Pasado" && PlayerPrefs.GetString("m1p3") == "Pasado" &&
		   PlayerPrefs.GetString("m1p4") == "Pasado" && PlayerPrefs.GetString("m1p5") == "Pasado" && PlayerPrefs.GetString("m1p6") == "Pasado" &&
		   PlayerPrefs.GetString("m1p7") == "Pasado" && PlayerPrefs.GetString("m1p8") == "Pasado" && PlayerPrefs.GetString("m1p9") == "Pasado" && 
		   PlayerPrefs.GetString("m1p10") == "Pasado")
		{
			// Reached on every Start where the condition holds, so the call repeats each time this
			// screen loads.
			GPGMio.GPGLogro("m1");
		}

		// A level counts here only with exactly 3 saved stars; each level is checked on its own,
		// so several calls can run in one Start.
		if(PlayerPrefs.GetInt("m1p1Estrellas") == 3)
			GPGMio.GPGLogro("m1p1");
		if(PlayerPrefs.GetInt("m1p2Estrellas") == 3)
			GPGMio.GPGLogro("m1p2");
		if(PlayerPrefs.GetInt("m1p3Estrellas") == 3)
			GPGMio.GPGLogro("m1p3");
		if(PlayerPrefs.GetInt("m1p4Estrellas") == 3)
			GPGMio.GPGLogro("m1p4");
		if(PlayerPrefs.GetInt("m1p5Estrellas") == 3)
			GPGMio.GPGLogro("m1p5");
		if(PlayerPrefs.GetInt("m1p6Estrellas") == 3)
			GPGMio.GPGLogro("m1p6");
		if(PlayerPrefs.GetInt("m1p7Estrellas") == 3)
			GPGMio.GPGLogro("m1p7");
		if(PlayerPrefs.GetInt("m1p8Estrellas") == 3)
			GPGMio.GPGLogro("m1p8");
		if(PlayerPrefs.GetInt("m1p9Estrellas") == 3)
			GPGMio.GPGLogro("m1p9");
		if(PlayerPrefs.GetInt("m1p10Estrellas") == 3)
			GPGMio.GPGLogro("m1p10");

		// Called on every Start with no condition, before any button is drawn.
		GPGMio.GPGLogro("Aterrizaje");
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Called by Unity several times per frame (layout and repaint passes, plus input events), so
	/// every PlayerPrefs read below runs again on each call. GUI.Button returns true only on the
	/// event where the press completes.
	/// </summary>
	void OnGUI() {

		// Only the title text depends on the scene name; every PlayerPrefs key read below uses the
		// m1 prefix whichever scene is loaded.
		string txt = null;

		// Any scene name other than the two listed falls back to "MUNDO 1".
		if(Application.loadedLevelName == "menuMundo1")
			txt = "MUNDO 1";
		else if(Application.loadedLevelName == "menuMundo2")
			txt = "MUNDO 2";
		else
			txt = "MUNDO 1";

		// A Box has no input handling, so the title only draws text in the rectangle computed in
		// Start.
		GUI.Box (new Rect(xt,yt,wt,ht), txt, styleTitulo);
		
		// Level 1 has no unlock check. On a press, the click sound, the scene load request and the
		// pref writes all run inside this one branch on the same GUI event.
		if( GUI.Button (new Rect(x1,y1,w1,h1), string.Empty, styleNumero1)){
			sonidoClick.Play();
			Application.LoadLevel("m1p1");
			// PrimeraVez is set to 1 on every level press, and Save writes prefs to storage at
			// once rather than waiting for the application to quit.
			PlayerPrefs.SetInt("PrimeraVez", 1);
			PlayerPrefs.Save();
		}
		// The saved star count picks one of four fixed patterns. GetInt returns 0 for a missing
		// key, so an unplayed level goes to the final all-grey branch.
		if(PlayerPrefs.GetInt("m1p1Estrellas") == 1){
			// The three stars are squares of w1/5 laid along the bottom strip inside the button.
			// At w1 = 192 they are 38.4 wide, at offsets 0, 96 - 19.2 = 76.8 and 192 - 38.4 =
			// 153.6, so the middle one is centered and the right one is flush with the edge.
			GUI.Box(new Rect (x1, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x1 + ((w1/2)-(w1/10)), y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x1 + w1 - w1/5, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p1Estrellas") == 2){
			GUI.Box(new Rect (x1, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x1 + ((w1/2)-(w1/10)), y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x1 + w1 - w1/5, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p1Estrellas") == 3){
			GUI.Box(new Rect (x1, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x1 + ((w1/2)-(w1/10)), y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x1 + w1 - w1/5, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			// This branch covers every count other than 1, 2 or 3, including 0, negatives and
			// anything above 3.
			GUI.Box(new Rect (x1, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x1 + ((w1/2)-(w1/10)), y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x1 + w1 - w1/5, y1 + h1 - w1/5, w1/5, w1/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x1, y1 + h1 , w1, h1), "Best time:", styleTiempos);
		// Line n of the time text sits n scaled label font sizes below the button's bottom edge.
		// GetFloat returns 0 for a missing key, so an unplayed level shows "0". Concatenating with
		// string.Empty turns the float into text.
		GUI.Box(new Rect (x1, y1 + h1 + (styleTiempos.fontSize*1) , w1, h1), string.Empty + PlayerPrefs.GetFloat("m1p1MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x1, y1 + h1 + styleTiempos.fontSize*2 , w1, h1), "Last time:", styleTiempos);
		GUI.Box(new Rect (x1, y1 + h1 + styleTiempos.fontSize*3 , w1, h1), string.Empty + PlayerPrefs.GetFloat("m1p1Tiempo"), styleTiempo);
			
		// Level 2 is pressable only once level 1's key equals "Pasado" exactly. Otherwise the lock
		// style is drawn in the same rectangle as a button whose return value is discarded, so a
		// press does nothing.
		if(PlayerPrefs.GetString("m1p1") == "Pasado"){
			if( GUI.Button (new Rect(x2,y2,w2,h2), string.Empty, styleNumero2)){
				sonidoClick.Play();
				Application.LoadLevel("m1p2");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x2,y2,w2,h2), string.Empty, styleCandado);

				
		// Stars and times are drawn whether or not the level is locked, so a locked level still
		// shows grey stars and zero times.
		if(PlayerPrefs.GetInt("m1p2Estrellas") == 1){
			GUI.Box(new Rect (x2, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x2 + ((w2/2)-(w2/10)), y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x2 + w2 - w2/5, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p2Estrellas") == 2){
			GUI.Box(new Rect (x2, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x2 + ((w2/2)-(w2/10)), y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x2 + w2 - w2/5, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p2Estrellas") == 3){
			GUI.Box(new Rect (x2, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x2 + ((w2/2)-(w2/10)), y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x2 + w2 - w2/5, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x2, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x2 + ((w2/2)-(w2/10)), y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x2 + w2 - w2/5, y2 + h2 - w2/5, w2/5, w2/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x2, y2 + h2 , w2, h2), "Best time:", styleTiempos);
		GUI.Box(new Rect (x2, y2 + h2 + (styleTiempos.fontSize*1) , w2, h2), string.Empty + PlayerPrefs.GetFloat("m1p2MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x2, y2 + h2 + styleTiempos.fontSize*2 , w2, h2), "Last time:", styleTiempos);
		GUI.Box(new Rect (x2, y2 + h2 + styleTiempos.fontSize*3 , w2, h2), string.Empty + PlayerPrefs.GetFloat("m1p2Tiempo"), styleTiempo);
	
		// The same gate repeats for each level from here on: level k unlocks when level k-1's key
		// equals "Pasado". Clearing one key relocks only the level after it, not later levels
		// whose own gates are already met.
		if(PlayerPrefs.GetString("m1p2") == "Pasado"){
			if( GUI.Button (new Rect(x3,y3,w3,h3), string.Empty, styleNumero3)){
				sonidoClick.Play();
				Application.LoadLevel("m1p3");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x3,y3,w3,h3), string.Empty, styleCandado);
	
		if(PlayerPrefs.GetInt("m1p3Estrellas") == 1){
			GUI.Box(new Rect (x3, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x3 + ((w3/2)-(w3/10)), y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x3 + w3 - w3/5, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p3Estrellas") == 2){
			GUI.Box(new Rect (x3, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x3 + ((w3/2)-(w3/10)), y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x3 + w3 - w3/5, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p3Estrellas") == 3){
			GUI.Box(new Rect (x3, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x3 + ((w3/2)-(w3/10)), y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x3 + w3 - w3/5, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x3, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x3 + ((w3/2)-(w3/10)), y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x3 + w3 - w3/5, y3 + h3 - w3/5, w3/5, w3/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x3, y3 + h3 , w3, h3), "Best time:", styleTiempos);
		GUI.Box(new Rect (x3, y3 + h3 + (styleTiempos.fontSize*1) , w3, h3), string.Empty + PlayerPrefs.GetFloat("m1p3MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x3, y3 + h3 + styleTiempos.fontSize*2 , w3, h3), "Last time:", styleTiempos);
		GUI.Box(new Rect (x3, y3 + h3 + styleTiempos.fontSize*3 , w3, h3), string.Empty + PlayerPrefs.GetFloat("m1p3Tiempo"), styleTiempo);
			
		// The gate for level 4 reads only the key for level 3, not the keys for any earlier level.
		if(PlayerPrefs.GetString("m1p3") == "Pasado"){
			if( GUI.Button (new Rect(x4,y4,w4,h4), string.Empty, styleNumero4)){
				sonidoClick.Play();
				Application.LoadLevel("m1p4");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x4,y4,w4,h4), string.Empty, styleCandado);

		if(PlayerPrefs.GetInt("m1p4Estrellas") == 1){
			GUI.Box(new Rect (x4, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x4 + ((w4/2)-(w4/10)), y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x4 + w4 - w4/5, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p4Estrellas") == 2){
			GUI.Box(new Rect (x4, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x4 + ((w4/2)-(w4/10)), y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x4 + w4 - w4/5, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p4Estrellas") == 3){
			GUI.Box(new Rect (x4, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x4 + ((w4/2)-(w4/10)), y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x4 + w4 - w4/5, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x4, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x4 + ((w4/2)-(w4/10)), y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x4 + w4 - w4/5, y4 + h4 - w4/5, w4/5, w4/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x4, y4 + h4 , w4, h4), "Best time:", styleTiempos);
		GUI.Box(new Rect (x4, y4 + h4 + (styleTiempos.fontSize*1) , w4, h4), string.Empty + PlayerPrefs.GetFloat("m1p4MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x4, y4 + h4 + styleTiempos.fontSize*2 , w4, h4), "Last time:", styleTiempos);
		GUI.Box(new Rect (x4, y4 + h4 + styleTiempos.fontSize*3 , w4, h4), string.Empty + PlayerPrefs.GetFloat("m1p4Tiempo"), styleTiempo);
			
		// Level 5 is the last column of the first row, at x = width/11*9 (1566 at 1920 wide), so
		// its right edge is 1758.
		if(PlayerPrefs.GetString("m1p4") == "Pasado"){
			if( GUI.Button (new Rect(x5,y5,w5,h5), string.Empty, styleNumero5)){
				sonidoClick.Play();
				Application.LoadLevel("m1p5");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x5,y5,w5,h5), string.Empty, styleCandado);

		if(PlayerPrefs.GetInt("m1p5Estrellas") == 1){
			GUI.Box(new Rect (x5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x5 + ((w5/2)-(w5/10)), y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x5 + w5 - w5/5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p5Estrellas") == 2){
			GUI.Box(new Rect (x5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x5 + ((w5/2)-(w5/10)), y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x5 + w5 - w5/5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p5Estrellas") == 3){
			GUI.Box(new Rect (x5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x5 + ((w5/2)-(w5/10)), y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x5 + w5 - w5/5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x5 + ((w5/2)-(w5/10)), y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x5 + w5 - w5/5, y5 + h5 - w5/5, w5/5, w5/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x5, y5 + h5 , w5, h5), "Best time:", styleTiempos);
		GUI.Box(new Rect (x5, y5 + h5 + (styleTiempos.fontSize*1) , w5, h5), string.Empty + PlayerPrefs.GetFloat("m1p5MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x5, y5 + h5 + styleTiempos.fontSize*2 , w5, h5), "Last time:", styleTiempos);
		GUI.Box(new Rect (x5, y5 + h5 + styleTiempos.fontSize*3 , w5, h5), string.Empty + PlayerPrefs.GetFloat("m1p5Tiempo"), styleTiempo);
			
		// Level 6 starts the second row at the first column's x, so its buttons share columns with
		// levels 1 to 5.
		if(PlayerPrefs.GetString("m1p5") == "Pasado"){
			if( GUI.Button (new Rect(x6,y6,w6,h6), string.Empty, styleNumero6)){
				sonidoClick.Play();
				Application.LoadLevel("m1p6");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x6,y6,w6,h6), string.Empty, styleCandado);

		if(PlayerPrefs.GetInt("m1p6Estrellas") == 1){
			GUI.Box(new Rect (x6, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x6 + ((w6/2)-(w6/10)), y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x6 + w6 - w6/5, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p6Estrellas") == 2){
			GUI.Box(new Rect (x6, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x6 + ((w6/2)-(w6/10)), y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x6 + w6 - w6/5, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p6Estrellas") == 3){
			GUI.Box(new Rect (x6, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x6 + ((w6/2)-(w6/10)), y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x6 + w6 - w6/5, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x6, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x6 + ((w6/2)-(w6/10)), y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x6 + w6 - w6/5, y6 + h6 - w6/5, w6/5, w6/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x6, y6 + h6 , w6, h6), "Best time:", styleTiempos);
		GUI.Box(new Rect (x6, y6 + h6 + (styleTiempos.fontSize*1) , w6, h6), string.Empty + PlayerPrefs.GetFloat("m1p6MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x6, y6 + h6 + styleTiempos.fontSize*2 , w6, h6), "Last time:", styleTiempos);
		GUI.Box(new Rect (x6, y6 + h6 + styleTiempos.fontSize*3 , w6, h6), string.Empty + PlayerPrefs.GetFloat("m1p6Tiempo"), styleTiempo);
			
		// The key checked is level 6's, saved under m1p6, matching the scene name loaded for that
		// level.
		if(PlayerPrefs.GetString("m1p6") == "Pasado"){
			if( GUI.Button (new Rect(x7,y7,w7,h7), string.Empty, styleNumero7)){
				sonidoClick.Play();
				Application.LoadLevel("m1p7");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x7,y7,w7,h7), string.Empty, styleCandado);

		if(PlayerPrefs.GetInt("m1p7Estrellas") == 1){
			GUI.Box(new Rect (x7, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x7 + ((w7/2)-(w7/10)), y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x7 + w7 - w7/5, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p7Estrellas") == 2){
			GUI.Box(new Rect (x7, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x7 + ((w7/2)-(w7/10)), y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x7 + w7 - w7/5, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p7Estrellas") == 3){
			GUI.Box(new Rect (x7, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x7 + ((w7/2)-(w7/10)), y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x7 + w7 - w7/5, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x7, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x7 + ((w7/2)-(w7/10)), y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x7 + w7 - w7/5, y7 + h7 - w7/5, w7/5, w7/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x7, y7 + h7 , w7, h7), "Best time:", styleTiempos);
		GUI.Box(new Rect (x7, y7 + h7 + (styleTiempos.fontSize*1) , w7, h7), string.Empty + PlayerPrefs.GetFloat("m1p7MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x7, y7 + h7 + styleTiempos.fontSize*2 , w7, h7), "Last time:", styleTiempos);
		GUI.Box(new Rect (x7, y7 + h7 + styleTiempos.fontSize*3 , w7, h7), string.Empty + PlayerPrefs.GetFloat("m1p7Tiempo"), styleTiempo);
			
		// Each scene name passed to LoadLevel matches the level's PlayerPrefs key prefix, m1p8 in
		// this case.
		if(PlayerPrefs.GetString("m1p7") == "Pasado"){
			if( GUI.Button (new Rect(x8,y8,w8,h8), string.Empty, styleNumero8)){
				sonidoClick.Play();
				Application.LoadLevel("m1p8");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x8,y8,w8,h8), string.Empty, styleCandado);

		if(PlayerPrefs.GetInt("m1p8Estrellas") == 1){
			GUI.Box(new Rect (x8, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x8 + ((w8/2)-(w8/10)), y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x8 + w8 - w8/5, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p8Estrellas") == 2){
			GUI.Box(new Rect (x8, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x8 + ((w8/2)-(w8/10)), y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x8 + w8 - w8/5, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p8Estrellas") == 3){
			GUI.Box(new Rect (x8, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x8 + ((w8/2)-(w8/10)), y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x8 + w8 - w8/5, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x8, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x8 + ((w8/2)-(w8/10)), y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x8 + w8 - w8/5, y8 + h8 - w8/5, w8/5, w8/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x8, y8 + h8 , w8, h8), "Best time:", styleTiempos);
		GUI.Box(new Rect (x8, y8 + h8 + (styleTiempos.fontSize*1) , w8, h8), string.Empty + PlayerPrefs.GetFloat("m1p8MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x8, y8 + h8 + styleTiempos.fontSize*2 , w8, h8), "Last time:", styleTiempos);
		GUI.Box(new Rect (x8, y8 + h8 + styleTiempos.fontSize*3 , w8, h8), string.Empty + PlayerPrefs.GetFloat("m1p8Tiempo"), styleTiempo);
			
		// The pattern does not change for level 9: the gate, then stars, then times.
		if(PlayerPrefs.GetString("m1p8") == "Pasado"){
			if( GUI.Button (new Rect(x9,y9,w9,h9), string.Empty, styleNumero9)){
				sonidoClick.Play();
				Application.LoadLevel("m1p9");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x9,y9,w9,h9), string.Empty, styleCandado);

		if(PlayerPrefs.GetInt("m1p9Estrellas") == 1){
			GUI.Box(new Rect (x9, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x9 + ((w9/2)-(w9/10)), y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x9 + w9 - w9/5, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p9Estrellas") == 2){
			GUI.Box(new Rect (x9, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x9 + ((w9/2)-(w9/10)), y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x9 + w9 - w9/5, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p9Estrellas") == 3){
			GUI.Box(new Rect (x9, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x9 + ((w9/2)-(w9/10)), y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x9 + w9 - w9/5, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x9, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x9 + ((w9/2)-(w9/10)), y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x9 + w9 - w9/5, y9 + h9 - w9/5, w9/5, w9/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x9, y9 + h9 , w9, h9), "Best time:", styleTiempos);
		GUI.Box(new Rect (x9, y9 + h9 + (styleTiempos.fontSize*1) , w9, h9), string.Empty + PlayerPrefs.GetFloat("m1p9MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x9, y9 + h9 + styleTiempos.fontSize*2 , w9, h9), "Last time:", styleTiempos);
		GUI.Box(new Rect (x9, y9 + h9 + styleTiempos.fontSize*3 , w9, h9), string.Empty + PlayerPrefs.GetFloat("m1p9Tiempo"), styleTiempo);
			
		// Level 10 is the last button and is gated by level 9's key. Passing level 10 unlocks
		// nothing on this screen; it only counts toward the all-ten check in Start.
		if(PlayerPrefs.GetString("m1p9") == "Pasado"){
			if( GUI.Button (new Rect(x10,y10,w10,h10), string.Empty, styleNumero10)){
				sonidoClick.Play();
				Application.LoadLevel("m1p10");
				PlayerPrefs.SetInt("PrimeraVez", 1);
				PlayerPrefs.Save();
			}
		}
		else
			GUI.Button (new Rect(x10,y10,w10,h10), string.Empty, styleCandado);

		// The key is m1p10Estrellas, the same key Start reads to decide the per-level call for
		// level 10.
		if(PlayerPrefs.GetInt("m1p10Estrellas") == 1){
			GUI.Box(new Rect (x10, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x10 + ((w10/2)-(w10/10)), y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x10 + w10 - w10/5, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p10Estrellas") == 2){
			GUI.Box(new Rect (x10, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x10 + ((w10/2)-(w10/10)), y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x10 + w10 - w10/5, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaGris);
		}
		else if(PlayerPrefs.GetInt("m1p10Estrellas") == 3){
			GUI.Box(new Rect (x10, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x10 + ((w10/2)-(w10/10)), y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaAmarilla);
			GUI.Box(new Rect (x10 + w10 - w10/5, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaAmarilla);
		}
		else{
			GUI.Box(new Rect (x10, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x10 + ((w10/2)-(w10/10)), y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaGris);
			GUI.Box(new Rect (x10 + w10 - w10/5, y10 + h10 - w10/5, w10/5, w10/5), string.Empty, styleEstrellaGris);
		}
		//Tiempos
		GUI.Box(new Rect (x10, y10 + h10 , w10, h10), "Best time:", styleTiempos);
		// Second-row time lines start at y10 + h10 (912 at 1080 high, 192-pixel buttons), so the
		// fourth line at three font sizes lower can reach past the bottom edge on short screens
		// with large fonts.
		GUI.Box(new Rect (x10, y10 + h10 + (styleTiempos.fontSize*1) , w10, h10), string.Empty + PlayerPrefs.GetFloat("m1p10MejorTiempo"), styleTiempo);
		GUI.Box(new Rect (x10, y10 + h10 + styleTiempos.fontSize*2 , w10, h10), "Last time:", styleTiempos);
		GUI.Box(new Rect (x10, y10 + h10 + styleTiempos.fontSize*3 , w10, h10), string.Empty + PlayerPrefs.GetFloat("m1p10Tiempo"), styleTiempo);
	}

	/// <summary>
	/// Nothing runs when this component is destroyed; the fonts scaled in Start are not restored
	/// here.
	/// </summary>
	void OnDestroy () {
	
	}
}
