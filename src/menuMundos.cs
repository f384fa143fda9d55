using UnityEngine;

public class menuMundos : MonoBehaviour
{
	public GUIStyle styleMejorSurvival;
	public GUIStyle styleTitulo;
	public GUIStyle styleMundo1;
	public GUIStyle styleMundo2;
	public GUIStyle styleSurvival;
	public GUIStyle styleSoon;
	public AudioSource sonidoClick;

	private float xt;
	private float yt;
	private float wt;
	private float ht;
	private float x1;
	private float y1;
	private float w1;
	private float h1;
	private float x2;
	private float y2;
	private float w2;
	private float h2;

	private float xS;
	private float yS;
	private float wS;
	private float hS;
	private float xMS;
	private float yMS;
	private float wMS;
	private float hMS;

	private float xCS;
	private float yCS;
	private float wCS;
	private float hCS;

	public void Start()
	{
		// Scales the font sizes once against a 1280-pixel-wide reference, so at width 1280 they
		// stay unchanged and at 640 they halve.
		styleTitulo.fontSize = styleTitulo.fontSize * Screen.width / 1280;
		styleMejorSurvival.fontSize = styleMejorSurvival.fontSize * Screen.width / 1280;
		xt = 0;
		yt = Screen.height / 3 + Screen.width / 12 - styleTitulo.fontSize * 2;
		wt = Screen.width;
		ht = Screen.height / 4;

		// Each square is a sixth of the screen width, and subtracting width/12 (half a square)
		// centres it on a column at 1/8, 3/8, 5/8 or 7/8 of the width; at width 1280 this gives w1
		// = 213 and x1 = 160 - 106 = 54.
		x1 = Screen.width / 8 - Screen.width / 12;
		y1 = Screen.height / 3 + Screen.width / 12;
		w1 = Screen.width / 6;
		h1 = w1;

		x2 = Screen.width / 8 * 3 - Screen.width / 12;
		y2 = Screen.height / 3 + Screen.width / 12;
		w2 = w1;
		h2 = w1;

		xS = Screen.width / 8 * 5 - Screen.width / 12;
		yS = Screen.height / 3 + Screen.width / 12;
		wS = w1;
		hS = w1;

		xMS = xS;
		// Starts half a square lower, so the best-score text sits over the lower half of the
		// survival button.
		yMS = yS + hS / 2;
		wMS = wS;
		hMS = hS;

		xCS = Screen.width / 8 * 7 - Screen.width / 12;
		yCS = Screen.height / 3 + Screen.width / 12;
		wCS = w1;
		hCS = w1;
	}

	public void Update()
	{
	}

	/// <summary>
	/// Relies on the rectangles computed in Start.
	/// </summary>
	public void OnGUI()
	{
		string texto;

		texto = "SELECT A LEVEL";
		GUI.Box(new Rect(xt, yt, wt, ht), texto, styleTitulo);
		if (GUI.Button(new Rect(x1, y1, w1, h1), "", styleMundo1)) {
			sonidoClick.Play();
			Application.LoadLevel("menuMundo1");
		}
		if (GUI.Button(new Rect(x2, y2, w2, h2), "", styleMundo2)) {
			sonidoClick.Play();
			Application.LoadLevel("menuMundo2");
		}
		if (GUI.Button(new Rect(xS, yS, wS, hS), "", styleSurvival)) {
			sonidoClick.Play();
			Application.LoadLevel("mSurvival");
			PlayerPrefs.SetInt("PrimeraVez", 1);
			PlayerPrefs.Save();
		}
		GUI.Box(new Rect(xMS, yMS, wMS, hMS), "Best points:", styleMejorSurvival);
		// PlayerPrefs.GetFloat returns 0 when no best score has been stored; this line sits one
		// font size below the label.
		GUI.Box(new Rect(xMS, yMS + styleMejorSurvival.fontSize, wMS, hMS), "" + PlayerPrefs.GetFloat("mSurvivalMejorPuntos"), styleMejorSurvival);

		// The click result is not checked, so this square only draws.
		GUI.Button(new Rect(xCS, yCS, wCS, hCS), "", styleSoon);
	}
}
