using UnityEngine;

public class ScoreScript : MonoBehaviour
{
	public GUIText text;
	
	// Use this for initialization
	void Start ()
	{
		// The cast drops any fraction from the score.
		text.text=  "Score: "+ (int)PlayerControll.score ;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape)){
			// Back leaves the score screen for the start scene.
			Application.LoadLevel("start");
		}
	}
}
