using UnityEngine;

public class destroyparti : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				Destroy (gameObject, 0.8f);
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
