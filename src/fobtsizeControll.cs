using UnityEngine;

public class fobtsizeControll : MonoBehaviour
{
		public int size;
		public GUIText text;

		// Use this for initialization
		void Start ()
		{
				// Integer division: on a 500 px wide screen the factor is 2, and below 196 px it
				// is 0.
				text.fontSize = size * (Screen.width / 196);
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
