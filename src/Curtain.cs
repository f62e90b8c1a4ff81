/*
 * Slides every curtain-tagged object sideways once any curtain is clicked, and starts the music
 * button's audio at the same time. Each curtain is destroyed after it passes 30 units either way.
 */
using UnityEngine;

public class Curtain : MonoBehaviour {
	public double speed = 1;
	public Vector3 startPos;
	private Vector3 position;
	private bool close;
	private bool open;
	void Start () {
		// Inspector speed is per hundred: a speed of 1 moves the curtain 0.01 units each frame.
		speed /= 100;
		open = false;
		close = true;
	}
		
	void Update () {
		if(!close && !open){
		position.x = (float)(position.x + speed);
		gameObject.transform.position = position;
			if(position.x > 30)
				Destroy(gameObject);
			if(position.x < -30)
				Destroy(gameObject);
		}
	}
	
	public void updateCurtainMovement(){
		// The position is captured here because Update writes this stored vector back each frame.
		// Without it, the curtain would jump to the origin.
		position = gameObject.transform.position;
		close = false;
	}
	
	void OnMouseDown() {
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Curtain");
		foreach(GameObject g in gameObjects){	
			Curtain c = (Curtain) g.gameObject.GetComponent("Curtain");
			c.updateCurtainMovement();	
		}

		GameObject[] play = GameObject.FindGameObjectsWithTag("PlayPause");
		foreach(GameObject p in play){
			MainMusicPlayPause playObj = (MainMusicPlayPause) p.gameObject.GetComponent("MainMusicPlayPause");
			playObj.PlayAudio();
		}

		
	}
}
