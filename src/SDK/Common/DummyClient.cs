/*
 * Off-Android SDK client: logs each call, never calls back its listener, and quits the application
 * directly on exitApp.
 */
using UnityEngine;

namespace SDK.Common
{
	internal class DummyClient : SDKClient {

		public DummyClient(ISDKListener listener)
		{
			Debug.Log("Created DummyClient");
		}
		
		public void startSDK()
		{
			Debug.Log("Dummy start SDK");
		}
		
		public void exitApp()
		{
			Debug.Log("Dummy exit App");
			Application.Quit();
		}
		
		public void showTest(string str) {
			Debug.Log ("Dummy "+str);
		}
	}
}
