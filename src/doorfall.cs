/*
 * Once fallplay is true, plays the animation and sound, then disables itself.
 */
using UnityEngine;

public class doorfall : MonoBehaviour {
public bool fallplay;
public AudioClip Noise;

public void Update(){
	fall();
}
	
public void fall(){
	if (fallplay == true) {
	animation.Play();
	audio.PlayOneShot(Noise);
	this.enabled = false;
	}
}
}
