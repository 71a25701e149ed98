// Stand-in switch shared by the ad SDK stand-ins in this folder (no network, no real ads): an
// ad is ready once it has been cached, loaded or initialized, and showing it uses it up.
/// <summary>Set NothingReady to make no ad of any stand-in ready.</summary>
public static class AdStandIn
{
	public static bool NothingReady;

	internal static void Reset()
	{
		NothingReady = false;
		ChartboostSDK.Chartboost.Reset();
		UnityEngine.Advertisements.Advertisement.Reset();
		SelteMex.MelrovikAds.melrovikAdsSdk_initialized = false;
	}
}

/// <summary>Stand-in for the alternate interstitial network: each call is a line on the output.</summary>
public static class AlternateAdCall
{
	public static void CallInterstitialAd(string reason)
	{
		UnityEngine.Engine.Log("[ad] AlternateAdCall interstitial (" + reason + ")");
	}
}
