using System.Collections;
using UnityEngine;
using Xunit;

public class Match3ControlsTests : Match3World
{
	static void Option(int row, object value) { ((UnityScript.Lang.Array)saveGame.PlayerOptions[row])[1] = value; }

	static object Option(int row) { return ((UnityScript.Lang.Array)saveGame.PlayerOptions[row])[1]; }

	[Fact]
	public void RelaxedPlayHasNoLimitAndTheClockStandsStill()
	{
		Level(0);
		Do("wait 5");
		Assert.Equal(0, m3_timeLine.timeGameMode);
		Assert.Equal(levels.LevelTime, m3_timeLine.timeLeft);
		Assert.Equal(0, m3_button_clock.clockAngle);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TimedPlayRunsOutAndTheTryAgainWindowReplaysTheLevel()
	{
		Option(20, 1);
		Level(0);
		Do("wait 5");
		Assert.True(m3_button_clock.clockAngle > 0);
		Assert.True(Engine.Find("m3_button_clock/pointer1").transform.eulerAngles.z != 0);
		m3_timeLine.timeLeft = 1;
		Do("wait 1.1");
		Assert.True(darkScreen.timeLevelOut);
		Do("wait 3");
		Assert.Equal(0, At("m3_window_tryAgain").y);
		Do("click m3_window_tryAgain/try", "wait 2.5");
		Assert.Equal("match3_scene", Application.loadedLevelName);
		Assert.False(darkScreen.timeLevelOut);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheTryAgainWindowsBackGoesToTheHouse()
	{
		Option(20, 1);
		Level(0);
		m3_timeLine.timeLeft = 0.5f;
		Do("wait 4", "click m3_window_tryAgain/back", "wait 2.5");
		Assert.Equal("house_loc_scene", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ThePauseButtonOpensThePauseWindowAndResumeClosesIt()
	{
		Level(0);
		Do("click m3_button_pause", "wait 1");
		Assert.Equal(0, At("m3_window_Exit").y);
		Assert.True(match3.darkScreenLock);
		int[] s = Swap(true);
		Do("click " + At(s[0], s[1]), "click " + At(s[2], s[3]), "wait 1");
		Assert.Equal(50, match3.MoveCount);
		Do("click m3_window_Exit/window_Exit/resume", "wait 1");
		Assert.True(At("m3_window_Exit").y > 500);
		Assert.False(match3.darkScreenLock);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData("restart", "match3_scene")]
	[InlineData("exit", "house_loc_scene")]
	public void ThePauseWindowRestartsOrLeavesTheLevel(string button, string scene)
	{
		Level(0);
		Do("click m3_button_pause", "wait 1", "click m3_window_Exit/window_Exit/" + button, "wait 2.5");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ModeSwitchesBetweenRelaxedAndTimed()
	{
		Level(0);
		Do("click m3_button_pause", "wait 1", "click m3_window_Exit/window_Exit/mode", "wait 0.5", "click m3_window_Exit/window_Modes/timed", "wait 1");
		Assert.Equal(1, m3_timeLine.timeGameMode);
		Assert.Equal(1, Option(20));
		Assert.False(match3.darkScreenLock);
		Do("wait 2");
		Assert.True(m3_timeLine.timeLeft < levels.LevelTime);
		Do("click m3_button_pause", "wait 1", "click m3_window_Exit/window_Exit/mode", "wait 0.5", "click m3_window_Exit/window_Modes/relaxed", "wait 1");
		Assert.Equal(0, m3_timeLine.timeGameMode);
		Assert.Equal(0, Option(20));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AfterTheTimeRunsOutTimedIsRefusedAndRelaxedGoesOn()
	{
		Option(20, 1);
		Level(0);
		m3_timeLine.timeLeft = 0.5f;
		Do("wait 1", "click m3_button_pause", "wait 1", "click m3_window_Exit/window_Exit/mode", "wait 0.5", "click m3_window_Exit/window_Modes/timed", "wait 0.5");
		Assert.Equal(-314, At("m3_window_Exit/timeOut_text").y);
		Assert.Equal(1, m3_timeLine.timeGameMode);
		Do("click m3_window_Exit/window_Modes/relaxed", "wait 1");
		Assert.Equal(0, m3_timeLine.timeGameMode);
		Assert.False(match3.darkScreenLock);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheClockAsksForAHint()
	{
		Level(0);
		Do("click m3_button_clock", "wait 0.1");
		Assert.NotNull(Engine.Find("p_hint(Clone)"));
		Assert.Equal(2, m3_button_clock.canCreateHint);
		Assert.Empty(Engine.errors);
	}
}
