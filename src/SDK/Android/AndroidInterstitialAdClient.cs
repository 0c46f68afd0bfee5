/*
 * Drives interstitial ads on Android by calling static methods on Java SDK classes, passing the
 * current Unity activity where a method takes one. The constructor captures that activity once.
 * setAdListener registers a proxy that routes ad events back to the listener; without that call,
 * no events arrive.
 */
using SDK;
using SDK.Android;
using SDK.Common;
using UnityEngine;

namespace SDK.Android
{
	internal class AndroidInterstitialAdClient : IntertitialAdClient {
		private AndroidJavaObject activity;
		private AndroidJavaClass sdkNew;
		private AndroidJavaClass startClass;
		private AndroidJavaClass smartAdsControl;
		private IAdListener listener;
		
		public AndroidInterstitialAdClient(IAdListener listener) {
			this.listener = listener;
			AndroidJavaClass unityPlayer = new AndroidJavaClass(Utils.UnityActivityClassName);
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
			startClass = new AndroidJavaClass(Utils.StartClassName);
			smartAdsControl = new AndroidJavaClass(Utils.SmartAdsClassName);
		}
		
		public void setAdListener() {
			startClass.CallStatic("setUnityAdsListener", new AdListener(listener));
		}
		
		/// <summary>
		/// Returns the Java method's result; the WithoutActivity variant calls the same method
		/// without the activity argument.
		/// </summary>
		public bool loadAndShow(string param) {
			return startClass.CallStatic<bool>("loadAndShowIntersAd", param, activity);
		}
		
		public bool loadAndShowWithoutActivity(string param) {
			return startClass.CallStatic<bool>("loadAndShowIntersAd", param);
		}
		
		public void loadAd(string param) {
			// Any exception from the Java call is swallowed, so the caller learns nothing of a
			// failed load.
			try {
				smartAdsControl.CallStatic("loadIntersAds", param, activity);
			}catch{}
		}
		
		public void loadAdWithoutActivity(string param) {
			try{
				smartAdsControl.CallStatic("loadIntersAds", param);
			}catch{}
		}
		
		public void showAd(string param) {
			smartAdsControl.CallStatic("showIntersAds", param, activity);
		}
		
		public void showTest(string str) {
			sdkNew.CallStatic("showTest", activity, str);
		}
	}
}
