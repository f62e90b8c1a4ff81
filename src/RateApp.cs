/*
 * Opens an app's store details page when the object is clicked.
 */
using UnityEngine;

public class RateApp : MonoBehaviour {
	void OnMouseDown () {
		Application.OpenURL("market://details?id=selnoren.temple.surya");  
	}
}
