using UnityEngine;

public class doorfall : MonoBehaviour {
public bool fallplay;
public AudioClip Noise;

public void Update(){
	pwn();
}
	
public void pwn(){
	bool pwn2 = true;
	if (fallplay == pwn2) {
	animation.Play();
	audio.PlayOneShot(Noise);
	this.enabled = false;
	}
}
}
