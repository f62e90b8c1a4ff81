/*
 * Loads the scene named Main when the object is clicked.
 */
using UnityEngine;

public class TempleButton : MonoBehaviour {

	public void OnMouseDown(){
		Application.LoadLevel ("Main");
	}
}
