/*
 * Runs the start menu and its buttons, choosing its role from the object's name. The menu object
 * spawns the persistent audio object if none exists. Only on the first load does it create the SDK
 * control, subscribe the handlers and start it. Static fields keep that control across scene
 * reloads.
 */
using SDK.Api;
using SDK.Common;
using SDK;
using UnityEngine;
using System;

public class startController : MonoBehaviour
{
	
	private static SDKControl sdkControl = null;
	private static int countPlay = 0;

	void Start ()
	{
		if (name == "start") {
			if (GameObject.Find ("Audio(Clone)") == null) {
				Instantiate (Resources.Load ("Audio"));
				
			}
			//NOTE: make sure only call startSDK() one time
			if(countPlay == 0){
				sdkControl = new SDKControl();
				sdkControl.SDKFinishedListener += HandleSDKFinished;
				sdkControl.SDKFinishedExcuteListener += HandleSDKFinishedExcute;
				sdkControl.SDKErrorListener += HandleSDKError;
				sdkControl.startSDK();
				countPlay++;
			}
		}
	}
 
	void Update ()
	{
		if (name == "start") {
			AudioController.startmusic ();
			if (Input.GetKeyUp (KeyCode.Escape)) {
				// Uses the sdkControl set in Start, which stays set on later loads because the
				// field is static.
				sdkControl.exitApp();
			}
		}
	}
 
	void OnMouseUp ()
	{
		if (name == "start") {
			AudioController.button ();
			Application.LoadLevel ("Play");
		}
 
		if (name == "Rate") {
			AudioController.button ();
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.pandadancing");
		}
	}
	
	/// <summary>
	/// Each handler only sends a test message to the SDK.
	/// </summary>
	public void HandleSDKFinished (object sender, EventArgs args)
	{
		sdkControl.showTest ("HandleSDKFinished event received.");
    }
	
	public void HandleSDKFinishedExcute (object sender, EventArgs args)
	{
		sdkControl.showTest ("HandleSDKFinishedExcute event received.");
    }
	
	public void HandleSDKError (object sender, EventArgs args)
	{
		sdkControl.showTest ("HandleSDKError event received.");	
    }
}
