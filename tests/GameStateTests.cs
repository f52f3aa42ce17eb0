/*
 * Starts the game from given saved prefs, taps or waits, then checks the current screen, its param
 * and texts, the loaded level, the menu car and the music. Prefs pairs are joined with semicolons,
 * which start splits into lines.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameStateTests : GameRun
{
	/// <summary>
	/// Point of the play button on the 1080 by 1920 screen.
	/// </summary>
	const string play = "tap 540 690";

	/// <summary>
	/// With no first car unlocked, play opens car loading with firstTime. With an unknown selected
	/// car it opens the same screen with an empty param. With a known car and the tutorial played,
	/// it opens level select.
	/// </summary>
	[Theory]
	[InlineData("", typeof(UI_Screen_LoadingCarSelect), "firstTime")]
	[InlineData("didUnlockFirstCar=1;selectedCar=car_unknown", typeof(UI_Screen_LoadingCarSelect), "")]
	[InlineData("didUnlockFirstCar=1;selectedCar=car_coupe;hasPlayedTutorial=1", typeof(UI_Screen_LevelSelect), "")]
	public void PlayOpensTheScreenForThePlayersProgress(string prefs, Type opened, string param)
	{
		start(prefs);
		Player.Run(play);
		Assert.IsType(opened, screen);
		Assert.Equal(param, screen.param);
	}

	[Fact]
	public void PlayStartsTheTutorialWithTheSelectedCarLoaded()
	{
		// Here the tutorial has not been played, so play loads the tutorial level, leaves no
		// screen open and logs its start.
		start("didUnlockFirstCar=1;selectedCar=car_coupe;carOwned_car_pewdiepie=1;carOwned_car_coupe=1");
		Player.Run(play);
		Assert.Equal(LEVEL_TYPE.tutorial, GE_GameEngine.instance.level);
		Assert.True(screen == null);
		Assert.Contains("GoogleAnalyticsV4: event Level / Start / tutorial", log.ToString());
	}

	[Fact]
	public void OwningACarButNotThePewDiePieOneOpensItsOffer()
	{
		start("carOwned_car_coupe=1");
		Assert.IsType<UI_Screen_CarSelect>(screen);
		Assert.Equal("car_pewdiepie", screen.param);
		start("carOwned_car_coupe=1;carOwned_car_pewdiepie=1");
		Assert.IsType<UI_Screen_MainMenu>(screen);
	}

	[Fact]
	public void BulletinShowsOnceThenIsCleared()
	{
		start("bulletinTitle=Race night;bulletinBody=Double coins today");
		Assert.Contains("Race night", texts());
		Assert.Contains("Double coins today", texts());
		// A missing key would return unset, so getting an empty string shows the title was
		// blanked.
		Assert.Equal("", PlayerPrefs.GetString("bulletinTitle", "unset"));
		start();
		Assert.DoesNotContain("Race night", texts());
	}

	[Fact]
	public void CarSlidesFromItsStartTowardsItsEnd()
	{
		start("", false);
		Player.Run("wait 0.1");
		GE_PlayerCar car = find<GE_PlayerCar>(screen.transform).Single();
		float x = car.transform.localPosition.x;
		// At 0.1 seconds x lies between -135 and 28. A tenth of a second later it is at least 1
		// further, and after two more seconds it rests at 28, 805.
		Assert.InRange(x, -135, 28);
		Player.Run("wait 0.1");
		Assert.InRange(car.transform.localPosition.x, x + 1, 28);
		Player.Run("wait 2");
		Assert.Equal(28, car.transform.localPosition.x, 0.5);
		Assert.Equal(805, car.transform.localPosition.y, 0.5);
	}

	[Theory]
	[InlineData("selectedCar=car_coupe", "Coupe")]
	[InlineData("selectedCar=car_unknown", "Starter")]
	public void MenuShowsTheSelectedCarOrTheDefault(string prefs, string shown)
	{
		start(prefs);
		Assert.Equal(shown, find<GE_PlayerCar>(screen.transform).Single().carDisplayName);
	}

	[Theory]
	[InlineData("", 0.6f)]
	[InlineData("musicOn=0", 0f)]
	public void MenuMusicFollowsMusicOn(string prefs, float volume)
	{
		start(prefs);
		AudioSource music = MGSoundManager.instance.GetComponent<AudioSource>();
		Assert.Equal("td_menuloop", music.clip.name);
		Assert.Equal(volume, music.volume);
	}
}
