/*
 * Shows the about screen: a title, a subtitle, a line of text, a store button and a contact line.
 * Start scales the font sizes to the screen width, and OnGUI stacks every element downward from y
 * = 100.
 */
using UnityEngine;

public class infoAbout : MonoBehaviour
{
	public GUIStyle styleTitulo;
	public GUIStyle styleSubTitulo;
	public GUIStyle styleMensaje;
	public GUIStyle stylePlayStore;
	
	// Use this for initialization
	void Start ()
	{
		styleTitulo.fontSize = styleTitulo.fontSize * Screen.width / 1280;
		styleSubTitulo.fontSize = styleSubTitulo.fontSize * Screen.width / 1280;
		styleMensaje.fontSize = styleMensaje.fontSize * Screen.width / 1280;
		stylePlayStore.fontSize = stylePlayStore.fontSize * Screen.width / 1280;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnGUI ()
	{
		GUI.Box (new Rect (0, 100, Screen.width, styleTitulo.fontSize), "ABOUT", styleTitulo);
		GUI.Box (new Rect (0, 100 + styleSubTitulo.fontSize * 2, Screen.width, styleSubTitulo.fontSize), "QUARONO", styleSubTitulo);
		GUI.Box (new Rect (0, 100 + styleSubTitulo.fontSize * 2 + styleSubTitulo.fontSize * 2, Screen.width, styleMensaje.fontSize), "See all our apps here:", styleMensaje);
		// The button is one seventh of the screen wide, centred by starting at half width minus
		// one fourteenth, and one eighth of the screen tall. The contact line below starts H/4
		// past the message row, which puts it one message-font height below the button's bottom
		// edge.
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 14, 100 + styleSubTitulo.fontSize * 2 + styleSubTitulo.fontSize * 2 + Screen.height / 8, Screen.width / 7, Screen.height / 8), "", stylePlayStore))
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=quarono");
		GUI.Box (new Rect (0, 100 + styleSubTitulo.fontSize * 2 + styleSubTitulo.fontSize * 2 + Screen.height / 4 + styleMensaje.fontSize, Screen.width, styleMensaje.fontSize), "To contact with us, write us an email to quarono@gmail.com", styleMensaje);
	}
}
