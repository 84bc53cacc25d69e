/*
 * Lets the player pick up a flashlight: trigger enter and exit flag whether the player is in
 * range, and pressing E in range sets hasLight, plays a sound, destroys the world model and calls
 * the GotFlashlight script.
 */
using UnityEngine;
using System.Collections;

public class flashlightgrab : MonoBehaviour {
	public GameObject worldModel;
	public Light actualLight;
	public bool hasLight = false;
	public bool ee = false;
	public bool enter = false;
	public AudioClip soundTurnOn;
	public GameObject thisobject;
	public bool texthelp = false;
	public GUIStyle customButton;
	
public GotFlashlight GotLightScript;
	
public void start() {
enter = false;
ee = false;
}
	
public void OnTriggerEnter (Collider other) {
	if (other.gameObject.tag == "Player") {
		enter = true;
	ee = true;
	}
}

public void OnTriggerExit (Collider other) {
	if (other.gameObject.tag == "Player") {
	enter = false;
	ee = false;
	}
}
	
public void Update() {
if (ee == true && Input.GetKeyDown("e")) {

	hasLight = true;

	audio.PlayOneShot(soundTurnOn);

	Destroy (worldModel);
	
	// This object holds the audio source, so it is destroyed 0.4 seconds later rather than at
	// once, letting the sound start playing.
	StartCoroutine(RemovePickup());
	
	texthelp = false;
	
	GotLightScript.pwnzone();
}
	
}

public IEnumerator RemovePickup () {
yield return new WaitForSeconds(0.4f);
Destroy(gameObject);
}

public void OnGUI() {
Rect textActive = new Rect(0, 0, Screen.width,Screen.height*1.75f);

// The prompt needs both being in range and texthelp, a public flag that pickup clears.
if (enter == true && texthelp == true) {
GUI.Label(textActive, "Press 'E' To Pickup FlashLight", customButton);
} else {
GUI.Label(textActive, "");
}
 
}
}
