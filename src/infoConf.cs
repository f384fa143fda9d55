/*
 * Shows two toggles whose states are kept in PlayerPrefs under sonido and vibracion. A stored 1
 * means the toggle is on, and an absent key reads as 0, which means off. Each change is written
 * and saved at once.
 */
using UnityEngine;

public class infoConf : MonoBehaviour
{
	private bool toggleS;
	
	private bool toggleV;
	
	public GUIStyle styleTitulo;
	public GUIStyle styleSonido;
	public GUIStyle styleVibracion;
	
	private bool sonidoT = true;
	private bool vibratT = true;
	
	// Use this for initialization
	void Start ()
	{
	styleTitulo.fontSize = styleTitulo.fontSize * Screen.width/1280;
		styleSonido.fontSize = styleSonido.fontSize * Screen.width/1280;
		styleVibracion.fontSize = styleVibracion.fontSize * Screen.width/1280;
	
		if (PlayerPrefs.GetInt ("sonido", 0) == 1)
			sonidoT = true;
		else
			sonidoT = false;
		
		if (PlayerPrefs.GetInt ("vibracion", 0) == 1)
			vibratT = true;
		else
			vibratT = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnGUI ()
	{
		GUI.Box (new Rect (0, 100, Screen.width, styleTitulo.fontSize), "CONFIGURATION", styleTitulo);
		
		toggleS = GUI.Toggle (new Rect (Screen.width / 2-Screen.width/6, 100+(Screen.height-100)/3*1, Screen.width / 3, (Screen.height-100) / 3), sonidoT, "", styleSonido);
		toggleV = GUI.Toggle (new Rect (Screen.width / 2-Screen.width/6, 100+(Screen.height-100)/3*2, Screen.width / 3, (Screen.height-100) / 3), vibratT, "", styleVibracion);
		
		// GUI.Toggle returns the new state. When it differs from the stored flag, the old flag
		// decides what to write: switching the sound toggle on stores 1 and sets the listener
		// volume to 0, and switching it off stores 0 and restores volume 1.
		if (toggleS != sonidoT) {
			if(sonidoT == true){
				PlayerPrefs.SetInt("sonido",0);
				AudioListener.volume = 1f;
			}else{
				PlayerPrefs.SetInt("sonido",1);
				AudioListener.volume = 0f;
			}
			PlayerPrefs.Save();
			sonidoT = toggleS;
		}
		if (toggleV != vibratT) {
			if(vibratT == true)
				PlayerPrefs.SetInt("vibracion",0);
			else
				PlayerPrefs.SetInt("vibracion",1);
			PlayerPrefs.Save();
			vibratT = toggleV;
		}
	}
}
