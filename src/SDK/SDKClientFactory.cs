using SDK.Common;
using SDK.Android;

namespace SDK
{
	/// <summary>
	/// Always returns the Android clients; the dummy clients are never chosen here.
	/// </summary>
	internal class SDKClientFactory
	{
		public SDKClientFactory ()
		{
		}
		
		internal static SDKClient GetISDKClient(ISDKListener listener)
		{
			return new AndroidSDKClient(listener);
		}
		
		internal static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			return new AndroidInterstitialAdClient(listener);
		}
	}
}
