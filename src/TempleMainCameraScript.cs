using UnityEngine;

public class TempleMainCameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// The Android back button maps to Escape and returns to Home.
		if(Input.GetKeyUp(KeyCode.Escape) ){
			
			Application.LoadLevel("Home");
			
		}
	}
}
