/*
 * Has empty Start and Update methods, so it does nothing at runtime.
 */
using UnityEngine;

public class endofgame : MonoBehaviour {

	public void Start () {
		
	}
	
	public void Update () {
		
	}
}
