// Stand-in for the ad service (Unity Ads): it shows no ad, it logs what it would show and keeps it for a test to read.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		static bool testMode;

		/// <summary>What the last Show would have shown: zone, game ID and test mode.</summary>
		public static string lastShown;

		public static void Initialize(string appId, bool enableTestMode)
		{
			gameId = appId;
			testMode = enableTestMode;
		}

		/// <summary>An initialized service has an ad ready for any zone.</summary>
		public static bool IsReady(string zoneId) { return gameId != null; }

		/// <summary>A null zone ID asks for the service's default zone.</summary>
		public static void Show(string zoneId)
		{
			lastShown = "zone " + (zoneId ?? "default") + ", game ID " + gameId + ", test mode " + testMode;
			Debug.Log("Ad shown: " + lastShown);
		}

		internal static void Reset()
		{
			gameId = null;
			lastShown = null;
		}
	}
}
