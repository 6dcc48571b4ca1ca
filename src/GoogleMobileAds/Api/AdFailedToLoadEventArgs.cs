using System;

namespace GoogleMobileAds.Api{
	// 	Event arguments passed in an ad load failed event.
	public class AdFailedToLoadEventArgs : EventArgs{
		// The error message.
		public string Message {get; set;}
	}
}
