using UnityEngine;

public class atras : MonoBehaviour {

public string escenaAnterior;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Escape is also the Android back key. escenaAnterior must name a scene in the build.
	if(Input.GetKeyDown(KeyCode.Escape))
	Application.LoadLevel(escenaAnterior);
	}
}
