/*
 * Starts single scenes through Player and checks what their buttons, keys and ad flags print: ad
 * and banner log lines, scene loads, panel states from the objects command, and music Play and
 * Pause. Each pref flag set in the ad test scene must turn into its ad within half a second. The
 * uGUI menus must swap panels and icons in step with the music.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The ad flags and the uGUI screens, through the player.
public class UguiAndAdsTests
{
	static string Run(params string[] commands) => string.Concat(commands.Select(Player.Run));

	[Fact]
	public void EachAdFlagBecomesItsAdOnce()
	{
		Player.Start("NewBehaviourScript");
		// The ad flag fires on 0, while every other flag fires on 1.
		foreach (var (flag, value, ad) in new[] { ("banner", 1, "AdsManager: banner shown"), ("bannerHide", 1, "AdsManager: banner hidden"),
			("ad", 0, "AdsManager: Admob interstitial shown"), ("pause", 1, "AdsManager: Heyzap interstitial shown"),
			("fail", 1, "AdsManager: Admob interstitial shown"), ("complete", 1, "AdsManager: Admob interstitial shown"),
			("unity", 1, "AdManager: video ad shown") })
		{
			PlayerPrefs.SetInt(flag, value);
			var output = Run("wait 0.5");
			Assert.Contains(ad, output);
			// Any "(x" in the output fails the test, which by its name checks that each ad shows
			// once.
			Assert.DoesNotContain("(x", output);
		}
	}

	[Fact]
	public void UguiMainMenuPlaysMusicShowsAdsAndOpensItsScreens()
	{
		var start = Player.Start("MainMenu");
		Assert.Contains("MainMenu: Play", start);
		Assert.Contains("AdsManager: Admob interstitial shown", start);
		Assert.Contains("AdsManager: banner shown", start);
		Assert.Contains("StartApp: banners showing: TOP", start);
		Assert.Contains("OpenURL https://", Run("press MoreBtn"));
		Assert.Contains("OpenURL https://", Run("press TryBtn"));
		Assert.Contains("Loaded scene settingsSoundMenu", Run("press SettingBtn"));
		// Pressing SettingBtn left the menu, so the scene starts again before playBtn is pressed.
		Player.Start("MainMenu");
		var play = Run("press playBtn");
		// Pressing play hides both banners as well as loading the garage.
		Assert.Contains("AdsManager: banner hidden", play);
		Assert.Contains("StartApp: banners showing: none", play);
		Assert.Contains("Loaded scene carGarageScene", play);
	}

	[Fact]
	public void UguiMainMenuEscapeSwapsPanelsAndSoundButtonsPauseTheMusic()
	{
		Player.Start("MainMenu");
		// The first Escape opens the exit panel and hides the top banner; the second closes it and
		// brings the banner back.
		Assert.Contains("StartApp: banners showing: none", Run("key Escape"));
		Assert.Contains("ExitPanel active", Run("objects"));
		Assert.Contains("StartApp: banners showing: TOP", Run("key Escape"));
		Assert.Contains("ExitPanel inactive", Run("objects"));
		// A third Escape opens the panel again so that NoBtn can close it.
		Run("key Escape", "press NoBtn");
		Assert.Contains("MainMenuPanel active", Run("objects"));
		Assert.Contains("MainMenu: Pause", Run("press SoundOn"));
		Assert.Contains("soundOff active", Run("objects"));
		Assert.Contains("MainMenu: Play", Run("press SoundOff"));
		Assert.Contains("Application.Quit", Run("press YesBtn"));
	}

	[Fact]
	public void SettingPanelSoundButtonsSwapIconsAndPauseTheMusic()
	{
		Assert.Contains("SettingPanel: Play", Player.Start("SettingPanel"));
		// Each sound button hides its own icon and either pauses or plays the music.
		Assert.Contains("SettingPanel: Pause", Run("press SoundOn"));
		Assert.Contains("soundOn inactive", Run("objects"));
		Assert.Contains("SettingPanel: Play", Run("press SoundOff"));
		Assert.Contains("soundOff inactive", Run("objects"));
	}

	[Fact]
	public void ShareAsksTheActivityForATextSendIntent()
	{
		Player.Start("ShareApp");
		var share = Run("press shareText");
		// Only the intent's action, type and extra keys are checked, not the subject or text
		// values.
		Assert.Contains("currentActivity.startActivity android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain)", share);
		Assert.Contains("putExtra(android.content.Intent.EXTRA_SUBJECT, ", share);
		Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, ", share);
	}

	[Fact]
	public void BackKeyQuitsWhenNoExitAdTakesIt()
	{
		Assert.Contains("StartApp: ad loaded", Player.Start("StartAppBackPlugin"));
		Assert.Contains("Application.Quit", Run("key Escape"));
	}

	[Fact]
	public void AdTestScreenShowsTheBannerAndItsThreeInterstitials()
	{
		Assert.Contains("AdsManager: banner shown", Player.Start("NewBehaviourScript"));
		// Each click point on the test screen shows a different interstitial.
		Assert.Contains("AdsManager: Admob interstitial shown", Run("click 50 50"));
		Assert.Contains("AdsManager: Leadbolt interstitial shown", Run("click 50 170"));
		Assert.Contains("AdsManager: Heyzap interstitial shown", Run("click 50 290"));
	}
}
