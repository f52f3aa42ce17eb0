/*
 * Starts with empty prefs and checks the main menu, music, both ad kinds and analytics are ready,
 * and that Run gives false on escape.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameRun
{
	[Fact]
	public void StartOpensTheMainMenuWithItsServicesAndTheBackKeyQuits()
	{
		start();
		Assert.IsType<UI_Screen_MainMenu>(screen);
		Assert.True(MGSoundManager.instance.GetComponent<AudioSource>().isPlaying);
		Assert.True(GE_Advertising.Instance.canShowRewardVideo);
		Assert.True(GoogleMobileAd.IsInterstitialReady);
		Assert.Contains("GoogleAnalyticsV4: started", log.ToString());
		Assert.True(Player.Run("wait 1"));
		Assert.False(Player.Run("key escape"));
	}
}
