/*
 * Places a spinning platform near the horizontal center with a random scale, speed and spin
 * direction. Once the player comes within 8 units, it spawns one random item above itself, and
 * sometimes a time pickup halfway between the two. It destroys itself once it is 8 units below the
 * player. The static count rises each time a platform starts.
 */
using UnityEngine;
using System;

public class RotateItem : MonoBehaviour
{

		private float speed = 1;
		private float direction = 1;
		private GameObject Player;
		private bool OnCreat;
		/// <summary>
		/// Shared by all platforms, so each item's name is the count when the item spawns, not the
		/// count of its own platform.
		/// </summary>
		public static int count;
	
		// Use this for initialization
		void Start ()
		{
				count++;
				// A platform past ±3.5 is shifted back toward the center by 3.5 to 5 units; for
				// example, x = -4 ends up between -0.5 and 1.
				if (transform.position.x < -3.5f) {
						transform.position = new Vector2 (UnityEngine.Random.Range (3.5f, 5f) + transform.position.x, transform.position.y);
				}
				if (transform.position.x > 3.5f) {
						transform.position = new Vector2 (UnityEngine.Random.Range (-5f, -3.5f) + transform.position.x, transform.position.y);
				}
		
				speed = UnityEngine.Random.Range (2f,4f);
				// Integer Range excludes its max, so this yields 1 or 2, and 2 is turned into -1
				// to reverse the spin.
				direction = UnityEngine.Random.Range (1,3);
				if (direction == 2) {
						direction = -1;

				}
				float scale = UnityEngine.Random.Range (1.5f, 3);
				transform.localScale = new Vector2 (scale, scale);
				// Moved down by 1/scale, so larger platforms move less: scale 2 moves it down by 0.5.
				transform.position = new Vector2 (transform.position.x,transform.position.y - 1/scale);
				Player = GameObject.FindGameObjectWithTag ("Player");
				OnCreat = false;
	
		}
	
		// Update is called once per frame
		void Update ()
		{

				transform.Rotate (new Vector3 (0, 0, 1 * speed * direction));
				if (Vector3.Distance (transform.position, Player.transform.position) < 8 && OnCreat == false) {
						GameObject temp = (GameObject)Instantiate (Resources.Load ("item" + UnityEngine.Random.Range (1, 5)), new Vector2 (transform.position.x + UnityEngine.Random.Range (-2.2f, 2.2f), transform.position.y + UnityEngine.Random.Range (2.0f, 2.4f) * transform.localScale.x), Quaternion.identity);
						temp.name = count + "";
						int ran = UnityEngine.Random.Range (0, 11);
						if (ran == 0) {
								GameObject time = (GameObject)Instantiate (Resources.Load ("itemtime"));
								time.transform.position = new Vector2 ((temp.transform.position.x + transform.position.x) / 2, (temp.transform.position.y + transform.position.y) / 2);
						}
						// Set once, so each platform spawns at most one item.
						OnCreat = true;	
				}
				if (transform.position.y < Player.transform.position.y - 8) {
						Destroy (gameObject);
				}

		}
}
