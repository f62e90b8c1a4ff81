/*
 * Opens a store search in the market app when clicked.
 */
using UnityEngine;

public class MoreApp : MonoBehaviour {
	void OnMouseDown () {
		Application.OpenURL("market://search?q=selnoren");  
	}
}
