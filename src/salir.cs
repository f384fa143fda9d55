using UnityEngine;

public class salir : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 // On Android the back button arrives as Escape.
		 if (Input.GetKeyDown (KeyCode.Escape)) 
         {
				 // GamesUna is reset and saved to disk before quitting, because unsaved prefs can
				 // be lost when the app exits.
				 PlayerPrefs.SetInt("GamesUna",0);
				 PlayerPrefs.Save();
                 Application.Quit();
         }
	}
}
