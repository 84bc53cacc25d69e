/*
 * While guion is true, shows the GUIText and tints the material with color.
 */
using UnityEngine;

public class guiinteract : MonoBehaviour {

public Color color;
public bool guion;

public void Update () {
if (guion == true) {
	guiText.enabled = true;
	renderer.material.color = color;
	}
	if (guion == false) {
	guiText.enabled = false;
	}
}
}
