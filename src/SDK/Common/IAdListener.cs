/*
 * Callbacks invoked by the ad clients; InterstitialAdControl implements them to raise its events.
 */
namespace SDK.Common
{
	internal interface IAdListener{
		void OnOpendListener(string adsType, string param);
		void OnFailedListener(string adsType, string param, string error);
		void OnDismissListener(string adsType, string param);
	}
}
