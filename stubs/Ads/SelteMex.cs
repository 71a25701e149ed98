// Stand-in for the SelteMex ads and network SDK (a plain stand-in, no network): the network
// handler base that MainMenuScript overrides, the MelrovikAds calls and the store addresses.
namespace SelteMex
{
	/// <summary>The SDK's network code reports to these; here the host delivers them.</summary>
	public abstract class GSSNetworkHandlerDelegate : UnityEngine.MonoBehaviour
	{
		public abstract void NetworkCallSuccess(string data);
		public abstract void NetworkCallFailure(string errorMsg);
	}

	public static class MelrovikAds
	{
		public static bool melrovikAdsSdk_initialized;

		public static void init(string data)
		{
			melrovikAdsSdk_initialized = true;
			UnityEngine.Engine.Log("[ad] MelrovikAds initialized with " + (data ?? "null"));
		}

		public static void onApplicationQuit()
		{
			UnityEngine.Engine.Log("[ad] MelrovikAds told of the quit");
		}
	}

	public static class AdNetworkID_Android
	{
		public const string MORE_APPS_URL = "https://games.example/more-apps";
		public const string RateApp_URL = "https://games.example/rate-app";
	}
}
