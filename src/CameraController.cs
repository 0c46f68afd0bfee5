/*
 * Each frame, eases the camera toward a point 4 units above the player, keeping its x and z at
 * -10. Escape toggles a pause object, and a click sets the player's jump flag.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{

		public GameObject player;

		// Use this for initialization
		void Start ()
		{
		}

		// Update is called once per frame
		void Update ()
		{

				transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, player.transform.position.y + 4, -10), Time.deltaTime * 10);
				if (Input.GetKeyUp (KeyCode.Escape)) {
						// Instantiated copies get the "(Clone)" suffix, so this name finds the
						// object spawned below.
						if (GameObject.Find ("Pauscenes(Clone)") == null) {
								Instantiate (Resources.Load ("Pauscenes"), new Vector2 (transform.position.x, transform.position.y), Quaternion.identity);
						} else {
								Destroy (GameObject.Find ("Pauscenes(Clone)"));
						}
				} 

		}

		void OnMouseDown ()
		{
				PlayerControll.jump = true;
	
		}
}
