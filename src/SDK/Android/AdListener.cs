using SDK.Android;
using SDK.Common;

namespace SDK.Android
{
		/// <summary>
		/// Java proxy for the native ads listener interface; the native side calls these private
		/// methods by name, so renaming them breaks delivery.
		/// </summary>
		internal class AdListener : UnityEngine.AndroidJavaProxy	{
		private IAdListener listener;

		/// <summary>
		/// This interface name must match Utils.UnityAdsListenerClassName and the native interface.
		/// </summary>
		internal AdListener (IAdListener listener) : base ("com.master.sdknew.helper.UnityAdsListener")
		{
			this.listener = listener;
		}
		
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
