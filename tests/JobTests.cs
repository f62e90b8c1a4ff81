// Tests each job of ../shared/JOBS.md through the example's own scenes and typed commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests {
	/// <summary>
	/// Collects everything written since the last Load, so each Type call returns all output since
	/// then, not only the output of its own commands.
	/// </summary>
	static StringWriter output;

	static void Load (string level) {
		output = new StringWriter();
		// Console is redirected before the scene is built, so lines printed during Awake and Start
		// are captured too.
		Console.SetOut(output);
		Program.Load(level);
	}

	static string Type (params string[] lines) {
		foreach(string line in lines)
			Program.Run(line);
		return output.ToString();
	}

	static GameObject Find (string name) {
		foreach(GameObject g in GameObject.scene)
			if(g.name == name)
				return g;
		return null;
	}

	static void Near (float x, float y, string name) {
		// The last argument means the values must agree to three decimal places.
		Assert.Equal(x, Find(name).transform.position.x, 3);
		Assert.Equal(y, Find(name).transform.position.y, 3);
	}

	[Fact]
	public void TempleLoadsMain () {
		Load("Home");
		Assert.Contains("LoadLevel Main\n", Type("tap Temple"));
		Assert.NotNull(Find("Bell"));
	}

	[Theory]
	[InlineData("MoreApp", "market://search?q=selnoren")]
	[InlineData("RateApp", "market://details?id=selnoren.temple.surya")]
	public void StoreLinksOpen (string name, string url) {
		Load("Home");
		Assert.Contains("OpenURL " + url + "\n", Type("tap " + name));
	}

	[Fact]
	public void HomeSetsUpAdsInOrder () {
		Load("Home");
		// Type with no commands just returns what Load printed. The package prefix is stripped, so
		// the expected text shows only the call order.
		Assert.Equal("initializeValues(banner-unit-id, test-device-id, SMART_BANNER, interstitial-unit-id)\ninitializeBannerAds()\ninitializeInterstitialAds()\ndisplayInterstitial()\n", Type().Replace("selnoren.admob.playads.", ""));
	}

	[Fact]
	public void MusicButtonSitsTopRightKeepsScreenAwakeAndToggles () {
		Load("Main");
		Assert.Contains("Screen.sleepTimeout -1", Type());
		// Music is the last object Load creates, so its line ends the printout of the scene.
		Assert.EndsWith("Music (7.81, 2.92, 0.00) play (2.50, 2.50, 1.00)\n", Type("tap Music"));
		Assert.Contains("Music plays", Type());
		Assert.EndsWith("Music (7.81, 2.92, 0.00) pause (2.50, 2.50, 1.00)\n", Type("tap Music"));
		Assert.Contains("Music pauses", Type());
	}

	[Fact]
	public void CurtainsSlideApartStartMusicAndLeavePastThirty () {
		Load("Main");
		// After one frame each curtain has moved 0.01 in the direction of its speed sign, -1 for
		// the left one and 1 for the right one.
		Assert.Contains("Music plays", Type("tap CurtainLeft", "frames 1"));
		Near(-0.01f, 0, "CurtainLeft");
		Near(0.01f, 0, "CurtainRight");
		// The curtains are still present after 2901 frames and gone by 3101.
		Type("frames 2900");
		Assert.NotNull(Find("CurtainLeft"));
		Type("frames 200");
		Assert.Null(Find("CurtainLeft"));
		Assert.Null(Find("CurtainRight"));
	}

	[Theory]
	[InlineData("Bell")]
	[InlineData("Shankh")]
	public void TapPlaysSound (string name) {
		Load("Main");
		Assert.Contains(name + " plays", Type("tap " + name));
	}

	[Fact]
	public void DiyaFollowsDragCirclesFromTopAndStopsOnTap () {
		Load("Main");
		// Screen point 448, 288 lies 48 pixels right of and above the centre of the 800 by 480
		// screen. With orthographicSize 5, one pixel is 10/480 world units, so the point is 1, 1
		// from the camera.
		Type("tap Diya", "drag Diya 448 288");
		Near(1, 1, "Diya");
		Type("release Diya", "frames 1");
		// One frame after release, the diya is on a unit circle about 0, 2 at angle π/2 plus 0.01.
		float a = Mathf.PI / 2 + 0.01f;
		Near(Mathf.Cos(a), Mathf.Sin(a) + 2, "Diya");
		// The second tap stops the circling, so five more frames leave the diya where it was.
		Type("tap Diya", "frames 5");
		Near(Mathf.Cos(a), Mathf.Sin(a) + 2, "Diya");
	}

	[Fact]
	public void DiyaDraggedFifteenFramesStaysWhereLetGo () {
		Load("Main");
		Type("tap Diya");
		for(int i = 0; i < 15; i++)
			Type("drag Diya 448 288");
		Type("release Diya", "frames 1");
		Near(1, 1, "Diya");
	}

	[Fact]
	public void FlowersFlyFromTouchAndStopBackThere () {
		Load("Main");
		// The tap at 448, 336 maps to 1, 2, since 96 pixels above the centre equals 2 units. After
		// two frames every flower has risen a little from there.
		Type("tap Flower0 448 336", "frames 2");
		GameObject[] flowers = GameObject.FindGameObjectsWithTag("Flowers");
		float[] y = new float[3];
		for(int i = 0; i < 3; i++){
			Assert.InRange(flowers[i].transform.position.x, 0.99f, 1.01f);
			Assert.InRange(flowers[i].transform.position.y, 2.0495f, 2.0795f);
			y[i] = flowers[i].transform.position.y;
		}
		Type("frames 99");
		for(int i = 0; i < 3; i++)
			Assert.Equal(-4.95, flowers[i].transform.position.y - 2 - 100 * (y[i] - 2), 2);
		Type("frames 1000");
		foreach(GameObject f in GameObject.FindGameObjectsWithTag("Flowers")){
			Assert.InRange(f.transform.position.x, 0.2f, 1.8f);
			// After 1000 more frames every flower has stopped at height 2, within 0.8 of x = 1.
			Assert.Equal(2, f.transform.position.y);
		}
	}

	[Fact]
	public void StickFollowsDragRaised () {
		Load("Main");
		Type("drag Stick 448 288");
		// This is the same screen point as in the diya test, 1, 1, but the stick is placed 0.8
		// higher.
		Near(1, 1.8f, "Stick");
	}

	[Fact]
	public void BackReturnsHomeAndSetsUpAdsAgain () {
		Load("Main");
		// The Escape frame loads Home, and rebuilding Home runs the ad setup again.
		Assert.Contains("LoadLevel Home\nselnoren.admob.playads.initializeValues(", Type("back"));
		Assert.NotNull(Find("Temple"));
	}
}
