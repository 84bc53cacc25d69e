using UnityEngine;

public class doorfall : MonoBehaviour {
public bool fallplay;
public AudioClip Noise;

public void Update(){
	pwn();
}
	
public void pwn(){
	if (fallplay == true) {
	animation.Play();
	audio.PlayOneShot(Noise);
	this.enabled = false;
	}
}
}
