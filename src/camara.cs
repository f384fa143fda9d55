/*
 * Keeps the camera centred on the ship each physics step and eases the orthographic zoom toward
 * the ship's distance value, clamped to between 1 and 11. The scene name picks whether the ship
 * and its flags come from the survival or the normal movement class.
 */
using UnityEngine;

public class camara : MonoBehaviour
{
	public GameObject personaje;
	public float objetivo = 1f;
	
	// Use this for initialization
	void Start ()
	{
		if (Application.loadedLevelName == "mSurvival")
			personaje = GameObject.Find ("naveSurvivalnave");
		else
			personaje = GameObject.Find ("navenave");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void FixedUpdate ()
	{
		transform.position = new Vector3 (personaje.transform.position.x, transform.position.y, transform.position.z);
		transform.position = new Vector3 (transform.position.x, personaje.transform.position.y, transform.position.z);
		
		if (Application.loadedLevelName == "mSurvival")
			objetivo = movimiento_Survival.distance;
		else
			objetivo = movimiento_OK.distance;
		
		// A distance of 15 gives a target of 11, and a distance of 0.3 gives 1.
		if (objetivo < 1)
			objetivo = 1f;
		else if (objetivo > 11)
			objetivo = 11f;
		
		if (Camera.main.orthographicSize < 1)
			Camera.main.orthographicSize = 1f;
		else if (Camera.main.orthographicSize > 11)
			Camera.main.orthographicSize = 11f;
		
		if (Application.loadedLevelName == "mSurvival") {
			// The zoom only drifts while neither zMas nor zMenos is set. It closes in at 0.2 per
			// second and widens at 0.5, so going from 5 to 11 takes about 12 seconds.
			if (Camera.main.orthographicSize > objetivo && (!movimiento_Survival.zMas && !movimiento_Survival.zMenos))
				Camera.main.orthographicSize -= 0.2f * Time.deltaTime;
			else if (Camera.main.orthographicSize < objetivo && (!movimiento_Survival.zMenos && !movimiento_Survival.zMas))
				Camera.main.orthographicSize += 0.5f * Time.deltaTime;
		} else {
			if (Camera.main.orthographicSize > objetivo && (!movimiento_OK.zMas && !movimiento_OK.zMenos))
				Camera.main.orthographicSize -= 0.2f * Time.deltaTime;
			else if (Camera.main.orthographicSize < objetivo && (!movimiento_OK.zMenos && !movimiento_OK.zMas))
				Camera.main.orthographicSize += 0.5f * Time.deltaTime;
		}
	}
}
