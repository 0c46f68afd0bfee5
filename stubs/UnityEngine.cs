// Stands in for the Unity engine: the types and members that the game's scripts call, with no
// physics and no drawing. Engine.cs beside it runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate (Object original)
		{
			return Engine.Clone ((GameObject)original, null);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone ((GameObject)original, null);
			clone.transform.position = position;
			return clone;
		}

		/// <summary>
		/// Unity also takes a component here and destroys only that; this stub takes a GameObject,
		/// and Engine.Frame removes it at the end of the frame where its time falls due.
		/// </summary>
		public static void Destroy (Object obj, float t = 0)
		{
			if (obj != null)
				Engine.doomed.Add (new KeyValuePair<GameObject, float> ((GameObject)obj, Engine.time + t));
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T[] GetComponents<T> () where T : Component
		{
			return gameObject.components.OfType<T> ().ToArray ();
		}

		internal Component CopyTo (GameObject target)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = target;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform
	{
		public GameObject gameObject;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		private Transform up;
		private Vector3 angles;

		/// <summary>
		/// Unlike Unity, a parent's rotation and scale are ignored: the world position is only the
		/// sum of local positions up the chain.
		/// </summary>
		public Vector3 position {
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		// Like Unity's, a new parent keeps the world position.
		public Transform parent {
			get { return up; }
			set {
				Vector3 world = position;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = world;
			}
		}

		public void Rotate (Vector3 eulers)
		{
			angles += eulers;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			return Engine.prefabs.GetValueOrDefault (path);
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		public static bool GetKeyUp (KeyCode key)
		{
			return Engine.key == key;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static void LoadLevel (string name)
		{
			Engine.level = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Unlike Unity, which keeps these values between runs, this stub holds them only in
		/// memory.
		/// </summary>
		private static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Screen
	{
		public static int width;
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Collider2D : Component
	{
	}

	public class AudioSource : Component
	{
		public string clip;
		public float length;
		public bool loop;
		private float end = -1;

		public bool isPlaying { get { return end >= 0 && (loop || Engine.time < end); } }

		public void Play ()
		{
			Console.WriteLine ("play " + clip);
			end = Engine.time + length;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Random
	{
		/// <summary>
		/// The fixed seed repeats the same numbers every run, unlike Unity's.
		/// </summary>
		private static System.Random random = new System.Random (1);

		public static float Range (float min, float max)
		{
			return min + (float)random.NextDouble () * (max - min);
		}

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}
}
