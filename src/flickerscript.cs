/*
 * Makes a light flicker in bursts, scheduled at random intervals once gotlight is called.
 */
using UnityEngine;
using System.Collections;

public class flickerscript : MonoBehaviour {

public void pwnzone () {
	StartCoroutine(pwnzone2());
}

public void gotlight() {
// Integer Random.Range excludes the maximum: the first burst comes after 30 to 49 seconds, then
// one every 40 to 69, both chosen once.
InvokeRepeating ("pwnzone", Random.Range(30, 50), Random.Range(40, 70));
}
	
/// <summary>
/// One burst lasts 2.05 seconds and ends with the light on.
/// </summary>
public IEnumerator pwnzone2 () {
	light.enabled = false;
	yield return new WaitForSeconds (0.1f);
	light.enabled = true;
	yield return new WaitForSeconds (1.0f);
	light.enabled = false;
	yield return new WaitForSeconds (0.25f);
	light.enabled = true;
	yield return new WaitForSeconds (0.3f);
	light.enabled = false;
	yield return new WaitForSeconds (0.1f);
	light.enabled = true;
	yield return new WaitForSeconds (0.2f);
	light.enabled = false;
	yield return new WaitForSeconds (0.1f);
	light.enabled = true;
}
}
