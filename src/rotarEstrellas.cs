/*
 * Spins this object about z at 2 degrees per second; izquierda reverses direction.
 */
using UnityEngine;

public class rotarEstrellas : MonoBehaviour {
	public bool izquierda;
	// Use this for initialization
	void Start () {
		
	}
	

	void Update () 
	{
		if (izquierda)
			transform.Rotate (0, 0, -2 * Time.deltaTime);
		else
			transform.Rotate (0, 0, 2 * Time.deltaTime);
	}
}
