using UnityEngine;

public class ScoreController : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				string text = PlayerControll.score + "";
		
				for (int i = 0; i < text.Length; i++) {
						// One prefab per digit, named "0" to "9", placed 0.5 units apart.
						GameObject temp = (GameObject)Instantiate (Resources.Load (text [i] + ""));
						temp.transform.parent = transform;
						temp.transform.localPosition = new Vector2 (i * 0.5f, 0);
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
