/*
 * Taps points on the 1080 by 1920 screen, or calls screen methods directly, then checks the
 * current screen, the log and the notification's texts.
 */
using System;
using UnityEngine;
using Xunit;

public class ScreenTests : GameRun
{
	[Theory]
	[InlineData("tap 297 222", typeof(UI_Screen_GameSocial))]
	[InlineData("tap 459 222", typeof(UI_Screen_Settings))]
	[InlineData("tap 621 222", typeof(UI_Screen_About))]
	public void MainMenuButtonOpensItsScreenAndBackReturns(string tap, Type opened)
	{
		start();
		Player.Run(tap);
		Assert.IsType(opened, screen);
		Player.Run("wait 1");
		Player.Run("tap 84 1836");
		Assert.IsType<UI_Screen_MainMenu>(screen);
	}

	[Theory]
	[InlineData("tap 783 222", "Menu / Linkout / tutorial video", "http://www.studio.example/tutorial")]
	[InlineData("tap 540 133", "Menu / Linkout / more games", "http://www.studio.example/games")]
	public void LinkButtonOpensItsAddressWithItsHit(string tap, string hit, string url)
	{
		start();
		Player.Run(tap);
		// A link button logs its hit and opens its address, but the main menu stays current.
		Assert.Contains("GoogleAnalyticsV4: event " + hit, log.ToString());
		Assert.Contains("Application.OpenURL: " + url, log.ToString());
		Assert.IsType<UI_Screen_MainMenu>(screen);
	}

	[Fact]
	public void TapOutsideEveryObjectIsNotTaken()
	{
		start();
		MGUIScreen menu = screen;
		// handleUp returns false for a point no object covers, and a real tap on empty space keeps
		// the same screen.
		Assert.False(menu.handleUp(0, new Vector3(0, 340, 0)));
		Player.Run("tap 540 1300");
		Assert.Same(menu, screen);
	}

	[Theory]
	[InlineData(false, typeof(UI_Screen_MainMenu))]
	[InlineData(true, typeof(UI_Screen_LevelSelect))]
	public void NotificationIgnoresAnEarlyTapThenLeaves(bool levelRunning, Type next)
	{
		start();
		if(levelRunning)
			GE_Main.instance.startLevel(LEVEL_TYPE.tutorial);
		MGMenuSystem.instance.openUIScreen<UI_Screen_Notification>(String.Empty);
		// An immediate tap is ignored. After half a second a tap closes the notification: it goes
		// to level select while a level runs, otherwise to the main menu, and no engine instance
		// remains.
		Player.Run("tap 540 960");
		Assert.IsType<UI_Screen_Notification>(screen);
		Player.Run("wait 0.5");
		Player.Run("tap 540 960");
		Assert.IsType(next, screen);
		Assert.True(GE_GameEngine.instance == null);
	}

	[Fact]
	public void NotificationShowsItsTextsAndASecondCallReplacesTheFirst()
	{
		start();
		MGMenuSystem.instance.openUIScreen<UI_Screen_Notification>(String.Empty);
		UI_Screen_Notification notification = UI_Screen_Notification.instance;
		notification.createLevelNotification("LEVEL 2", "Drift the bends");
		Assert.Equal(new[] { "LEVEL 2", "Drift the bends" }, texts());
		// The car notification replaces the level texts. After the wait its texts are the unlocked
		// caption and the default car's name, with one car shown.
		notification.createCarNotification(GE_Assets.instance.defaultCar.GetComponent<GE_PlayerCar>());
		Player.Run("wait 1");
		Assert.Equal(new[] { GE_CopyDeck.NewCarUnlocked, "Starter" }, texts());
		Assert.Single(find<GE_PlayerCar>(notification.transform));
	}
}
