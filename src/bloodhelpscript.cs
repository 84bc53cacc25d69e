/*
 * Starts a fade from alpha 0.6 or 1 down to 0 on the linked bloodeffect.
 */
using UnityEngine;

public class bloodhelpscript : MonoBehaviour {

public bloodeffect bloodeffect;

public void firsthit () {
	StartCoroutine(bloodeffect.Fade(0.6f, 0, 2));
}

public void secondhit () {
	StartCoroutine(bloodeffect.Fade(1, 0, 2));
}
	
}
