/*
 * Used off Android in place of the ad client: every call logs. Each call that would show an ad
 * reports failure to the listener at once, with an empty ad type and a platform error message.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Common
{
	internal class DummyAdClient : IntertitialAdClient {
		
		private IAdListener listener;
		
		public DummyAdClient(IAdListener listener) {
			this.listener = listener;
			Debug.Log("Created DummyAdClient");
		}
		
		/// <summary>
		/// Nothing is registered here, since the failure reports below call the listener directly.
		/// </summary>
		public void setAdListener() {
			Debug.Log("Dummy set ads listener");
		}
		
		public bool loadAndShow (string param)
		{
			Debug.Log ("Dummy load and show with activity, param = "+param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
			// Returns true even though it reported a failure, so the result hides the failure and
			// only AdFailed shows it.
			return true;
		}
		
		public bool loadAndShowWithoutActivity (string param)
		{
			Debug.Log ("Dummy load and show without activity, param = "+param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
			return true;
		}
		
		public void loadAd (string param)
		{
			Debug.Log ("Dummy load ad with activity, param = "+param);
		}
		
		public void loadAdWithoutActivity (string param)
		{
			Debug.Log ("Dummy load ad without activity, param = "+param);
		}
		
		public void showAd (string param)
		{
			Debug.Log ("Dummy show ad with activity, param = "+param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
		}
		
		public void showTest(string str) {
			Debug.Log ("Dummy "+str);
		}
	}
}
