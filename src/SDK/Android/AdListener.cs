/*
 * Proxies a Java listener interface so the Android ad SDK can call back into Unity.
 */
using SDK.Android;
using SDK.Common;

namespace SDK.Android
{
		internal class AdListener : UnityEngine.AndroidJavaProxy	{
		private IAdListener listener;

		internal AdListener (IAdListener listener) : base (Utils.UnityAdsListenerClassName)
		{
			this.listener = listener;
		}
		
		/// <summary>
		/// The proxy invokes these by name from Java, so each forwards its arguments unchanged to
		/// the wrapped IAdListener.
		/// </summary>
		private void OnOpendListener(string adsType, string param) {
			listener.OnOpendListener(adsType, param);
		}
		
		private void OnFailedListener(string adsType, string param, string error) {
			listener.OnFailedListener(adsType, param, error);
		}
		
		private void OnDismissListener(string adsType, string param) {
			listener.OnDismissListener(adsType, param);
		}
	}
}
