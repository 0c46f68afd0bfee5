using UnityEngine;

public class buttonController : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		void OnMouseUp ()
		{
				// Behaviour depends on the object name: con resumes, rs goes to start, rt restarts
				// the game.
				if (name == "con") {
						AudioController.button ();
						Destroy (GameObject.Find ("Pauscenes(Clone)"));
				}
				if (name == "rs") {
						AudioController.button ();
						Application.LoadLevel ("start");
				}
				if (name == "rt") {
						AudioController.button ();
						Application.LoadLevel ("Play");
				}
		}
}
