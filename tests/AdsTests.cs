/*
 * Runs the ad, analytics and encryptor code inside a started game and reads the results from the
 * captured log, the music source and the saved prefs. Each test calls start first, which rewrites
 * the prefs and restarts the game. Ad loading and closing move forward only through Player.Run
 * waits.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdsTests : GameRun
{
	[Theory]
	[InlineData("", 1f)]
	[InlineData("musicOn=0", 0f)]
	public void InterstitialMutesTheMusicAndCompletesOnItsClose(string prefs, float volumeAfter)
	{
		start(prefs, false);
		int completed = 0;
		// Before any game time passes the call returns false, and no completion is counted. After
		// a 0.1 second wait the same call returns true.
		Assert.False(GE_Advertising.Instance.ShowInterstitial(() => completed++));
		Player.Run("wait 0.1");
		Assert.True(GE_Advertising.Instance.ShowInterstitial(() => completed++));
		AudioSource music = MGSoundManager.instance.GetComponent<AudioSource>();
		// While the ad shows, the music is at 0 and the callback has not run. The next wait runs
		// the callback once and sets the volume back: 1 with empty prefs, 0 with musicOn=0.
		Assert.Equal(0, music.volume);
		Assert.Equal(0, completed);
		Player.Run("wait 0.1");
		Assert.Equal(1, completed);
		Assert.Equal(volumeAfter, music.volume);
	}

	[Fact]
	public void RewardVideoOpensRewardsAndFinishes()
	{
		start();
		GE_Advertising.Instance.ShowRewardVideo();
		Assert.True(Player.Run("wait 0.1"));
		Assert.Contains("Reward Ad CLOSED", log.ToString());
		string raised = "";
		// These handlers are added after the first video, so only the second video raises them, in
		// this order.
		GE_Advertising.Instance.OnRewardAdOpened += () => raised += "opened ";
		GE_Advertising.Instance.OnRewardAdRewarded += () => raised += "rewarded ";
		GE_Advertising.Instance.OnRewardAdFinished += () => raised += "finished";
		GE_Advertising.Instance.ShowRewardVideo();
		Player.Run("wait 0.1");
		Assert.Equal("opened rewarded finished", raised);
	}

	[Fact]
	public void CheckIfOnlineRestartsOnlyWhileNotConnected()
	{
		start("", false);
		GE_Advertising.Instance.CheckIfOnline();
		// Game start logs one agent start and this early call adds a second. After the wait, a
		// further call adds none.
		Assert.Equal(2, Regex.Matches(log.ToString(), "Supersonic: start").Count);
		Player.Run("wait 0.1");
		GE_Advertising.Instance.CheckIfOnline();
		Assert.Equal(2, Regex.Matches(log.ToString(), "Supersonic: start").Count);
	}

	[Fact]
	public void PauseAndResumeReachTheSupersonicAgent()
	{
		start();
		Player.Run("pause");
		Player.Run("resume");
		Assert.Contains("Supersonic: onPause", log.ToString());
		Assert.Contains("Supersonic: onResume", log.ToString());
	}

	[Fact]
	public void OnlyASucceededPurchaseCountsAndLogsItsTransaction()
	{
		start();
		GE_Analytics.PurchaseEnd("succeeded", "Coin pack", "coins", 1.99f, "coins_1");
		// A succeeded purchase raises transactionID from 0 to 1. The cancelled one keeps it at 1
		// and logs only an event line.
		Assert.Equal(1, PlayerPrefs.GetInt("transactionID"));
		Assert.Contains("GoogleAnalyticsV4: transaction 1 / Thumbdrift", log.ToString());
		Assert.Contains("GoogleAnalyticsV4: item 1 / Coin pack / coins_1", log.ToString());
		GE_Analytics.PurchaseEnd("cancelled", "Coin pack", "coins", 1.99f, "coins_1");
		Assert.Equal(1, PlayerPrefs.GetInt("transactionID"));
		Assert.Contains("GoogleAnalyticsV4: event iAP / Purchase - coins_1 / cancelled", log.ToString());
		Assert.Single(Regex.Matches(log.ToString(), "transaction "));
	}

	[Fact]
	public void EncryptorGetsTheTextBackOnlyWithItsKey()
	{
		// The phrase is 27 characters, repeated 41 times to make 1107 characters. Each text must
		// come back unchanged under each key.
		string longText = String.Concat(Enumerable.Repeat("lap times and car unlocks; ", 41));
		foreach(string text in new[] { "coins=50", longText })
			foreach(string key in new[] { "", "a garage secret" })
				Assert.Equal(text, MGEncryptor.decrypt(MGEncryptor.encrypt(text, key), key));
		Assert.NotEqual(longText, MGEncryptor.decrypt(MGEncryptor.encrypt(longText, "a garage secret"), "ZZZZZZZZZZZZ"));
		Assert.Null(MGEncryptor.decrypt(new byte[8]));
	}
}
