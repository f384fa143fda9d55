/*
 * Draws the in-flight readouts of the normal mode as two columns of labelled text boxes, one per
 * style. Update rebuilds each label every frame from the static text fields of movimiento_OK.
 * OnGUI draws the labels only while that class reports the game unpaused, past intro2, not
 * finished and not dead.
 */
using UnityEngine;

public class GUI_marcadores : MonoBehaviour {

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

	// Use this for initialization
	void Start () {
	// Scales the font size from a 1280-pixel-wide reference using integer math, multiplying before
	// dividing so less is lost to truncation: 25 at 1000 pixels wide gives 25000 / 1280 = 19.
	styleMarcadorIzquierda.fontSize = styleMarcadorIzquierda.fontSize * Screen.width / 1280;
	styleMarcadorDerecha.fontSize = styleMarcadorDerecha.fontSize * Screen.width / 1280;
	}
	
	// Update is called once per frame
	void Update () {
	
	estadoValor = "State: "+movimiento_OK.txtEstado;
	gasolinaValor = "Fuel: "+movimiento_OK.txtGasolina;
	alturaValor = "Height: "+movimiento_OK.txtAltura;
	tiempoValor = "Time: "+movimiento_OK.txtTiempo;
	vYValor = "Velocity Y: "+movimiento_OK.txtvY;
	vXValor = "Velocity X: "+movimiento_OK.txtvX;
	latitudValor = "Latitude: "+movimiento_OK.txtLatitud;
	altitudValor = "Altitude: "+movimiento_OK.txtAltitud;
	distanciaValor = "Distance: "+movimiento_OK.txtDistancia;
	}

	void OnGUI () {
	if(!movimiento_OK.pause && movimiento_OK.intro2 && !movimiento_OK.fin && !movimiento_OK.muerto){
	// Rows are one font size tall at y = n × fontSize + 2, so a 10-point style puts the rows at
	// 12, 22, 32 and 42. Each box spans the full screen width, so the column's side of the screen
	// comes from the style alone.
	GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 1+2, Screen.width, styleMarcadorIzquierda.fontSize), estadoValor, styleMarcadorIzquierda);
	GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 2+2, Screen.width, styleMarcadorIzquierda.fontSize), gasolinaValor, styleMarcadorIzquierda);
	GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 3+2, Screen.width, styleMarcadorIzquierda.fontSize), alturaValor, styleMarcadorIzquierda);
	GUI.Box (new Rect (0, styleMarcadorIzquierda.fontSize * 4+2, Screen.width, styleMarcadorIzquierda.fontSize), tiempoValor, styleMarcadorIzquierda);

	GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 1+2, Screen.width, styleMarcadorDerecha.fontSize), vYValor, styleMarcadorDerecha);
	GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 2+2, Screen.width, styleMarcadorDerecha.fontSize), vXValor, styleMarcadorDerecha);
	GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 3+2, Screen.width, styleMarcadorDerecha.fontSize), altitudValor, styleMarcadorDerecha);
	GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 4+2, Screen.width, styleMarcadorDerecha.fontSize), latitudValor, styleMarcadorDerecha);
	GUI.Box (new Rect (0, styleMarcadorDerecha.fontSize * 5+2, Screen.width, styleMarcadorDerecha.fontSize), distanciaValor, styleMarcadorDerecha);
	}
}
}
