/*
 * Checks that the menu's ad button shows its zone with the default Android game ID in test mode,
 * and that showing before initialization shows nothing but warns.
 */
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : Play
{
	[Fact]
	public void TheShowAdButtonShowsAnAdForItsZoneWithTheSettings()
	{
		Load(0);
		Click(400, 200);
		Assert.Equal("zone zoneId, game ID " + UnityAdsSettings.defaultAndroidGameId + ", test mode True", Advertisement.lastShown);
	}

	[Fact]
	public void ShowAdBeforeInitializeShowsNoneAndWarns()
	{
		UnityAdsHelper.ShowAd("zoneId");
		Assert.Null(Advertisement.lastShown);
		Assert.Contains("Warning: Unity Ads: no ad is ready for zone zoneId", log.ToString());
	}
}
