// Stand-in for the Google Mobile Ads SDK (a plain stand-in, no network): an interstitial that is
// loaded by LoadAd and used up by Show, and the types the interfaces in PluginTypes.cs name.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded && !AdStandIn.NothingReady;
		}

		public void Show()
		{
			if (!IsLoaded())
				return;
			loaded = false;
			UnityEngine.Engine.Log("[ad] AdMob interstitial shown (" + adUnitId + ")");
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class AdSize { }
}
