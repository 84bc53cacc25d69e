/*
 * Fades a GUITexture's alpha over time, starting it fully transparent.
 */
using UnityEngine;
using System.Collections;

public class bloodeffect : MonoBehaviour {
public GUITexture myGUItexture;

	public void Start () {
		Color c = myGUItexture.color;
		c.a = 0;
		myGUItexture.color = c;
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration) {
		// The loop runs for duration / 0.3 seconds, so a duration of 2 fades over about 6.7
		// seconds.
		float speed = 0.3f / duration;
		for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed) {
			float a = Mathf.Lerp (startLevel, endLevel, t);
			Color c = myGUItexture.color;
			c.a = a;
			myGUItexture.color = c;
			yield return null;
		}
	}
	
	
}
