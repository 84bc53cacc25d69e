/*
 * Drives a handheld extinguisher: holding the left mouse button while unlocked sprays particles
 * and foam audio, and spraying inside a Fire1 trigger puts out the generator fire a second later,
 * sets powerswitch and removes the barrier.
 */
using UnityEngine;
using System.Collections;

public class fireExtinguisher : MonoBehaviour {
	
	public AudioClip FoamNoise;
	public object foam;
	public bool extinguish = false;
	public bool powerswitch = false;
	public bool unlocked = false;
	public GameObject FireScript;
	public GameObject firebarrier;
	public bool doorjam = true;	
	
	public void Start () {
		particleSystem.enableEmission = false;
		// The generator starts burning here; only putoutfire clears it.
		FireScript.GetComponent<generatorFire>().onfire = true;
		doorjam = true;
	}
	
	public void Update () {
		if (Input.GetMouseButtonDown(0) && unlocked == true) {
		particleSystem.enableEmission = true;
		foam = GameObject.Find("extinguisherFoam").GetComponent<AudioSource>();
		((AudioSource)foam).enabled = true;
		extinguish = true;
		audio.PlayOneShot(FoamNoise);
		}else if (Input.GetMouseButtonUp(0)) {
		particleSystem.enableEmission = false;
		foam = GameObject.Find("extinguisherFoam").GetComponent<AudioSource>();
		((AudioSource)foam).enabled = false;
		extinguish = false;
		}
	}
	
	public void OnTriggerStay (Collider other) {
		// Runs every physics step while overlapping, and doorjam must be false, though Start sets
		// it true.
		if (other.gameObject.tag == "Fire1" && extinguish == true && doorjam == false) {
		StartCoroutine(putoutfire());
	}
   }
	public IEnumerator putoutfire() {
		yield return new WaitForSeconds(1);
		FireScript.GetComponent<generatorFire>().onfire = false;
		powerswitch = true;
		Destroy (firebarrier);
	}
 }
