/*
 * Chains background tiles upward. When the player rises past 8 units below this tile, it spawns
 * the next tile 15.9 units higher, once. It destroys itself when it falls 30 units behind the
 * player.
 */
using UnityEngine;

public class bgController : MonoBehaviour
{

		private bool OnCreat;
		private GameObject Player;

		// Use this for initialization
		void Start ()
		{
				OnCreat = false;
				Player = GameObject.FindGameObjectWithTag ("Player");
		}

		void FixedUpdate ()
		{
				if (transform.position.y - 8 < Player.transform.position.y && OnCreat == false) {
						Instantiate (Resources.Load ("bg"), new Vector2 (transform.position.x, transform.position.y + 15.9f), Quaternion.identity);
						OnCreat = true;	
				}
				if (transform.position.y + 30 < Player.transform.position.y) {
						Destroy (gameObject);	
				}
		}
}
