/*
 * Turns on the linked light and starts its flicker when pwnzone is called.
 */
using UnityEngine;

public class GotFlashlight : MonoBehaviour {
public Light actualLight;
public flickerscript flickerscript;

public void pwnzone () {
	actualLight.enabled = true;
	flickerscript.gotlight();
}
}
