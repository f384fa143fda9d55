/*
 * Makes this object follow the ship's x and y each physics step while keeping its own z, with the
 * ship looked up by name according to the current scene.
 */
using UnityEngine;

public class camara2 : MonoBehaviour {

public GameObject personaje;

	// Use this for initialization
	void Start () {
	if(Application.loadedLevelName == "mSurvival")
	personaje = GameObject.Find("naveSurvivalnave");
	else
	personaje = GameObject.Find("navenave");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

void FixedUpdate () {
	transform.position = new Vector3(personaje.transform.position.x, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, personaje.transform.position.y, transform.position.z);
}
}
