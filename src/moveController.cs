using UnityEngine;

public class moveController : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				// Destroyed after 10 seconds whatever its position.
				Destroy (gameObject, 10);
		}
	
		// Update is called once per frame
		void Update ()
		{
				transform.position = new Vector3 (transform.position.x + Time.deltaTime * 3, transform.position.y + Time.deltaTime * 6, 0);
		}
}
