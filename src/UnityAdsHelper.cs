using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Starts the ad service with the settings asset and shows ads by zone. What it logs follows the
/// settings' switches for info, debug, warning and error logs.
/// </summary>
public static class UnityAdsHelper {

	private static UnityAdsSettings settings;

	/// <summary>
	/// Loads the settings from Resources, or takes the defaults where there are none, and
	/// initializes the service with this platform's game ID and the settings' test mode.
	/// </summary>
	public static void Initialize () {
		settings = Resources.Load("UnityAdsSettings") as UnityAdsSettings;
		if (settings == null) {
			settings = new UnityAdsSettings();
			if (settings.showDebugLogs) Debug.Log("No UnityAdsSettings in Resources: using the defaults.");
		}
#if UNITY_IOS
		string gameId = settings.iosGameId;
#else
		string gameId = settings.androidGameId;
#endif
		if (string.IsNullOrEmpty(gameId)) {
			if (settings.showErrorLogs) Debug.LogError("Unity Ads: no game ID is set for this platform.");
			return;
		}
		if (settings.showInfoLogs) Debug.Log("Unity Ads: initializing with game ID " + gameId + ", test mode " + settings.enableTestMode);
		Advertisement.Initialize(gameId, settings.enableTestMode);
	}

	/// <summary>
	/// Shows the ad of the zone when the service has one ready. An empty zone ID asks for the
	/// service's default zone.
	/// </summary>
	public static void ShowAd (string zoneId) {
		if (string.IsNullOrEmpty(zoneId)) zoneId = null;
		if (Advertisement.IsReady(zoneId)) {
			if (settings.showDebugLogs) Debug.Log("Unity Ads: showing an ad for zone " + (zoneId ?? "default"));
			Advertisement.Show(zoneId);
		}
		else if (settings == null || settings.showWarningLogs) {
			Debug.LogWarning("Unity Ads: no ad is ready for zone " + (zoneId ?? "default"));
		}
	}
}
