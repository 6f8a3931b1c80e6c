/*
 * Tests a mission from briefing to result: the typed briefing and its skip button, player
 * spawning, the countdown and failure, kill counting with its delayed pass, the pause, passed and
 * failed panels, and the unlock count kept in PlayerPrefs. Much game state lives in static fields,
 * such as the timer, kill count, typing flag and soldier flags. Those fields survive scene loads,
 * so several tests check that a restart or a return to the menu resets them.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	/// <summary>
	/// Shortcut for the dfControl on the named object, used for visibility checks on panels and
	/// labels.
	/// </summary>
	static dfControl Control(string name)
	{
		return Game.Get<dfControl>(name);
	}

	[Fact]
	public void BriefingTypesACharacterEverySpeedSecondsThenDropsItsSound()
	{
		Game.Mission(2);
		Game.Play("wait 1");
		// One second in, fifteen characters are typed: the eleven of "Mission : 2", two newlines
		// and "Th".
		Assert.Equal("Mission : 2\n\nTh", Game.Get<dfLabel>("BriefLabel").Text);
		Assert.False(Control("HUD").IsVisible);
		Assert.NotNull(Game.Get<AudioSource>("BriefLabel"));
		Game.Play("wait 11");
		Assert.EndsWith("in one & a half minute.", Game.Get<dfLabel>("BriefLabel").Text);
		Assert.True(brieftyping.typingFinished);
		// Finishing the briefing naturally removes the typing sound component, while skipping only
		// disables it, as the next test checks.
		Assert.Null(Game.Get<AudioSource>("BriefLabel"));
		Assert.Null(GameObject.Find("SkipButton"));
	}

	[Fact]
	public void SkipEndsTheBriefingAtOnceAndRemovesItself()
	{
		Game.Mission(2);
		Game.Play("wait 1", "click SkipButton");
		// Skipping swaps the looking camera for the FPS camera.
		Assert.NotNull(GameObject.Find("FPSCamera"));
		Assert.Null(GameObject.Find("LookingCamera"));
		Assert.False(Control("BriefLabel").IsVisible);
		Assert.True(Control("HUD").IsVisible);
		Assert.False(Game.Get<AudioSource>("BriefLabel").enabled);
		Assert.True(brieftyping.typingFinished);
		Assert.Null(GameObject.Find("SkipButton"));
	}

	[Fact]
	public void PlayerTakesTheSpawnMarkerAndTheMissionsObjectsCome()
	{
		Game.Mission(1);
		Game.Play("wait 0.1");
		Assert.NotNull(GameObject.Find("Mission1"));
		Game.Mission(4);
		Game.Play("wait 1");
		// One second into mission 4 the player stands on the spawn marker at (0,10,0). The
		// mission's objects, together with the HUD, appear only by the tenth second.
		Assert.Equal(new Vector3(0, 10, 0), GameObject.Find("Player").transform.position);
		Assert.Null(GameObject.Find("Mission4"));
		Game.Play("wait 9");
		Assert.NotNull(GameObject.Find("Mission4"));
		Assert.True(Control("HUD").IsVisible);
		Assert.False(Control("BriefLabel").IsVisible);
	}

	[Fact]
	public void ClockCountsDownAndAtZeroTheMissionFails()
	{
		Game.Mission(2);
		Game.Play("wait 30");
		// 30 seconds into a 90 second clock leave 60, shown as minutes and seconds without
		// padding: 1 : 0. Time used reads 90 minus 60, and mission 2 needs 3 kills.
		Assert.Equal("1 : 0", Game.Get<dfRichTextLabel>("TimeLabel").Text);
		Assert.Equal("3", Game.Get<dfLabel>("KillTargetLabel").Text);
		Assert.Equal("30s", Game.Get<dfLabel>("FinalTimeLabel").Text);
		Assert.True(Game.Get<GunHanddle>("Player").zoomed);
		// The clock runs out at 91 seconds in all, which freezes time, drops the zoom and swaps
		// the HUD for the Failed panel.
		Game.Play("wait 61");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Game.Get<GunHanddle>("Player").zoomed);
		Assert.False(Control("HUD").IsVisible);
		Assert.True(Control("Failed").IsVisible);
	}

	[Fact]
	public void CountingHitsRaiseTheLabelsAndTheTargetPassesTwoSecondsLater()
	{
		Game.Mission(1);
		// Only one of the first two shots counts, so after three seconds the kill label reads 1
		// and the target of two is not met.
		Game.Play("wait 0.1", "shoot Max", "wait 0.1", "shoot Soldier1", "wait 3");
		Assert.Equal("1", Game.Get<dfLabel>("KillLabel").Text);
		Assert.False(Control("Passed").IsVisible);
		// The second counted kill reaches the target, and Passed appears only between 1.9 and 2.1
		// seconds later.
		Game.Play("shoot Soldier2", "wait 1.9");
		Assert.Equal("2", Game.Get<dfLabel>("FinalKillLabel").Text);
		Assert.False(Control("Passed").IsVisible);
		Game.Play("wait 0.2");
		Assert.True(Control("Passed").IsVisible);
		// Passing mission 1 stores 2 unlocked missions and freezes time.
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedMissions"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void LastMissionPassesAtEightKills()
	{
		Game.Mission(4);
		Game.Play("click SkipButton", "wait 0.1");
		// Seven Squad kills are not enough even after 2.1 seconds. The eighth passes mission 4 and
		// stores 5, one above its number.
		for (int i = 1; i <= 7; i++)
			Game.Play("shoot Squad" + i);
		Game.Play("wait 2.1");
		Assert.False(Control("Passed").IsVisible);
		Game.Play("shoot Squad8", "wait 2.1");
		Assert.True(Control("Passed").IsVisible);
		Assert.Equal(5, PlayerPrefs.GetInt("UnlockedMissions"));
	}

	[Fact]
	public void PausePanelResumesRestartsAndReturnsToTheMenu()
	{
		Game.Mission(2);
		Game.Play("click SkipButton", "wait 5", "click PauseButton");
		Assert.True(Control("Pause").IsVisible);
		// Pausing freezes time and resuming restores it to 1.
		Assert.Equal(0f, Time.timeScale);
		Game.Play("click ResumeButton");
		Assert.False(Control("Pause").IsVisible);
		Assert.True(Control("HUD").IsVisible);
		Assert.Equal(1f, Time.timeScale);
		Game.Play("click PauseButton", "click RestartButton");
		// Restart reloads scene 1 with the full clock, normal time and the briefing marked as
		// untyped again.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(90f, TimeEvents.timer);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(brieftyping.typingFinished);
		Game.Play("click SkipButton", "wait 0.1", "shoot Driver", "click PauseButton", "click MenuButton");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(brieftyping.typingFinished);
		Game.Play("click PlayButton", "click Button1");
		// Coming back through the menu clears the kill count and the gun's shot flag left by
		// shooting the driver.
		Assert.Equal(0, gamemanager.enemykilled);
		Assert.False(Gun.hasShot);
	}

	[Fact]
	public void RestartResetsTheRooftopFlagsAndTheSquadsReachedFlags()
	{
		Game.Mission(3);
		Game.Play("click SkipButton", "wait 0.1", "shoot Roof1", "wait 0.1");
		Assert.True(Soldier2Moves.soldierDead1);
		Game.Play("wait 3", "shoot Roof2", "click PauseButton", "click RestartButton");
		// Restarting mission 3 clears both rooftop flags, sets its clock to 120 and sets the kill
		// count to 0.
		Assert.False(Soldier2Moves.soldierDead1);
		Assert.False(Soldier3Moves.soldierDead2);
		Assert.Equal(120f, TimeEvents.timer);
		Assert.Equal(0, gamemanager.enemykilled);
		Game.Mission(4);
		Game.Play("click SkipButton", "wait 9");
		// Within nine seconds of mission 4 a squad reaches its mark. After a restart the flag is
		// clear, the clock is 150, and the flag is still clear one second in.
		Assert.True(Soldier2Lvl4.reached2);
		Game.Play("click PauseButton", "click RestartButton");
		Assert.False(Soldier2Lvl4.reached2);
		Assert.Equal(150f, TimeEvents.timer);
		Game.Play("click SkipButton", "wait 1");
		Assert.False(Soldier2Lvl4.reached2);
	}

	[Fact]
	public void PassedPanelRestartsGoesToTheMenuOrOnToTheNextMission()
	{
		Game.Mission(1);
		Game.PassMission1();
		// The Passed panel's buttons are tried in turn. Restart resets the kill count and time
		// scale, Menu shows the main menu, and Next shows mission selection.
		Game.Play("click RestartButton");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, gamemanager.enemykilled);
		Assert.Equal(1f, Time.timeScale);
		Game.PassMission1();
		Game.Play("click MenuButton");
		Assert.True(Control("MainMenu").Shown);
		Game.Play("click PlayButton", "click Button1");
		Game.PassMission1();
		Game.Play("click NextButton");
		Assert.True(Control("SelectMission").Shown);
		Assert.False(Control("MainMenu").Shown);
	}

	[Fact]
	public void FailedPanelRestartsOrGoesToTheMenu()
	{
		Game.Mission(2);
		// Waiting 91 seconds runs out mission 2's 90 second clock, so the Failed panel's buttons
		// can be tried.
		Game.Play("wait 91", "click RestartButton");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(90f, TimeEvents.timer);
		Assert.Equal(1f, Time.timeScale);
		Game.Play("wait 91", "click MenuButton");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PassedMissionStaysUnlockedAfterARestartOfTheProgram()
	{
		Game.Start("MainMenu");
		Game.Play("click PlayButton", "click Button1");
		Game.PassMission1();
		Game.Play("click NextButton");
		// Relaunching reads the stored unlock count. Button2 becomes usable and loses its
		// background sprite, while Button3 stays locked.
		Game.Relaunch("MainMenu");
		Assert.True(Game.Get<dfButton>("Button2").IsInteractive);
		Assert.Null(Game.Get<dfButton>("Button2").BackgroundSprite);
		Assert.False(Game.Get<dfButton>("Button3").IsInteractive);
	}

	[Fact]
	public void UnlockIsNeverLoweredAndTheMenuStopsAtFourButtons()
	{
		Game.Mission(1);
		PlayerPrefs.SetInt("UnlockedMissions", 3);
		// With 3 already stored, passing mission 1 would give 2, so the stored value stays 3.
		Game.PassMission1();
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedMissions"));
		// A stored 5 goes beyond the four mission buttons. The menu must still open with Button4
		// usable and no exception.
		PlayerPrefs.SetInt("UnlockedMissions", 5);
		Game.Play("click MenuButton");
		Assert.True(Game.Get<dfButton>("Button4").IsInteractive);
		Assert.DoesNotContain(Host.log, line => line.Contains("Exception"));
	}

	[Fact]
	public void TimeUsedOfMissionOneCountsFromNinety()
	{
		Game.Mission(1);
		Game.Play("wait 20");
		// Mission 1 also counts down from 90, so 20 seconds in, the time used reads 20s.
		Assert.Equal("20s", Game.Get<dfLabel>("FinalTimeLabel").Text);
	}
}
