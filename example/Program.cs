// Stands in for the engine's scenes, prefabs and input: it builds each scene's objects with the
// game's scripts, steps frames and passes the typed commands to them.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main (string[] args)
	{
		// The loop takes one command per line until input ends or a script calls Application.Quit.
		Setup (args.Length > 0 && args [0] == "android");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line.Trim ());
	}

	public static void Setup (bool android)
	{
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Screen.width = 500;
		// Engine.Load runs a scene's builder after clearing the old scene, so its objects are made
		// anew on every load.
		Engine.scenes ["start"] = () => {
			Make ("start", 0, 0).AddComponent<startController> ();
			Make ("Rate", 0, -2).AddComponent<startController> ();
		};
		Engine.scenes ["Play"] = () => {
			GameObject player = Make ("player", 0, 0);
			player.tag = "Player";
			player.AddComponent<PlayerControll> ();
			Make ("camera", 0, 4, -10).AddComponent<CameraController> ().player = player;
			// This works only because the bg prefab is registered below, before any scene builder
			// runs; its clone, named bg(Clone), brings its four platforms along.
			Object.Instantiate (Resources.Load ("bg"), new Vector2 (0, 0), Quaternion.identity);
			GameObject label = Make ("label", 0, 0);
			label.AddComponent<TextController> ().Text = label.AddComponent<GUIText> ();
			Make ("cloud", -2, -3).AddComponent<moveController> ();
		};
		Engine.scenes ["score"] = () => {
			GUIText score = Label ("score", 30);
			score.gameObject.AddComponent<ScoreScript> ().text = score;
			GUIText best = Label ("best", 20);
			best.gameObject.AddComponent<bestControll> ().text = best;
			Make ("digits", -1, 1).AddComponent<ScoreController> ();
			Make ("time", -1, -1).AddComponent<TimeController> ();
		};

		// Objects built from here on are prefabs: Engine.Prefab takes each out of the scene, and
		// Resources.Load with Instantiate later copies it as name(Clone).
		GameObject audio = Make ("Audio", 0, 0);
		audio.AddComponent<AudioController> ();
		// The array order fixes each source's index on the object, so music is the third source,
		// the one the start test checks.
		foreach (string clip in new[] { "jump", "eat", "music", "death", "button" }) {
			AudioSource source = audio.AddComponent<AudioSource> ();
			source.clip = clip;
			source.length = clip == "death" ? 1 : 0.3f;
			source.loop = clip == "music";
		}
		Engine.Prefab (audio);
		// The buttons are made children so that cloning the pause prefab clones them too, under
		// their own names without (Clone).
		GameObject pause = Make ("Pauscenes", 0, 0);
		foreach (string button in new[] { "con", "rs", "rt" })
			Make (button, 0, 0).AddComponent<buttonController> ().transform.parent = pause.transform;
		Engine.Prefab (pause);
		GameObject bg = Make ("bg", 0, 0);
		bg.AddComponent<bgController> ();
		// Platforms alternate sides going up: x is -2, 2, -2, 2 and y is 3, 7, 11, 15.
		for (int i = 0; i < 4; i++)
			Make ("platform", i % 2 == 0 ? -2 : 2, 3 + 4 * i).AddComponent<RotateItem> ().transform.parent = bg.transform;
		Engine.Prefab (bg);
		foreach (string item in new[] { "item1", "item2", "item3", "item4", "itemtime" })
			Engine.Prefab (Make (item, 0, 0).AddComponent<Collider2D> ().gameObject);
		for (int digit = 0; digit < 10; digit++)
			Engine.Prefab (Make (digit + "", 0, 0));
		Engine.Prefab (Make ("parti", 0, 0).AddComponent<destroyparti> ().gameObject);

		// One frame runs Start on the start scene's scripts before the first command arrives.
		Engine.Load ("start");
		Engine.Frame ();
	}

	public static void Command (string line)
	{
		// The line splits into at most two parts, so a name with spaces stays whole; with no
		// argument, arg is empty.
		string[] words = line.Split (' ', 2);
		string arg = words.Length > 1 ? words [1] : "";
		GameObject target = GameObject.Find (arg);
		KeyCode key;
		int count;
		if (words [0] == "frames" && int.TryParse (arg, out count)) {
			for (int i = 0; i < count && !Engine.quit; i++)
				Engine.Frame ();
		} else if (words [0] == "key" && Enum.TryParse (arg, true, out key)) {
			Engine.key = key;
			Engine.Frame ();
		} else if (words [0] == "click" && target != null) {
			// Both mouse messages go to every script on the object in that frame, after Start and
			// before FixedUpdate and Update.
			Engine.Frame (() => {
				Engine.Send (target, "OnMouseDown");
				Engine.Send (target, "OnMouseUp");
			});
		} else if (words [0] == "touch" && target?.GetComponent<Collider2D> () != null && GameObject.FindGameObjectWithTag ("Player") != null) {
			Engine.Frame (() => Engine.Send (GameObject.FindGameObjectWithTag ("Player"), "OnTriggerEnter2D", target.GetComponent<Collider2D> ()));
		} else if (words [0] == "show") {
			foreach (GameObject o in Engine.objects) {
				GUIText text = o.GetComponent<GUIText> ();
				Vector3 p = o.transform.position;
				// Invariant culture keeps a dot as the decimal separator; 0.## prints 1.5 as 1.5
				// and 2 as 2.
				Console.WriteLine (FormattableString.Invariant ($"{o.name} ({p.x:0.##}, {p.y:0.##})") + (text == null ? "" : " \"" + text.text + "\" size " + text.fontSize));
			}
		} else if (words [0] == "click" || words [0] == "touch") {
			Console.WriteLine (target == null ? "no object named " + arg + " in the scene" : "nothing to " + words [0] + " with " + arg);
		} else {
			Console.WriteLine ("commands: frames N, click NAME, key escape, touch NAME, show");
		}
	}

	private static GameObject Make (string name, float x, float y, float z = 0)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	private static GUIText Label (string name, int size)
	{
		GameObject o = Make (name, 0, 0);
		fobtsizeControll font = o.AddComponent<fobtsizeControll> ();
		font.size = size;
		return font.text = o.AddComponent<GUIText> ();
	}
}
