/*
 * Plays game sounds through static methods, each tied by index to one AudioSource on this
 * persistent object. Start must run before any call, because it fills the shared array.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
		private static AudioSource[] audi;

		// Use this for initialization
		void Start ()
		{
				DontDestroyOnLoad (gameObject);
				audi = GetComponents<AudioSource> ();
		}

		// Update is called once per frame
		void Update ()
		{
		}

		public static void jump ()
		{
				audi [0].Play ();
		}

		public static void eat ()
		{
				audi [1].Play ();
		}

		public static void startmusic ()
		{
				// This check lets the menu call it every frame without restarting the track.
				if (!audi [2].isPlaying) {
						audi [2].Play ();
				}
		}

		public static void die ()
		{
				if (!audi [3].isPlaying) {
						audi [3].Play ();
				}
		}

		public static void   button ()
		{
				audi [4].Play ();
		}
}
