// Stand-in for the Chartboost SDK (a plain stand-in, no network): interstitials cached, polled
// and shown per location; a shown ad is a line on the output.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		internal static void Reset()
		{
			cached.Clear();
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return !AdStandIn.NothingReady && cached.Contains(location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
				UnityEngine.Engine.Log("[ad] Chartboost interstitial shown at " + location);
		}
	}
}
