using SDK.Common;
using SDK.Android;
using UnityEngine;

namespace SDK
{
	/// <summary>
	/// Returns the Android clients on Android and the dummy clients elsewhere.
	/// </summary>
	internal class SDKClientFactory
	{
		public SDKClientFactory ()
		{
		}
		
		internal static SDKClient GetISDKClient(ISDKListener listener)
		{
			if (Application.platform == RuntimePlatform.Android)
				return new AndroidSDKClient(listener);
			return new DummyClient(listener);
		}
		
		internal static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			if (Application.platform == RuntimePlatform.Android)
				return new AndroidInterstitialAdClient(listener);
			return new DummyAdClient(listener);
		}
	}
}
