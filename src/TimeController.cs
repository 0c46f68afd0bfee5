using UnityEngine;

public class TimeController : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				// Time is truncated to whole units before being drawn digit by digit.
				string text = ((int)PlayerControll.totaltime) + "";
		
				for (int i = 0; i < text.Length; i++) {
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
