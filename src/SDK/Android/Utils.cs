/*
 * Holds the fully qualified Java class names that the Android clients and proxies bind to.
 */
namespace SDK.Android
{
	internal class Utils
	{
	    public const string SDKNewClassName ="com.master.sdknew.SDKNew";
	  	public const string StartClassName ="com.master.sdknew.StartClass";
	  	public const string NotifClassName ="com.master.sdknew.helper.Notif";
	  	public const string SmartAdsClassName ="com.master.sdknew.ads.SmartAdsControl";
	  	public const string UnityAdsListenerClassName = "com.master.sdknew.helper.UnityAdsListener";
	  	public const string UnitySDKListenerClassName = "com.master.sdknew.helper.UnitySDKListener";
	  	/// <summary>
	  	/// The Unity player class whose static currentActivity field the clients read to get the
	  	/// activity.
	  	/// </summary>
	  	public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";

		public Utils ()
		{
		}
	}
}
