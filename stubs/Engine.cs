// Stands in for the Unity engine's player loop: it holds the scenes and prefabs that the host
// registers, loads levels, steps frames and sends messages to the scripts by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private const float step = 0.02f;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static KeyCode key;
		public static bool quit;
		public static float time;
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		internal static List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>> ();
		internal static string level;

		// Takes a built object out of the scene and keeps it for Resources.Load under its name.
		public static void Prefab (GameObject prefab)
		{
			Remove (prefab);
			prefabs [prefab.name] = prefab;
		}

		// Unloads every object but those kept by DontDestroyOnLoad, then builds the scene.
		public static void Load (string scene)
		{
			Console.WriteLine ("scene " + scene);
			foreach (GameObject o in objects.Where (o => !o.kept && o.transform.parent == null).ToList ())
				Remove (o);
			scenes [scene] ();
		}

		// One frame: Start where it is due (also for objects made meanwhile), the input,
		// FixedUpdate and Update, then the due destroys and a level load.
		public static void Frame (Action input = null)
		{
			Time.deltaTime = step;
			time += step;
			List<Component> fresh;
			while ((fresh = Components ().Where (c => !c.started).ToList ()).Count > 0) {
				foreach (Component c in fresh) {
					c.started = true;
					Call (c, "Start");
				}
			}
			input?.Invoke ();
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (Component c in Components ().Where (c => c.started))
					Call (c, message);
			key = KeyCode.None;
			foreach (var d in doomed.Where (d => d.Value <= time + step / 2).ToList ()) {
				doomed.Remove (d);
				d.Key.transform.parent = null;
				Remove (d.Key);
			}
			if (level != null) {
				string next = level;
				level = null;
				Load (next);
			}
		}

		public static void Send (GameObject target, string message, params object[] args)
		{
			foreach (Component c in target.components.ToList ())
				Call (c, message, args);
		}

		internal static GameObject Clone (GameObject original, Transform parent)
		{
			GameObject clone = new GameObject (parent == null ? original.name + "(Clone)" : original.name);
			clone.tag = original.tag;
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localScale = original.transform.localScale;
			clone.components.AddRange (original.components.Select (c => c.CopyTo (clone)));
			foreach (Transform child in original.transform.children)
				Clone (child.gameObject, clone.transform);
			return clone;
		}

		private static List<Component> Components ()
		{
			return objects.SelectMany (o => o.components).ToList ();
		}

		private static void Call (Component c, string message, params object[] args)
		{
			MethodInfo method = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (c, args);
		}

		private static void Remove (GameObject o)
		{
			objects.Remove (o);
			foreach (Transform child in o.transform.children)
				Remove (child.gameObject);
		}
	}
}
