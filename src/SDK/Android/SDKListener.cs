/*
 * Proxies the Java SDK listener interface, so the SDK's finish, finish-execute and error callbacks
 * reach the wrapped ISDKListener, which SDKControl raises as events.
 */
using SDK.Android;
using SDK.Common;

namespace SDK.Android
{
	internal class SDKListener : UnityEngine.AndroidJavaProxy	{
		private ISDKListener listener;

		internal SDKListener (ISDKListener listener) : base (Utils.UnitySDKListenerClassName)
		{
			this.listener = listener;
		}
		
		private void OnFinishedListener() {
			listener.OnFinishedListener();
		}
		
		private void OnFinishedExcuteListener() {
			listener.OnFinishedExcuteListener();
		}
		
		private void OnErrorListener() {
			listener.OnErrorListener();
		}
	}
}
