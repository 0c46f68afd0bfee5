/*
 * Carries an ad event's type, parameter and error to event subscribers.
 */
using System;

namespace SDK.Api
{
	public class AdListenerEventAgr : EventArgs
	{
		public AdListenerEventAgr ()
		{
		}
		
		public String adsType {get;set;}
		public String param {get;set;}
		public String error {get;set;}
	}
}
