// Plays Unity's part for the scripts: builds the Home and Main scenes and turns typed commands into touches, frames and the back key.
using System;
using UnityEngine;

public class Program {
	/// <summary>
	/// Name of the scene last built. Run compares it with Application.loadedLevelName after each
	/// command to see whether a script asked for another scene.
	/// </summary>
	static string level;

	public static void Main () {
		Load("Home");
		string line;
		// Commands are read until the end of input; a null line ends the loop.
		while((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Load (string name) {
		// Both are set to the same name, so Run rebuilds the scene only after a script changes
		// loadedLevelName. Clearing the scene first means that no object from the previous scene
		// gets later messages.
		level = Application.loadedLevelName = name;
		GameObject.scene.Clear();
		GameObject camera = new GameObject("Camera");
		// Camera.main is assigned before any Awake or Start is sent, so scripts can convert screen
		// points from their first message.
		Camera.main = camera.AddComponent<Camera>();
		if(name == "Home"){
			new GameObject("Temple").AddComponent<TempleButton>();
			new GameObject("MoreApp").AddComponent<MoreApp>();
			new GameObject("RateApp").AddComponent<RateApp>();
			PlayAdController ads = new GameObject("Ads").AddComponent<PlayAdController>();
			ads.adBannerUnitID = "banner-unit-id";
			ads.testDeviceID = "test-device-id";
			ads.adType = PlayAdController.AdTypes.SMART_BANNER;
			ads.adInterstitialUnitID = "interstitial-unit-id";
		} else {
			camera.AddComponent<TempleMainCameraScript>();
			Sound("Bell").AddComponent<BellSound>();
			Sound("Shankh").AddComponent<ShankhSound>();
			new GameObject("Diya").AddComponent<DiyaMovement>();
			new GameObject("Stick").AddComponent<StickMovement>();
			for(int i = 0; i < 3; i++){
				GameObject flower = new GameObject("Flower" + i);
				flower.tag = "Flowers";
				FlowersAnimation f = flower.AddComponent<FlowersAnimation>();
				f.velocitymin = new Vector2(-1, 5);
				f.velocitymax = new Vector2(1, 8);
			}
			Curtain("CurtainLeft", -1);
			Curtain("CurtainRight", 1);
			GameObject music = Sound("Music");
			music.tag = "PlayPause";
			MainMusicPlayPause m = music.AddComponent<MainMusicPlayPause>();
			m.playSprite = new Sprite();
			m.playSprite.name = "play";
			m.pauseSprite = new Sprite();
			m.pauseSprite.name = "pause";
			music.AddComponent<SpriteRenderer>().sprite = m.pauseSprite;
		}
		// Every object gets Awake before any object gets Start. Send walks a snapshot made by
		// ToArray, because a script that creates or destroys objects would otherwise change the
		// list inside the foreach, and List throws in that case.
		Send("Awake");
		Send("Start");
	}

	static GameObject Sound (string name) {
		GameObject g = new GameObject(name);
		g.AddComponent<AudioSource>();
		return g;
	}

	static void Curtain (string name, double speed) {
		GameObject g = new GameObject(name);
		g.tag = "Curtain";
		g.AddComponent<Curtain>().speed = speed;
	}

	static void Send (string message) {
		foreach(GameObject g in GameObject.scene.ToArray())
			g.SendMessage(message);
	}

	public static void Run (string line) {
		string[] w = line.Split(' ');
		string message = null;
		if(w[0] == "tap") message = "OnMouseDown";
		if(w[0] == "drag") message = "OnMouseDrag";
		if(w[0] == "release") message = "OnMouseUp";
		if(w[0] == "frames" || w[0] == "back"){
			// "back" runs exactly one Update pass with Escape reported as released. "frames 3"
			// runs three passes with no key, and a missing or non-numeric count makes the indexing
			// or int.Parse throw.
			int n = w[0] == "back" ? 1 : int.Parse(w[1]);
			Input.keyUp = w[0] == "back" ? KeyCode.Escape : KeyCode.None;
			for(int i = 0; i < n; i++)
				Send("Update");
			// The key is cleared after the passes, so later frames do not see it as released
			// again.
			Input.keyUp = KeyCode.None;
		} else if(message == null){
			Console.WriteLine("Unknown command: " + line);
			return;
		} else {
			GameObject target = null;
			// The loop does not stop at a match, so the last object with that name is the one that
			// gets the message.
			foreach(GameObject g in GameObject.scene)
				if(w.Length > 1 && g.name == w[1])
					target = g;
			if(target == null){
				Console.WriteLine("Not in the scene: " + line);
				return;
			}
			// The screen coordinates are optional; without them the previous mousePosition stays
			// in effect.
			if(w.Length > 3)
				Input.mousePosition = new Vector3(float.Parse(w[2]), float.Parse(w[3]), 0);
			target.SendMessage(message);
		}
		// A script that calls Application.LoadLevel during this command, such as Escape in Main,
		// causes the new scene to be built here, after the command has finished.
		if(Application.loadedLevelName != level)
			Load(Application.loadedLevelName);
		foreach(GameObject g in GameObject.scene){
			SpriteRenderer sr = (SpriteRenderer)g.GetComponent("SpriteRenderer");
			// This prints name and position, plus sprite name and scale if the object has a
			// SpriteRenderer, for example "Music (7.81, 2.92, 0.00) play (2.50, 2.50, 1.00)".
			Console.WriteLine(g.name + " " + g.transform.position + (sr == null ? "" : " " + sr.sprite.name + " " + g.transform.localScale));
		}
	}
}
