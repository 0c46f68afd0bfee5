// Stands in for the Java ads SDK com.master.sdknew that the Android build links, and for Unity's
// Java UnityPlayer; the C# namespaces are the Java packages. No network: an ad loads at once, and
// a shown ad is closed at once.
using System;
using System.Collections.Generic;
using UnityEngine;
using com.master.sdknew.ads;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject ();
	}
}

namespace com.master.sdknew
{
	public class SDKNew
	{
		private static bool started;

		// Reports an error when started a second time.
		public static void start (AndroidJavaObject activity, AndroidJavaProxy listener)
		{
			if (started) {
				listener.Invoke ("OnErrorListener", new object[0]);
				return;
			}
			started = true;
			listener.Invoke ("OnFinishedListener", new object[0]);
			listener.Invoke ("OnFinishedExcuteListener", new object[0]);
		}

		public static void showTest (AndroidJavaObject activity, string text)
		{
			Console.WriteLine ("SDK test: " + text);
		}
	}

	public class StartClass
	{
		internal static AndroidJavaProxy adsListener;

		public static void setUnityAdsListener (AndroidJavaProxy listener)
		{
			adsListener = listener;
		}

		public static bool loadAndShowIntersAd (string param, AndroidJavaObject activity)
		{
			SmartAdsControl.loadIntersAds (param, activity);
			SmartAdsControl.showIntersAds (param, activity);
			return true;
		}

		public static bool loadAndShowIntersAd (string param)
		{
			return loadAndShowIntersAd (param, com.unity3d.player.UnityPlayer.currentActivity);
		}
	}
}

namespace com.master.sdknew.ads
{
	public class SmartAdsControl
	{
		private static HashSet<string> loaded = new HashSet<string> ();

		public static void loadIntersAds (string param, AndroidJavaObject activity)
		{
			loaded.Add (param);
		}

		public static void loadIntersAds (string param)
		{
			loaded.Add (param);
		}

		// Without a listener set, the ad still shows but no callback goes back.
		public static void showIntersAds (string param, AndroidJavaObject activity)
		{
			if (!loaded.Remove (param)) {
				StartClass.adsListener?.Invoke ("OnFailedListener", new object[] { "inters", param, "no ad loaded for " + param });
				return;
			}
			StartClass.adsListener?.Invoke ("OnOpendListener", new object[] { "inters", param });
			StartClass.adsListener?.Invoke ("OnDismissListener", new object[] { "inters", param });
		}
	}
}

namespace com.master.sdknew.helper
{
	public class Notif
	{
		public static void showEndNotif (AndroidJavaObject activity)
		{
			Console.WriteLine ("SDK end notification");
		}
	}
}
