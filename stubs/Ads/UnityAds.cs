// Stand-in for the Unity Ads SDK (a plain stand-in, no network): initializing makes an ad ready,
// showing it uses it up and is a line on the output.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		internal static void Reset()
		{
			ready = false;
		}

		public static void Initialize(string gameId, bool testMode)
		{
			ready = true;
		}

		public static bool IsReady()
		{
			return ready && !AdStandIn.NothingReady;
		}

		public static void Show()
		{
			if (!IsReady())
				return;
			ready = false;
			Engine.Log("[ad] Unity Ads video shown");
		}
	}
}
