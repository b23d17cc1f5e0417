using System.Linq;
using UnityEngine;
using Xunit;

// The IMGUI screens: main menu, sound settings, garage, level select and loading, through the player.
public class MenuTests
{
	static string Run(params string[] commands) => string.Concat(commands.Select(Player.Run));

	[Fact]
	public void MainMenuOpensItsScreensStorePageAndShareAndAsksForTheVideoAdAfterASecond()
	{
		Player.Start("mainMenuScene");
		Assert.DoesNotContain("video ad", Run("wait 0.9"));
		Assert.Contains("AdManager: video ad shown", Run("wait 0.2"));
		Assert.Contains("OpenURL https://", Run("click 200 690"));
		Assert.Contains("Share: ", Run("click 200 510"));
		Assert.Contains("Loaded scene settingsSoundMenu", Run("click 700 600"));
		Player.Start("mainMenuScene");
		Assert.Contains("Loaded scene carGarageScene", Run("click 200 430"));
	}

	[Fact]
	public void EscapeOnTheMainMenuAsksBeforeQuittingAndNoBringsTheMenuBack()
	{
		Player.Start("mainMenuScene");
		var question = Run("key Escape");
		Assert.Contains("box exitLayerStyle", question);
		Assert.DoesNotContain("playButtonSyle", question);
		Run("click 500 510");
		Assert.Contains("button playButtonSyle", Run("wait 0.1"));
		Run("key Escape");
		Assert.Contains("Application.Quit", Run("click 500 400"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void SoundSettingsMoveSaveAndApplyBothVolumesWithTheClickSound()
	{
		Player.Start("settingsSoundMenu");
		Assert.Contains("ButtonSound: Play", Run("click 725 330", "click 725 330"));
		Assert.Contains("texture progressBarTexture 580,320,30,27", Run("click 525 490"));
		var objects = Run("objects");
		Assert.Contains("MenuMusic active playing volume 0.3", objects);
		Assert.Contains("ButtonSound active playing volume 0.9", objects);
		Assert.Contains("Loaded scene mainMenuScene", Run("click 90 676"));
		var again = Run("click 700 600");
		Assert.Contains("texture progressBarTexture 580,320,30,27", again);
		Assert.Contains("texture progressBarTexture 580,470,90,27", again);
		Assert.Contains("Loaded scene mainMenuScene", Run("key Escape"));
	}

	[Fact]
	public void SettingsBarsStopAtZeroAndHundred()
	{
		Player.Start("settingsSoundMenu");
		Run("click 525 330", "click 525 330", "click 725 490");
		Assert.Contains("progressBarWidth_FX 100", Run("prefs"));
		Assert.Contains("progressBarWidth_Sound 0", Run("prefs"));
		var objects = Run("objects");
		Assert.Contains("MenuMusic active playing volume 0", objects);
		Assert.Contains("ButtonSound active playing volume 1", objects);
	}

	[Fact]
	public void GarageShowsTheNextAndPreviousCarSavesItAndRacesWithTheFirst()
	{
		Player.Start("carGarageScene");
		Run("collide GarageTarget1");
		Assert.True(GarageCar_Script.freezeCar);
		Run("click 957 374", "collide GarageTarget2");
		Assert.Contains("Car1 inactive", Run("objects"));
		Assert.Contains("Car2 active", Run("objects"));
		Assert.Contains("SelectedPlayerCar 2", Run("prefs"));
		Run("collide GarageTarget1", "click 67 374", "collide GarageTarget2");
		Assert.Contains("Car1 active", Run("objects"));
		Assert.Contains("Car2 inactive", Run("objects"));
		Assert.Contains("SelectedPlayerCar 1", Run("prefs"));
		var race = Run("click 825 658");
		Assert.Contains("Loaded scene levelScene", race);
		Assert.Contains("AdsManager: banner hidden", race);
		Assert.Contains("AdsManager: Admob interstitial shown", race);
	}

	[Fact]
	public void GarageStepsOnlyAfterACarHasReachedTargetOne()
	{
		Player.Start("carGarageScene");
		Run("click 957 374");
		Assert.Contains("Car2 inactive", Run("objects"));
		Run("collide GarageTarget1", "click 957 374", "click 67 374", "collide GarageTarget2");
		Assert.Contains("Car2 active", Run("objects"));
		Assert.Contains("SelectedPlayerCar 2", Run("prefs"));
		Assert.Contains("Loaded scene mainMenuScene", Run("key Escape"));
		Run("click 200 430");
		Assert.Contains("SelectedPlayerCar 2", Run("prefs"));
	}

	[Fact]
	public void LevelOneLoadsWithItsNumberAndLockedLevelsShowLocks()
	{
		var levels = Player.Start("levelScene");
		Assert.Equal(3, levels.Split('\n').Count(l => l.StartsWith("texture lockLevelTexture")));
		Assert.Contains("Loaded scene loadingScene", Run("click 320 240"));
		Assert.Contains("LevelNumer 1", Run("prefs"));
	}

	[Fact]
	public void LockedLevelShowsItsHintUntilClosedAndBackGoesToTheGarage()
	{
		Player.Start("levelScene");
		Run("click 740 240");
		var hint = Run("wait 0.1");
		Assert.Contains("label labelStyle 350,340,300,500 To Unlock:\\nCross Finish Line atleast 3rd in Level 1", hint);
		Assert.DoesNotContain("levelButtonsStyle", hint);
		Run("click 829 299");
		Assert.DoesNotContain("To Unlock", Run("wait 0.1"));
		Assert.Contains("Loaded scene carGarageScene", Run("click 50 650"));
	}

	[Fact]
	public void LoadingOpensTheRaceOfTheChosenLevel()
	{
		Player.Start("levelScene");
		PlayerPrefs.SetInt("Level4Unlocked", 1);
		var output = Run("click 740 460");
		Assert.Contains("Loaded scene loadingScene", output);
		Assert.Contains("Loaded scene gamePlayScene 4", output);
	}
}
