// Plain stand-in for Unity Ads: no ad network is reachable here, so it is never ready unless a test sets it.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool ready;

		public static void Initialize (string gameId, bool testMode) { Console.WriteLine ("Unity Ads initialised with game id " + gameId); }

		public static bool IsReady () { return ready; }

		public static void Show () { Console.WriteLine ("Unity Ads shown"); }
	}
}
