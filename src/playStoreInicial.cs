using UnityEngine;

/// <summary>
/// Draws an invisible-text button in the bottom-left corner that opens the developer's store page.
/// </summary>
public class playStoreInicial : MonoBehaviour {

	public GUIStyle stylePlayStore;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI () 
	{
		// The 210x70 rectangle is anchored 80 pixels above the bottom, so it stays in the corner
		// at any resolution.
		if (GUI.Button (new Rect (0, Screen.height - 80,210, 70), "", stylePlayStore)) 
		{
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=quarono");
		}
	}
}
