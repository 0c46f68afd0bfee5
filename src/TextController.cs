using UnityEngine;

public class TextController : MonoBehaviour
{
	public GUIText Text;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Label follows whether the pause overlay exists, checked every frame.
		if(GameObject.Find("Pauscenes(Clone)")!=null){
			Text.text = "Pause";
		}
		else{
			Text.text = "";
		}
	}
}
