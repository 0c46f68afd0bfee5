/*
 * Tests drive the game through Program.Command as the console host does and compare the captured
 * console text with the expected sounds, scenes and SDK messages. Start sends the console to one
 * StringWriter, resets the statics that the scripts and the SDK stub keep, and runs Program.Setup.
 * Run clears that writer, so each call returns only what its own commands printed. Tests run one
 * at a time because they share Engine's static lists and the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using SDK.Api;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The scripts' statics outlive a test: each test starts the game anew as the start command does,
// with the SDK not yet started.
public class GameTests
{
	private StringWriter output = new StringWriter ();

	private string Run (params string[] lines)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			Program.Command (line);
		return output.ToString ();
	}

	private string Start (bool android = false)
	{
		Console.SetOut (output);
		// countPlay is a private static of startController that survives earlier tests; setting it
		// to 0 gives the same start as a fresh process.
		typeof(startController).GetField ("countPlay", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, 0);
		StopSDK ();
		// A previous test may have quit through escape, which would stop any frames loop at once.
		Engine.quit = false;
		Program.Setup (android);
		return output.ToString ();
	}

	private static void StopSDK ()
	{
		typeof(com.master.sdknew.SDKNew).GetField ("started", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);
	}

	private static Vector3 Position (string name)
	{
		return GameObject.Find (name).transform.position;
	}

	private static IEnumerable<GameObject> Items ()
	{
		// The time bonus is left out, so the count holds only the items that score.
		return Engine.objects.Where (o => o.GetComponent<Collider2D> () != null && o.name != "itemtime(Clone)");
	}

	[Fact]
	public void StartScreen ()
	{
		string started = Start ();
		Assert.Contains ("Dummy start SDK", started);
		Assert.True (GameObject.Find ("Audio(Clone)").GetComponent<AudioController> ().GetComponents<AudioSource> () [2].isPlaying);
		Assert.Equal ("play button\nopen https://play.google.com/store/apps/details?id=com.example.pandadancing\n", Run ("click Rate"));
		Assert.Equal ("play button\nscene Play\n", Run ("click start"));
		Assert.DoesNotContain ("SDK", Run ("key escape", "click rs", "frames 2"));
		Assert.Single (Engine.objects, o => o.name == "Audio(Clone)");
		// Escape on the start screen of the Linux build prints the dummy exit and quits.
		Assert.Equal ("Dummy exit App\nquit\n", Run ("key escape"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void PlayJumpFollowAndTiles ()
	{
		Start ();
		Run ("click start", "frames 1");
		float ground = Position ("player").y;
		Assert.Equal ("play jump\n", Run ("click camera"));
		// Speed starts at 10 and loses 0.4 each 0.02 s frame, so the jump peaks after 25 frames
		// about 2.4 up; 20 frames in, it is past 2, and 40 more bring it down.
		Run ("frames 20");
		float top = Position ("player").y;
		Run ("frames 40");
		Assert.True (top > ground + 2 && Position ("player").y < top);
		Assert.InRange (Position ("camera").y - Position ("player").y, 3, 6);
		Assert.Equal (2, Engine.objects.Count (o => o.name == "bg(Clone)"));
		Assert.Equal (2, Items ().Count ());
		GameObject first = GameObject.Find ("bg(Clone)");
		GameObject platform = GameObject.Find ("platform");
		for (int i = 0; i < 16; i++)
			Run ("click camera", "frames 25");
		float y = Position ("player").y;
		Assert.DoesNotContain (first, Engine.objects);
		Assert.DoesNotContain (platform, Engine.objects);
		Assert.DoesNotContain (Engine.objects, o => o.name == "platform" && o.transform.position.y < y - 8.5f);
		Assert.Contains (Engine.objects, o => o.name == "bg(Clone)" && o.transform.position.y > y);
		Assert.True (Items ().Count () > 4);
	}

	[Fact]
	public void PlayItemsBonusAndCountdown ()
	{
		Start ();
		Run ("click start", "frames 1");
		Vector3 cloud = Position ("cloud");
		GameObject item = Items ().First ();
		Assert.Equal ("play eat\n", Run ("touch " + item.name));
		Assert.Equal (1, PlayerControll.score);
		Assert.DoesNotContain (item, Engine.objects);
		Assert.Equal (item.transform.position, Position ("parti(Clone)"));
		// The particle object still exists 36 frames after the touch and is gone 10 frames later.
		Run ("frames 35");
		Assert.NotNull (GameObject.Find ("parti(Clone)"));
		Run ("frames 10");
		Assert.Null (GameObject.Find ("parti(Clone)"));
		Assert.True (Position ("cloud").x > cloud.x && Position ("cloud").y > cloud.y);
		Object.Instantiate (Resources.Load ("itemtime"));
		Run ("touch itemtime(Clone)", "frames 440");
		Assert.Null (GameObject.Find ("itemtime(Clone)"));
		Assert.NotNull (GameObject.Find ("cloud"));
		Run ("frames 20");
		Assert.Null (GameObject.Find ("cloud"));
		// The 20 s countdown is 1000 frames and the time bonus adds 5 s, so the scene changes at
		// frame 1250: these 500 frames end at 1008, and the next 250 reach it.
		Assert.DoesNotContain ("scene", Run ("frames 500"));
		Assert.Equal ("play death\nscene score\n", Run ("frames 250"));
	}

	[Fact]
	public void Pause ()
	{
		Start ();
		Run ("click start", "key escape", "frames 1");
		Assert.NotNull (GameObject.Find ("Pauscenes(Clone)"));
		Assert.Equal ("Pause", GameObject.Find ("label").GetComponent<GUIText> ().text);
		Run ("key escape", "frames 1");
		Assert.Null (GameObject.Find ("Pauscenes(Clone)"));
		Assert.Equal ("", GameObject.Find ("label").GetComponent<GUIText> ().text);
		// Any jump sound is dropped, so only the continue button's sound is compared.
		Assert.Equal ("play button\n", Run ("key escape", "click con", "frames 1").Replace ("play jump\n", ""));
		Assert.Null (GameObject.Find ("Pauscenes(Clone)"));
		Assert.Equal ("", GameObject.Find ("label").GetComponent<GUIText> ().text);
		Assert.EndsWith ("play button\nscene start\n", Run ("key escape", "click rs"));
		Run ("click start", "frames 1");
		Run ("touch " + Items ().First ().name);
		Assert.Equal (1, PlayerControll.score);
		Assert.EndsWith ("play button\nscene Play\n", Run ("key escape", "click rt"));
		// The retry reload takes effect when the next frame runs PlayerControll.Start, which sets
		// score back to 0.
		Run ("frames 1");
		Assert.Equal (0, PlayerControll.score);
	}

	[Fact]
	public void ScoreScreen ()
	{
		Start ();
		Run ("click start", "frames 1");
		Run ("touch " + Items ().First ().name);
		// Two scoring touches, then 1001 frames pass the 1000-frame countdown, so the score scene
		// shows 2.
		Run ("touch " + Items ().First ().name, "frames 1001");
		Assert.Equal ("Score: 2", GameObject.Find ("score").GetComponent<GUIText> ().text);
		string best = GameObject.Find ("best").GetComponent<GUIText> ().text;
		// Both sizes are double the 30 and 20 that Setup passes to Label.
		Assert.Equal (60, GameObject.Find ("score").GetComponent<GUIText> ().fontSize);
		Assert.Equal (40, GameObject.Find ("best").GetComponent<GUIText> ().fontSize);
		Assert.Equal (new Vector3 (-1, 1, 0), Position ("2(Clone)"));
		Assert.Equal (new Vector3 (-0.5f, -1, 0), Position ("0(Clone)"));
		Assert.Equal ("scene start\n", Run ("key escape"));
		Run ("click start", "frames 1");
		Run ("touch " + Items ().First ().name, "frames 1001");
		Assert.Equal ("Score: 1", GameObject.Find ("score").GetComponent<GUIText> ().text);
		Assert.Equal (best, GameObject.Find ("best").GetComponent<GUIText> ().text);
	}

	[Fact]
	public void AndroidStartScreen ()
	{
		string started = Start (true);
		Assert.Contains ("SDK test: HandleSDKFinished event received.\nSDK test: HandleSDKFinishedExcute event received.\n", started);
		// On Android, escape only shows the SDK's end notification and does not quit.
		Assert.Equal ("SDK end notification\n", Run ("key escape"));
		Assert.False (Engine.quit);
	}

	[Fact]
	public void InterstitialAds ()
	{
		// The ad control checks the platform, as the last lines show, so Android is set for the
		// first part and Linux restored after.
		Application.platform = RuntimePlatform.Android;
		var events = new List<string> ();
		var ads = new InterstitialAdControl ();
		ads.AdOpened += (sender, e) => events.Add ("opened " + e.adsType + " " + e.param);
		ads.AdDismissed += (sender, e) => events.Add ("dismissed " + e.adsType + " " + e.param);
		ads.AdFailed += (sender, e) => events.Add ("failed " + e.param + ": " + e.error);
		ads.setAdListener ();
		ads.loadAd ("a");
		ads.showAd ("a");
		ads.showAd ("x");
		ads.loadAdWithoutActivity ("b");
		ads.showAd ("b");
		Assert.True (ads.loadAndShow ("c"));
		Assert.True (ads.loadAndShowWithoutActivity ("d"));
		Assert.Equal (new[] { "opened inters a", "dismissed inters a", "failed x: no ad loaded for x", "opened inters b", "dismissed inters b",
			"opened inters c", "dismissed inters c", "opened inters d", "dismissed inters d" }, events);
		Application.platform = RuntimePlatform.LinuxPlayer;
		var dummy = new InterstitialAdControl ();
		dummy.AdFailed += (sender, e) => events.Add ("failed " + e.param + ": " + e.error);
		dummy.showAd ("e");
		Assert.Equal ("failed e: not Android platform", events.Last ());
	}

	[Fact]
	public void SecondSDKStartIsAnError ()
	{
		Application.platform = RuntimePlatform.Android;
		// The stub's started flag is cleared so the first start finishes and the second reports an
		// error.
		StopSDK ();
		var sdk = new SDKControl ();
		var events = new List<string> ();
		sdk.SDKFinishedListener += (sender, e) => events.Add ("finished");
		sdk.SDKErrorListener += (sender, e) => events.Add ("error");
		sdk.startSDK ();
		sdk.startSDK ();
		Assert.Equal (new[] { "finished", "error" }, events);
	}
}
