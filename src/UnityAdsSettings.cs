/*
 * Holds the Unity Ads game IDs for iOS and Android together with flags for test mode and each log
 * level, stored as a ScriptableObject asset.
 */
using UnityEngine;

public class UnityAdsSettings : ScriptableObject {
    public const string defaultIosGameId = "YOUR_IOS_GAME_ID";
    public const string defaultAndroidGameId = "YOUR_ANDROID_GAME_ID";

    public string iosGameId;
    public string androidGameId;
	
	public bool showInfoLogs;
	public bool showDebugLogs;
	
	public bool enableTestMode = true;
    public bool showWarningLogs = true;
    public bool showErrorLogs = true;

    /// <summary>
    /// A new instance starts with the default ID constants, so they remain until real IDs are
    /// entered.
    /// </summary>
    public UnityAdsSettings() {
        iosGameId = defaultIosGameId;
        androidGameId = defaultAndroidGameId;
    }
}
