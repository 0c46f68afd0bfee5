/*
 * Public entry point for the SDK: start, exit and test calls pass to a platform client. The
 * client's finish, finish-execute and error callbacks come back through the explicitly implemented
 * ISDKListener and are raised as events with empty arguments.
 */
using System;
using SDK.Common;

namespace SDK.Api
{
	public class SDKControl : ISDKListener
	{
		private SDKClient client;
		
		/// <summary>
		/// The empty default handlers mean raising an event needs no null check.
		/// </summary>
		public event EventHandler<EventArgs> SDKFinishedListener = delegate{};
		public event EventHandler<EventArgs> SDKFinishedExcuteListener = delegate{};
		public event EventHandler<EventArgs> SDKErrorListener = delegate{};
		
		public SDKControl() {
			// The factory returns the Android client on Android, else the dummy one.
			client = SDKClientFactory.GetISDKClient(this);
		}
		
		void ISDKListener.OnFinishedListener() {
			SDKFinishedListener(this, EventArgs.Empty);
		}
		
		void ISDKListener.OnFinishedExcuteListener() {
			SDKFinishedExcuteListener(this, EventArgs.Empty);
		}
		
		void ISDKListener.OnErrorListener() {
			SDKErrorListener(this, EventArgs.Empty);
		}
		
		public void startSDK() {
			client.startSDK ();
		}
		
		public void exitApp() {
			client.exitApp ();
		}
		
		public void showTest(string str) {
			client.showTest (str);
		}
	}
}
