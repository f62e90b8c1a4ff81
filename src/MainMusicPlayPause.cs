/*
 * Toggles the attached audio between play and pause on click and swaps the sprite to match;
 * Curtain also calls it to start the music. Start pins the button near the top-right corner and
 * keeps the screen awake.
 */
using UnityEngine;

public class MainMusicPlayPause : MonoBehaviour {
    public Sprite pauseSprite;
	public Sprite playSprite;
	public double scale = 2.5f;
	private bool isPlaying;
    
	// Use this for initialization
	void Start () 
	{

		isPlaying = false;
		// With a scale of 2.5, the button sits 25 pixels left of the right edge and 100 pixels
		// below the top.
		Vector3 screenPos = new Vector3((float)(Screen.width - 10 * scale),(float)(Screen.height - 40 * scale),1);
	    Vector3 worldPos = Camera.main.ScreenToWorldPoint(screenPos);
		transform.position = new Vector3(worldPos.x,worldPos.y,0);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}  
    void OnMouseDown() {
		if(isPlaying)
			PauseAudio();
		else
			PlayAudio();
        }
        
    public void PlayAudio (){
        audio.Play();
		isPlaying = true;
    	SpriteRenderer sr   = (SpriteRenderer)GetComponent (typeof(SpriteRenderer));
		sr.sprite = playSprite;
		transform.localScale = new Vector3 ((float)scale, (float)scale, 1);
    }
	
	public void PauseAudio(){
		audio.Pause();
		isPlaying = false;
		SpriteRenderer sr   = (SpriteRenderer)GetComponent (typeof(SpriteRenderer));
		sr.sprite = pauseSprite;
		transform.localScale = new Vector3 ((float)scale, (float)scale, 1);
	}
	
	/// <summary>
	/// Unlike play and pause, this clears the flag but leaves the sprite unchanged.
	/// </summary>
	public void StopAudio(){
		audio.Stop();
		isPlaying = false;
	}
}
