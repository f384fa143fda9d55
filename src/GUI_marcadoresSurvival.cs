/*
 * Draws the survival-mode readouts: the same labelled columns as the normal mode plus a points
 * line, with every value read from the static text fields of movimiento_Survival. Update rebuilds
 * the strings each frame. OnGUI draws them only while that class reports the game unpaused, past
 * intro2, not finished and not dead. The right column holds six rows and the left four.
 */
using UnityEngine;

public class GUI_marcadoresSurvival : MonoBehaviour {

	public GUIStyle styleMarcadorIzquierda;
	public GUIStyle styleMarcadorDerecha;
	
	private string estadoValor;
	private string gasolinaValor;
	private string alturaValor;
	private string tiempoValor;
	private string vYValor;
	private string vXValor;
	private string latitudValor;
	private string altitudValor;
	private string distanciaValor;
	private string puntosValor;
	
	// Use this for initialization
	void Start () {
		// Integer scaling from a 1280-pixel reference: a 30-point style on a 640-pixel screen
		// becomes 30 × 640 / 1280 = 15.
		styleMarcadorIzquierda.fontSize = styleMarcadorIzquierda.fontSize * Screen.width / 1280;
		styleMarcadorDerecha.fontSize = styleMarcadorDerecha.fontSize * Screen.width / 1280;
	}
	
	// Update is called once per frame
	void Update () {
		
		estadoValor = "State: "+movimiento_Survival.txtEstado;
		gasolinaValor = "Fuel: "+movimiento_Survival.txtGasolina;
		alturaValor = "Height: "+movimiento_Survival.txtAltura;
		tiempoValor = "Time: "+movimiento_Survival.txtTiempo;
		vYValor = "Velocity Y: "+movimiento_Survival.txtvY;
		vXValor = "Velocity X: "+movimiento_Survival.txtvX;
		latitudValor = "Latitude: "+movimiento_Survival.txtLatitud;
		altitudValor = "Altitude: "+movimiento_Survival.txtAltitud;
		distanciaValor = "Distance: "+movimiento_Survival.txtDistancia;
		puntosValor = "Points: "+movimiento_Survival.txtPuntos;
	}
	
	void OnGUI () {
		if(!movimiento_Survival.pause && movimiento_Survival.intro2 && !movimiento_Survival.fin && !movimiento_Survival.muerto){
			// Rows sit at y = n × fontSize − 2, one line apart and starting two pixels above the
			// first full line, so with 15-point text the left rows land at 13, 28, 43 and 58.
			GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 1-2, Screen.width, styleMarcadorIzquierda.fontSize), estadoValor, styleMarcadorIzquierda);
			GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 2-2, Screen.width, styleMarcadorIzquierda.fontSize), gasolinaValor, styleMarcadorIzquierda);
			GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 3-2, Screen.width, styleMarcadorIzquierda.fontSize), alturaValor, styleMarcadorIzquierda);
			GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 4-2, Screen.width, styleMarcadorIzquierda.fontSize), tiempoValor, styleMarcadorIzquierda);
			
			GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 1-2, Screen.width, styleMarcadorDerecha.fontSize), vYValor, styleMarcadorDerecha);
			GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 2-2, Screen.width, styleMarcadorDerecha.fontSize), vXValor, styleMarcadorDerecha);
			// The third right row shows altitude and the fourth shows latitude, the reverse of the
			// order in which Update builds the strings.
			GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 3-2, Screen.width, styleMarcadorDerecha.fontSize), altitudValor, styleMarcadorDerecha);
			GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 4-2, Screen.width, styleMarcadorDerecha.fontSize), latitudValor, styleMarcadorDerecha);
			GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 5-2, Screen.width, styleMarcadorDerecha.fontSize), distanciaValor, styleMarcadorDerecha);
			GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 6-2, Screen.width, styleMarcadorDerecha.fontSize), puntosValor, styleMarcadorDerecha);
		}
	}
}
