/*
 * Keeps the title-screen ship hovering: below y -1.5 it shows the flame, pushes up and unmutes the
 * thruster, and otherwise hides the flame and mutes it. A collision faster than 0.25 on either
 * axis sets muerto; FixedUpdate then plays the explosion once, fades the ship and flame, and
 * destroys the nave object after 2 seconds.
 */
using UnityEngine;

public class naveInicial : MonoBehaviour {
private float tiempoMuerto;
private bool faltanBases;
private int todasLasBases;
private GameObject faltan;

public AudioSource sonidoExplosion;
public AudioSource sonidoPropulsion;
private GameObject fuego;
private GameObject explosion;
private GameObject nave;
private bool arriba;
private bool muerto;
private bool sonandoExplosion;
	// Use this for initialization
	void Start () 
	{fuego = GameObject.FindGameObjectWithTag ("fuego");
		// The flame and explosion start invisible by setting their material alpha to zero.
		float alphaFuego = 0;
			Color colorFuego=fuego.GetComponent<Renderer>().material.color;
			colorFuego.a=alphaFuego;
			fuego.GetComponent<Renderer>().material.color=colorFuego;
				explosion=GameObject.FindGameObjectWithTag ("explosion");
				float alphaExplosion = 0;
					Color colorExplosion=explosion.GetComponent<Renderer>().material.color;
					colorExplosion.a=alphaExplosion;
					explosion.GetComponent<Renderer>().material.color=colorExplosion;
				nave = GameObject.Find ("nave");
		}
		

	// Update is called once per frame
	void Update () 
	{
		if (transform.position.y < -1.5)
			arriba=true;
		else
			arriba=false;
	}
	void FixedUpdate ()
	{
		if (muerto) 
		{
			if (!sonandoExplosion) 
			{
				sonidoExplosion.Play ();
				// Flips to true so the explosion sound starts only on the first dead step.
				sonandoExplosion = !sonandoExplosion;
			}
			tiempoMuerto += Time.deltaTime;     
			// Explosion alpha rises then falls: a tiempoMuerto of 0 gives 0, 1 gives 1, and 2
			// gives 0.
			float alpha = Mathf.Abs (1 - Mathf.Abs (-1 + tiempoMuerto));
			Color color = explosion.GetComponent<Renderer> ().material.color;
			color.a = alpha;
			explosion.GetComponent<Renderer> ().material.color = color;
			// The ship and flame fade out linearly, reaching alpha 0 at about 0.67 seconds.
			float alphaNave = 1 - tiempoMuerto * 1.5f;
			Color colorNave = GetComponent<Renderer> ().material.color;
			colorNave.a = alphaNave;
			GetComponent<Renderer> ().material.color = colorNave;
			float alphaFuego = 1 - tiempoMuerto * 1.5f;
			Color colorFuego = fuego.GetComponent<Renderer> ().material.color;
			colorFuego.a = alphaFuego;
			fuego.GetComponent<Renderer> ().material.color = colorFuego;
			// Destroys the object named nave that Start looked up.
			if (tiempoMuerto > 2)
				Destroy (nave);
		}
		else if(arriba)
		{
			float alphaFuego = 1;
			Color colorFuego=fuego.GetComponent<Renderer>().material.color;
			colorFuego.a=alphaFuego;
			fuego.GetComponent<Renderer>().material.color=colorFuego;
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0,0.03f));
			sonidoPropulsion.mute=false;
		}
		else
		{float alphaFuego = 0;
			Color colorFuego=fuego.GetComponent<Renderer>().material.color;
			colorFuego.a=alphaFuego;
			fuego.GetComponent<Renderer>().material.color=colorFuego;
			sonidoPropulsion.mute=true;}
		}
	void OnCollisionStay2D (Collision2D coll) 
	{
		if (Mathf.Abs(coll.relativeVelocity.x) > 0.25f || Mathf.Abs(coll.relativeVelocity.y) > 0.25f)
		{
			muerto = true;
			// Vibrates only when the vibracion preference is 0 or has never been set, since the
			// default is 0.
			if (PlayerPrefs.GetInt ("vibracion", 0) == 0)
			Handheld.Vibrate ();
			sonidoPropulsion.mute=true;
		}
		return;
	}
	
}
