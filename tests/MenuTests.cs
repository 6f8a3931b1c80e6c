/*
 * Drives the main menu through scripted clicks and a slider on the host. Checks cover which panels
 * are shown, the click sound, the URLs written to the host log and the quit flag. They also cover
 * the level, clock and kill target set by a mission button, and the volume given to audio sources.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuButtonsOpenTheirPanelsAndPlayTheClickSound()
	{
		Game.Start("MainMenu");
		Game.Play("click OptionsButton");
		Assert.True(Game.Shown("Options"));
		Assert.False(Game.Shown("MainMenu"));
		Assert.True(Game.Get<AudioSource>("Main Camera").isPlaying);
		// After Back, More Games opens the developer's store page, which the host records in its
		// log.
		Game.Play("click BackButton", "click MoreGamesButton");
		Assert.True(Game.Shown("MainMenu"));
		Assert.False(Game.Shown("Options"));
		Assert.Contains("Opened URL https://play.google.com/store/apps/developer?id=Sample+Studio", Host.log);
		Game.Play("click ExitButton");
		Assert.True(Game.Shown("Quit"));
		// Settings is a second way into Options, and Quit is a second way into the Quit panel
		// besides Exit.
		Game.Play("click NoButton", "click SettingsButton");
		Assert.True(Game.Shown("Options"));
		Game.Play("click BackButton", "click QuitButton");
		Assert.True(Game.Shown("Quit"));
		Game.Play("click NoButton", "click PlayButton");
		Assert.True(Game.Shown("SelectMission"));
		Assert.False(Game.Shown("MainMenu"));
	}

	[Fact]
	public void QuitPanelRatesQuitsOrReturnsAfterAnAd()
	{
		Game.Start("MainMenu");
		Game.Play("click ExitButton", "click RateUsButton");
		Assert.Contains(Host.log, line => line.StartsWith("Opened URL https://play.google.com/store/apps/details?id="));
		// Declining to quit shows an interstitial ad before the main menu returns.
		Game.Play("click NoButton");
		Assert.Contains("AdMob: interstitial shown", Host.log);
		Assert.True(Game.Shown("MainMenu"));
		Assert.False(Game.Shown("Quit"));
		Game.Play("click ExitButton", "click YesButton");
		Assert.True(Host.quit);
	}

	[Fact]
	public void MissionButtonLoadsScene1WithItsClockAndTargetAndALockedOneRefuses()
	{
		Game.Start("MainMenu");
		// On a fresh start Button3 is locked, so clicking it loads nothing and leaves the chosen
		// level at 0.
		Game.Play("click PlayButton", "click Button3");
		Assert.Equal(0, LevelButtonEvents.levelButton);
		Assert.Equal(0, Application.loadedLevel);
		Game.Play("click Button1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, LevelButtonEvents.levelButton);
		// Mission one sets a 90 second clock and a target of two kills.
		Assert.Equal(90f, TimeEvents.timer);
		Assert.Equal(2f, TimeEvents.toKill);
		Assert.Contains("AdMob: interstitial shown", Host.log);
		// Ten seconds of play in scene 1 must log no exception.
		Game.Play("wait 10");
		Assert.DoesNotContain(Host.log, line => line.Contains("Exception"));
	}

	[Fact]
	public void VolumeSliderSetsEveryAudioSource()
	{
		Game.Start("MainMenu");
		Game.Play("click OptionsButton", "slide VolumeSlider 0.25");
		// Every source found, the camera's click source included, must read exactly 0.25.
		Assert.All(Object.FindObjectsOfType<AudioSource>(), a => Assert.Equal(0.25f, a.volume));
	}
}
