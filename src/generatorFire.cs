/*
 * Each frame copies onfire onto this object's particle emission and the GENERATOR object's Light.
 */
using UnityEngine;

public class generatorFire : MonoBehaviour {
	
	public bool onfire = false;
	public object lightflicker;
	
public void Start () {
	// Found once by name; a GENERATOR object with a Light must exist.
	lightflicker = GameObject.Find("GENERATOR").GetComponent("Light");
}
	
public void Update () {
	updatefire();
}

public void updatefire () {
	if (onfire == true) {
		particleSystem.enableEmission = true;
		((Behaviour)lightflicker).enabled = true;
	}
	if (onfire == false) {
		particleSystem.enableEmission = false;
		((Behaviour)lightflicker).enabled = false;
	}
}
	
}
