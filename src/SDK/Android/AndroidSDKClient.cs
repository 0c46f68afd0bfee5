/*
 * Starts the Android SDK with the current Unity activity and a proxy that routes its finish and
 * error callbacks to the listener. It also forwards exit and test calls to static Java methods.
 */
using SDK;
using SDK.Android;
using SDK.Common;
using UnityEngine;

namespace SDK.Android
{
	internal class AndroidSDKClient : SDKClient {
		private AndroidJavaObject activity;
		private AndroidJavaClass sdkNew;
		private AndroidJavaClass notif;
		private ISDKListener listener;
		
		public AndroidSDKClient(ISDKListener listener) {
			this.listener = listener;
			AndroidJavaClass unityPlayer = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
			notif = new AndroidJavaClass(Utils.NotifClassName);
		}
		
		public void startSDK() {
			sdkNew.CallStatic ("start", activity, new SDKListener(listener));
		}
		
		public void exitApp() {
			// Unlike the dummy client, this calls no Application.Quit.
			notif.CallStatic ("showEndNotif", activity);
		}
		
		public void showTest(string str) {
			sdkNew.CallStatic ("showTest", activity, str);
		}
	}
}
