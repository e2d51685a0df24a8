// Stand-in for the Chartboost ad SDK: it keeps which locations have an interstitial cached and
// prints what it shows instead of showing it.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation { name = "Default" };
		public string name;
	}

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static void showMoreApps (CBLocation location)
		{
			System.Console.WriteLine ("chartboost more apps at " + location.name);
		}

		public static void cacheInterstitial (CBLocation location)
		{
			cached.Add (location);
		}

		public static bool hasInterstitial (CBLocation location)
		{
			return cached.Contains (location);
		}

		public static void showInterstitial (CBLocation location)
		{
			if (cached.Remove (location))
				System.Console.WriteLine ("chartboost interstitial at " + location.name);
		}
	}
}
