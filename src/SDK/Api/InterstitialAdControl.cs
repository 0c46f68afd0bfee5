/*
 * Public entry point for interstitial ads: each call passes straight to a platform client. The
 * client's callbacks arrive through the explicitly implemented IAdListener and are raised as the
 * AdOpened, AdFailed and AdDismissed events. With the Android client, callbacks arrive only after
 * setAdListener has registered the proxy.
 */
using System;
using SDK.Common;

namespace SDK.Api
{
	public class InterstitialAdControl : IAdListener
	{
		private IntertitialAdClient client;
		
		/// <summary>
		/// Each event starts with an empty delegate, so raising it needs no null check when nothing
		/// is subscribed.
		/// </summary>
		public event EventHandler<AdListenerEventAgr> AdOpened = delegate{};
		public event EventHandler<AdListenerEventAgr> AdFailed = delegate{};
		public event EventHandler<AdListenerEventAgr> AdDismissed = delegate{};
		
		public InterstitialAdControl() {
			// The client is picked by the factory: the Android client on Android, else the dummy
			// one.
			client = SDKClientFactory.GetIAdClient(this);
		}
		
		void IAdListener.OnOpendListener (string adsType, string param)
		{
			// Open and dismiss events set error to an empty string, not null.
			AdOpened(this, new AdListenerEventAgr() { adsType = adsType, param = param, error = String.Empty });
		}
		
		void IAdListener.OnFailedListener (string adsType, string param, string error)
		{
			AdFailed(this, new AdListenerEventAgr() { adsType = adsType, param = param, error = error });
		}
		
		void IAdListener.OnDismissListener (string adsType, string param)
		{
			AdDismissed(this, new AdListenerEventAgr() { adsType = adsType, param = param, error = String.Empty });
		}
		
		public void setAdListener() {
			client.setAdListener ();
		}
	
		public bool loadAndShow (string param)
		{
			return client.loadAndShow (param);
		}
	
		public bool loadAndShowWithoutActivity (string param)
		{
			return client.loadAndShowWithoutActivity (param);
		}
		
		public void loadAd (string param)
		{
			client.loadAd (param);
		}
	
		public void loadAdWithoutActivity (string param)
		{
			client.loadAdWithoutActivity (param);
		}
	
		public void showAd (string param)
		{
			client.showAd (param);
		}
		
		public void showTest(string str) {
			client.showTest (str);
		}
	}
}
