/*
 * Turns this object into an arrow around the normal-mode ship that points at a target picked by
 * the object's own name. It fades the arrow to transparent when no target exists or the ship is
 * dead.
 */
using UnityEngine;

public class flecha : MonoBehaviour {

GameObject origen;
GameObject destino;

	// Use this for initialization
	void Start () {
		origen = GameObject.Find("navenave");
		if(this.transform.gameObject.name == "flecha")
			destino = GameObject.Find("finish");
		else if(this.transform.gameObject.name == "flecha_base1")
			destino = GameObject.Find("basebase1");
		else if(this.transform.gameObject.name == "flecha_base2")
			destino = GameObject.Find("basebase2");
		else if(this.transform.gameObject.name == "flecha_base3")
			destino = GameObject.Find("basebase3");
		if(destino == null){
			Color colorAlpha = this.GetComponent<Renderer>().material.color;
			colorAlpha.a = 0;
			this.GetComponent<Renderer>().material.color = colorAlpha;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void FixedUpdate(){
		if(destino == null || movimiento_OK.muerto){
			Color colorAlpha = this.GetComponent<Renderer>().material.color;
			colorAlpha.a = 0;
			this.GetComponent<Renderer>().material.color = colorAlpha;
		}else{
			// The target is taken into the ship's local space, and Atan2(x, y) measures its angle
			// clockwise from the ship's up axis: a target straight to the ship's right gives 90,
			// so z becomes 270.
			Vector3 relativePos = origen.transform.InverseTransformPoint(destino.transform.position);
			float angle = Mathf.Atan2(relativePos.x, relativePos.y) * Mathf.Rad2Deg;
			Vector3 rot = origen.transform.rotation.eulerAngles;
			rot.z = 360-angle;
			transform.rotation = Quaternion.Euler(rot);
			transform.localEulerAngles = new Vector3(0, 0, 360-angle);
		}
	}
	
}
