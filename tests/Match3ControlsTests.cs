/*
 * Checks the controls around the match-3 board: relaxed and timed clocks, the try-again and pause
 * windows with restart, exit and mode choices, the clock's hint, and the break, colour-swap,
 * lightning and freeze power-ups. Each test writes the PlayerOptions rows it needs with Option
 * before Level loads the scene, so the level starts with them. It then plays through Do commands
 * and reads the scripts' static fields, and through Match3World helpers the grid and sprite
 * objects. Row 20 picks timed play, rows 24 and 27 the power-ups and row 29 the freeze.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class Match3ControlsTests : Match3World
{
	/// <summary>
	/// The two overloads write and read slot 1 of a PlayerOptions row, where each row keeps its
	/// value.
	/// </summary>
	static void Option(int row, object value) { ((UnityScript.Lang.Array)saveGame.PlayerOptions[row])[1] = value; }

	static object Option(int row) { return ((UnityScript.Lang.Array)saveGame.PlayerOptions[row])[1]; }

	[Fact]
	public void RelaxedPlayHasNoLimitAndTheClockStandsStill()
	{
		// Without row 20 set, 5 s of play leave timeGameMode 0, timeLeft at levels.LevelTime and
		// the clock hand at angle 0.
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
		// Cutting timeLeft to 1 s brings the run-out inside the next 1.1 s wait instead of the
		// full level time.
		m3_timeLine.timeLeft = 1;
		Do("wait 1.1");
		Assert.True(darkScreen.timeLevelOut);
		Assert.Contains("sound music_sounds_match3/timer: tick", Engine.lines);
		// Three seconds after the run-out the try-again window stands at y 0; try reloads
		// match3_scene and clears timeLevelOut.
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
		// With 0.5 s left, the 4 s wait covers both the run-out and the window's arrival before
		// back is clicked.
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
		// While the pause window is up a valid swap is ignored, so MoveCount stays at its starting
		// 50.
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
		// After exit, no level runs until the house's start button is clicked.
		if (button == "exit") Do("click h_menu_shop/button_start", "wait 3");
		// The level played next takes a move and pauses again.
		int[] s = Swap(true);
		Do("click " + At(s[0], s[1]), "click " + At(s[2], s[3]), "wait 1");
		Assert.Equal(49, match3.MoveCount);
		Do("click m3_button_pause", "wait 1");
		Assert.Equal(0, At("m3_window_Exit").y);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ModeSwitchesBetweenRelaxedAndTimed()
	{
		Level(0);
		// Pause, mode, then timed: timeGameMode and row 20 both become 1, the board unlocks, and 2
		// s later time has started to run.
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
		// Once time has run out, choosing timed shows timeOut_text at y -314 and leaves the mode
		// at 1; relaxed is still taken and unlocks the board.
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
		// Clicking the clock spawns a p_hint clone and sets canCreateHint to 2.
		Do("click m3_button_clock", "wait 0.1");
		Assert.NotNull(Engine.Find("p_hint(Clone)"));
		Assert.Equal(2, m3_button_clock.canCreateHint);
		Assert.Empty(Engine.errors);
	}

	// Every power-up unlocked and taught.
	void PowerUps()
	{
		Option(24, 3);
		Option(27, 3);
		Level(0);
	}

	/// <summary>
	/// Reads the sprite object of a cell from match3's spriteArray, an Array of columns; a
	/// destroyed UnityEngine.Object converts to false, which is how these tests see a cell cleared.
	/// </summary>
	static UnityEngine.Object Sprite(int col, int row) { return (UnityEngine.Object)((IList)((UnityScript.Lang.Array)Field("spriteArray"))[col])[row]; }

	[Fact]
	public void AFullBreakGaugeArmsTheBreakThatRemovesTheCellClicked()
	{
		PowerUps();
		// Filling the break gauge to bonusBNeed moves the break button's lock to y 6 within 0.1 s.
		match3.bonusBreakCount = m3_menu.bonusBNeed;
		Do("wait 0.1");
		Assert.Equal(6, At("m3_menu/button_break_lock").y);
		// The gem is captured before arming, so its destruction after the click on (5, 4) can be
		// checked; bonusBreak and the gauge then both return to 0.
		UnityEngine.Object gem = Sprite(5, 4);
		Do("click m3_button_break");
		Assert.Equal(1, m3_button_break.bonusBreak);
		Do("click " + At(5, 4), "wait 0.1");
		Assert.False(gem);
		Assert.Equal(0, m3_button_break.bonusBreak);
		Assert.Equal(0, match3.bonusBreakCount);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void APressOnTheMenuCancelsTheBreakAndSpendsIt()
	{
		PowerUps();
		match3.bonusBreakCount = m3_menu.bonusBNeed;
		UnityEngine.Object gem = Sprite(5, 4);
		// The second click on the break button cancels it, so the click on (5, 4) leaves the gem,
		// yet the gauge is still emptied.
		Do("click m3_button_break", "click m3_button_break", "click " + At(5, 4), "wait 0.1");
		Assert.True(gem);
		Assert.Equal(0, m3_button_break.bonusBreak);
		Assert.Equal(0, match3.bonusBreakCount);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Counts cells whose grid name equals kind over the whole field; unUsed and other names never
	/// match a gem kind.
	/// </summary>
	static int Count(string kind)
	{
		int n = 0;
		for (int c = 0; c < match3.fieldCols; c++) {
			for (int r = 0; r < match3.fieldRows; r++) if (Gem(c, r) == kind) n++;
		}
		return n;
	}

	[Fact]
	public void TheColourSwapPicksAColourPreviewsItOnAnotherAndConfirms()
	{
		PowerUps();
		NoRuns();
		match3.bonusSwapCount = m3_menu.bonusSNeed;
		// NoRuns puts kinds[(c + 2r) % 4] in each cell: (5, 4) gets (5 + 8) % 4 = 1, Gem08, and
		// (6, 4) gets 2, Gem18.
		int g08 = Count("Gem08"), g18 = Count("Gem18");
		// Picking (5, 4) sets bonusSwap to 2; hovering (6, 4) previews every Gem18 as Gem08, so
		// the Gem08 count becomes both counts added.
		Do("click m3_button_freeze", "click " + At(5, 4));
		Assert.Equal(2, m3_button_freeze.bonusSwap);
		Do("move " + At(6, 4));
		Assert.Equal(0, Count("Gem18"));
		Assert.Equal(g08 + g18, Count("Gem08"));
		// Clicking the previewed cell confirms: bonusSwap and the gauge return to 0 and bonus59
		// plays.
		Do("click " + At(6, 4));
		Assert.Equal(0, m3_button_freeze.bonusSwap);
		Assert.Equal(0, match3.bonusSwapCount);
		Assert.Contains("sound music_sounds_match3/bonus: bonus59", Engine.lines);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void APressOnTheMenuCancelsTheColourSwapAndPutsThePreviewBack()
	{
		PowerUps();
		NoRuns();
		match3.bonusSwapCount = m3_menu.bonusSNeed;
		// Cancelling after the preview leaves bonusSwap at 10, puts Gem18 back at (6, 4) and keeps
		// the gauge full.
		Do("click m3_button_freeze", "click " + At(5, 4), "move " + At(6, 4), "click m3_button_freeze", "wait 0.1");
		Assert.Equal(10, m3_button_freeze.bonusSwap);
		Assert.Equal("Gem18", Gem(6, 4));
		Assert.Equal(m3_menu.bonusSNeed, match3.bonusSwapCount);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AFullLightningGaugeArmsTheButtonThatStrikesTenCells()
	{
		PowerUps();
		match3.bonusLightningCount = m3_menu.bonusLNeed;
		Do("wait 0.1");
		// A full gauge arms the button, bonusLightning 2, within 0.1 s.
		Assert.Equal(2, m3_button_lightning.bonusLightning);
		UnityEngine.Object[] gems = new UnityEngine.Object[match3.fieldCols * match3.fieldRows];
		// Index i maps to column i / fieldRows and row i % fieldRows, so every cell is captured
		// once before the strike.
		for (int i = 0; i < gems.Length; i++) gems[i] = Sprite(i / match3.fieldRows, i % match3.fieldRows);
		Do("click m3_button_lightning", "wait 0.1");
		int struck = 0;
		// A cell counts as struck when its captured object was non-null and is now destroyed;
		// exactly ten must be.
		foreach (UnityEngine.Object g in gems) if (g != null && !g) struck++;
		Assert.Equal(10, struck);
		Assert.Equal(0, m3_button_lightning.bonusLightning);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AFirstFullGaugeShowsItsTutorialThenHowToPlayGivesTheBoardBack()
	{
		// Row 24 at 1 with row 27 untouched: 2 s in, the first full gauge shows its tutorial at y
		// 5 behind the dark screen and sets row 27 to 1; OK opens how-to-play, whose OK frees the
		// board.
		Option(24, 1);
		Level(0);
		Do("wait 2");
		Assert.Equal(5, At("h_studying").y);
		Assert.True(match3.darkScreenLock);
		Assert.Equal(1, Option(27));
		Do("click h_studying/OK", "wait 1.5");
		Assert.Equal(0, At("m3_window_howPlay").y);
		Do("click m3_window_howPlay/OK", "wait 0.1");
		Assert.False(match3.darkScreenLock);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TheFreezeIsAskedPlacedOnAGemAndEarnedByClearingItWhichStopsTheClock()
	{
		// Timed play from row 20 and row 29 at 1 come before PowerUps loads the level.
		Option(20, 1);
		Option(29, 1);
		PowerUps();
		match3.bonusFreezeCount = m3_menu.bonusFNeed;
		Do("wait 0.1");
		Assert.Equal(2, m3_button_freeze.bonusFreeze);
		// Within 98 s the freeze moves from 2 to 10 and sits on the gem at freezeGemPos, whose
		// plane then carries two children.
		Do("wait 98");
		Assert.Equal(10, m3_button_freeze.bonusFreeze);
		int c = (int)match3.freezeGemPos.x, r = (int)match3.freezeGemPos.y;
		Assert.Equal(2, ((GameObject)Sprite(c, r)).transform.Find("plane").childCount);
		match3.bonusBreakCount = m3_menu.bonusBNeed;
		// Breaking that gem with a full break gauge sets bonusFreeze to 1, and from then timeLeft
		// stays still for 5 s.
		Do("click m3_button_break", "click " + At(c, r), "wait 0.1");
		Assert.Equal(1, m3_button_freeze.bonusFreeze);
		float left = m3_timeLine.timeLeft;
		Do("wait 5");
		Assert.Equal(left, m3_timeLine.timeLeft);
		Assert.Empty(Engine.errors);
	}
}
