using UnityEngine;

public class bestControll : MonoBehaviour
{
		public GUIText text;
	
		// Use this for initialization
		void Start ()
		{
		
				// A stored best of 0 is treated as unset and overwritten by the current score.
				if (PlayerPrefs.GetInt ("hscore") == 0)
						PlayerPrefs.SetInt ("hscore", (int)PlayerControll.score);
				if ((int)PlayerControll.score > PlayerPrefs.GetInt ("hscore")) {
						PlayerPrefs.SetInt ("hscore", (int)PlayerControll.score);

				}
				text.text = "Best: " + PlayerPrefs.GetInt ("hscore");
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
