using UnityEngine;

public class intro : MonoBehaviour {

private float tiempo = 0.0f;
public float tiempoTotal = 2.0f;

	// Use this for initialization
	void Start () {
	// Applies the stored mute at startup, since "sonido" equal to 1 means silent.
	if(PlayerPrefs.GetInt("sonido",0)==1)
	AudioListener.volume = 0f;
	}
	
	// Update is called once per frame
	void Update () {
	transform.position = new Vector3(transform.position.x, transform.position.y-0.0012f, transform.position.z);
	tiempo += Time.deltaTime;
	// After tiempoTotal seconds, 2 by default, it loads the main menu.
	if(tiempo >= tiempoTotal){
	Application.LoadLevel("menuInicial");
	Destroy (this.gameObject);
	}
	}
}
