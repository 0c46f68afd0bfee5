using UnityEngine;

public class PlayerControll : MonoBehaviour
{

		public static bool jump;
		public static float score;
		public static float totaltime;
		private float speed;
		/// <summary>
		/// Seconds left in the game; the time bonus adds to it.
		/// </summary>
		private float countdown;

		// Use this for initialization
		void Start ()
		{
				score = 0;
				totaltime = 0;
				countdown = 20;
		}

		// Update is called once per frame
		void Update ()
		{
				if (jump) {
						jump = false;
						AudioController.jump ();
						speed = 10;
				}
				// No physics engine moves the player: gravity slows the jump and brings it down.
				speed -= 20 * Time.deltaTime;
				transform.position = new Vector2 (transform.position.x, transform.position.y + speed * Time.deltaTime);
				totaltime += Time.deltaTime;
				countdown -= Time.deltaTime;
				if (countdown <= 0) {
						AudioController.die ();
						Application.LoadLevel ("score");
				}
		}

		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.name == "itemtime(Clone)") {
						countdown += 5;
				} else {
						AudioController.eat ();
						score++;
						Instantiate (Resources.Load ("parti"), other.transform.position, Quaternion.identity);
				}
				Destroy (other.gameObject);
		}
}
