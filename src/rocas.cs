using UnityEngine;

/// <summary>
/// Spins a rock and drifts it horizontally, turning it back once it passes x = ±20.
/// </summary>
public class rocas : MonoBehaviour {
	public int rotacion = 35;
	public float velocidad = 1;
		// Use this for initialization
		void Start () 
	{
			
		}
		
		// Update is called once per frame
		void Update () 
	{
			// Scaling by deltaTime makes rotacion degrees per second, so 35 is about ten seconds
			// per turn.
			transform.Rotate (0, 0, rotacion* Time.deltaTime);
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidad, 0);
			// Past the edge, velocidad is pointed back toward the centre for the following frames.
			if (transform.position.x < -20 || transform.position.x > 20)
			{
					GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
					velocidad = -Mathf.Sign(transform.position.x) * Mathf.Abs(velocidad);
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (velocidad, 0);
			}
		}
}
