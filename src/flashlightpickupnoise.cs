/*
 * On an E press while the player is inside the trigger, plays a sound and destroys this object
 * after time1 seconds.
 */
using UnityEngine;
using System.Collections;

public class flashlightpickupnoise : MonoBehaviour {
public AudioClip Sound;
public GameObject thisobject;
public bool setTime = true;
public float time1 = 1.2f;

 public IEnumerator OnTriggerStay(Collider other) {
	if (other.gameObject.tag == "Player" && this.enabled == true && Input.GetKeyDown("e")) {
		audio.PlayOneShot(Sound);
		yield return new WaitForSeconds(time1);
		Destroy(gameObject);
		}
	}
}
