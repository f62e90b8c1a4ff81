/*
 * Plays the attached audio source each time the object is clicked.
 */
using UnityEngine;

public class ShankhSound : MonoBehaviour {
	void OnMouseDown () {
		audio.Play();
	}
}
