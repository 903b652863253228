/*
 * Match3World lets the match-3 tests work on the live board: it loads a level from the save, reads
 * and writes match3's grid and spriteArray by reflection, turns cells into screen points, finds
 * swaps with or without a run and lays out boards with known runs. Grid edits made after Level's
 * wait are what the next click or drag plays on. Match3Tests then covers level loading, swaps and
 * drags, bombs and their chains, level end, cell birth, reshuffles, hints, refills, chain mode and
 * the lightning and freeze routines called directly. Checks read grid names, destroyed sprites,
 * counters, clones, sounds and logged errors.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using UnityScript.Lang;
using Xunit;

// A loaded level and its board, read as the player sees it.
public abstract class Match3World : World
{
	// A level from the save, loaded as h_button_start loads it.
	protected void Level(int n)
	{
		((UnityScript.Lang.Array)saveGame.PlayerOptions[8])[1] = n;
		// Row 8 is written first; the 3 s wait is long enough for match3_scene to be loaded before
		// the test goes on.
		Do("scene nextLevel_scene", "wait 3");
	}

	/// <summary>
	/// Field, Gem and SetGem all go through this, so they work only while a match3 object is in the
	/// scene.
	/// </summary>
	protected static match3 Board() { return (match3)Engine.Find("match3").GetComponent(typeof(match3)); }

	/// <summary>
	/// Reads an instance field of any visibility by name; a wrong name gives GetField null and then
	/// throws at GetValue.
	/// </summary>
	protected static object Field(string name) { return typeof(match3).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Board()); }

	/// <summary>
	/// grid is an Array of columns, each a list of row entries; an entry that is not a string reads
	/// as null. Names used here are Gem kinds, GemBomb0k, unUsed for cells outside the level and
	/// "null" for an empty cell.
	/// </summary>
	protected static string Gem(int col, int row) { return ((IList)((UnityScript.Lang.Array)Field("grid"))[col])[row] as string; }

	protected static void SetGem(int col, int row, string name) { ((IList)((UnityScript.Lang.Array)Field("grid"))[col])[row] = name; }

	// The screen point of a board cell, as a player points at it.
	protected static string At(int col, int row) { return (col * match3.spacing + match3.offsetX + 640) + " " + (row * match3.spacing + match3.offsetY + 360); }

	// How many copies of the prefab NAME stand in the scene.
	protected static int Clones(string name) { return Engine.Roots().FindAll(g => g.name == name + "(Clone)").Count; }

	/// <summary>
	/// A plain gem is a Gem name that is not a bomb; null, unUsed and "null" fail.
	/// </summary>
	static bool Plain(string g) { return g != null && g.StartsWith("Gem") && !g.StartsWith("GemBomb"); }

	/// <summary>
	/// Counts the run through (c, r) along (dc, dr): 1 for the cell, plus matches walked forward
	/// and backward until g differs. For A A [A] B along a row, forward adds 0 and backward 2,
	/// giving 3.
	/// </summary>
	static int Run(Func<int, int, string> g, int c, int r, int dc, int dr)
	{
		int n = 1;
		for (int k = 1; g(c + dc * k, r + dr * k) == g(c, r); k++) n++;
		for (int k = 1; g(c - dc * k, r - dr * k) == g(c, r); k++) n++;
		return n;
	}

	// A swap of two plain neighbours that makes a run of three or more (match true), or one that makes none.
	protected static int[] Swap(bool match)
	{
		// Scans column by column, row by row, pairing each cell with its right and its upper
		// neighbour.
		for (int c = 0; c < match3.fieldCols; c++) {
			for (int r = 0; r < match3.fieldRows; r++) {
				foreach (int[] d in new int[][] { new int[] { 1, 0 }, new int[] { 0, 1 } }) {
					int c2 = c + d[0], r2 = r + d[1];
					// Pairs off the board, non-plain or of one kind are skipped, since swapping
					// equal gems changes nothing.
					if (c2 >= match3.fieldCols || r2 >= match3.fieldRows || !Plain(Gem(c, r)) || !Plain(Gem(c2, r2)) || Gem(c, r) == Gem(c2, r2)) continue;
					// g is the board as it would be after the swap, with "off" beyond the edge so
					// a run walk stops there.
					Func<int, int, string> g = (x, y) => {
						if (x < 0 || y < 0 || x >= match3.fieldCols || y >= match3.fieldRows) return "off";
						if (x == c && y == r) return Gem(c2, r2);
						if (x == c2 && y == r2) return Gem(c, r);
						return Gem(x, y);
					};
					// The longest of the four runs through both moved cells decides.
					int best = Math.Max(Math.Max(Run(g, c, r, 1, 0), Run(g, c, r, 0, 1)), Math.Max(Run(g, c2, r2, 1, 0), Run(g, c2, r2, 0, 1)));
					// Parsed as (best >= 3) == match, so the first pair whose outcome matches the
					// request is returned as {c, r, c2, r2}; null when none is.
					if (best >= 3 == match) return new int[] { c, r, c2, r2 };
				}
			}
		}
		return null;
	}

	// A board with no runs but Gem03 at (4, 2), (5, 2) and (6, 3): (6, 3) swapped down makes a run below other gems.
	protected static void RunOfThree()
	{
		// Gem03 is not one of NoRuns' kinds, so these three are the only Gem03 on the board.
		NoRuns();
		SetGem(4, 2, "Gem03");
		SetGem(5, 2, "Gem03");
		SetGem(6, 3, "Gem03");
	}

	// Four kinds laid out so that no run stands and no one step makes one.
	protected static void NoRuns()
	{
		string[] kinds = { "Gem01", "Gem08", "Gem18", "Gem06" };
		for (int c = 0; c < match3.fieldCols; c++) {
			// Along a row the kind steps by one, up a column by two, so row 0 reads 01, 08, 18, 06
			// and row 1 reads 18, 06, 01, 08; unUsed cells keep their name.
			for (int r = 0; r < match3.fieldRows; r++) if (Gem(c, r) != "unUsed") SetGem(c, r, kinds[(c + 2 * r) % 4]);
		}
	}
}

public class Match3Tests : Match3World
{
	[Fact]
	public void TheNextLevelClockPlaysWhileTheLevelLoadsThenGoes()
	{
		// Within 0.6 s match3_scene is up with the nextlevel clock still emitting; it stops by 2.6
		// s and the nextlevel object is gone by 5.6 s.
		Do("scene nextLevel_scene", "wait 0.6");
		Assert.Equal("match3_scene", Application.loadedLevelName);
		Assert.True(Engine.Find("nextlevel/p_glow/p_clock").transform.particleSystem.enableEmission);
		Do("wait 2");
		Assert.False(Engine.Find("nextlevel/p_glow/p_clock").transform.particleSystem.enableEmission);
		Do("wait 3");
		Assert.Null(Engine.Find("nextlevel"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TwoClicksOnNeighboursThatMakeARunClearItsCellsForPoints()
	{
		Level(0);
		Assert.Equal("match3_scene", Application.loadedLevelName);
		// Level 0's alive cells lie in columns 3 to 10, rows 1 to 5: 25 points each.
		RunOfThree();
		// Clicking (6, 3) then (6, 2) moves the Gem03 down beside the other two; three cells make
		// at least 75 points.
		Do("click " + At(6, 3), "click " + At(6, 2), "wait 2");
		Assert.True(match3.pointsCount >= 75);
		Assert.Contains("sound music_sounds_match3/gems: match", Engine.lines);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ADragThatMakesNoRunIsUndone()
	{
		Level(0);
		int[] s = Swap(false);
		string a = Gem(s[0], s[1]), b = Gem(s[2], s[3]);
		// A drag is move, press, move onto the neighbour, release; the no-run pair returns to
		// place with audio15, and the swap still costs a move, 50 to 49.
		Do("move " + At(s[0], s[1]), "press", "move " + At(s[2], s[3]), "release", "wait 1");
		Assert.Equal(a, Gem(s[0], s[1]));
		Assert.Equal(b, Gem(s[2], s[3]));
		Assert.Contains("sound music_sounds_match3/gems: audio15", Engine.lines);
		Assert.Equal(49, match3.MoveCount);
		Assert.Empty(Engine.errors);
	}

	// Bomb k swapped from (5, 4) to (6, 4) on a board with no runs: the cells it clears.
	[Theory]
	[InlineData(1, "3x3 around")]
	[InlineData(2, "its row and column")]
	[InlineData(3, "every gem of the partner's kind")]
	[InlineData(4, "three rows and three columns")]
	public void EachBombClearsItsCells(int k, string what)
	{
		Level(0);
		NoRuns();
		// partner is read before the bomb goes in; by NoRuns (6, 4) holds (6 + 8) % 4 = 2, Gem18.
		string partner = Gem(6, 4);
		SetGem(5, 4, "GemBomb0" + k);
		UnityEngine.Object[,] before = new UnityEngine.Object[match3.fieldCols, match3.fieldRows];
		for (int c = 0; c < match3.fieldCols; c++) {
			for (int r = 0; r < match3.fieldRows; r++) before[c, r] = (UnityEngine.Object)((IList)((UnityScript.Lang.Array)Field("spriteArray"))[c])[r];
		}
		// covers is centred on (6, 4), where the bomb lands; kind 3 takes both swapped cells plus
		// every cell of the partner's kind.
		Func<int, int, bool> covers = (c, r) => k == 1 ? Math.Abs(c - 6) <= 1 && Math.Abs(r - 4) <= 1
			: k == 2 ? c == 6 || r == 4
			: k == 3 ? c == 5 && r == 4 || c == 6 && r == 4 || Gem(c, r) == partner
			: Math.Abs(c - 6) <= 1 || Math.Abs(r - 4) <= 1;
		bool[,] expected = new bool[match3.fieldCols, match3.fieldRows];
		for (int c = 0; c < match3.fieldCols; c++) {
			// unUsed cells are never expected to clear, and cells with no sprite are skipped
			// below.
			for (int r = 0; r < match3.fieldRows; r++) expected[c, r] = Gem(c, r) != "unUsed" && covers(c, r);
		}
		Do("click " + At(5, 4), "click " + At(6, 4), "wait 0.3");
		for (int c = 0; c < match3.fieldCols; c++) {
			// A destroyed sprite converts to false, so a cell passes when it is cleared exactly
			// where covers says.
			for (int r = 0; r < match3.fieldRows; r++) if (before[c, r] != null) Assert.True(expected[c, r] == !before[c, r], what + ": cell " + c + "," + r);
		}
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ADoubleClickFiresABomb()
	{
		Level(0);
		NoRuns();
		SetGem(5, 4, "GemBomb01");
		// This pair is undone yet costs a move, so with the bomb's double click MoveCount ends at
		// 48.
		Do("click " + At(9, 2), "click " + At(10, 2), "wait 0.5");
		UnityEngine.Object corner = (UnityEngine.Object)((IList)((UnityScript.Lang.Array)Field("spriteArray"))[6])[5];
		UnityEngine.Object outside = (UnityEngine.Object)((IList)((UnityScript.Lang.Array)Field("spriteArray"))[7])[4];
		// Fired in place, the 3x3 is centred on (5, 4): (6, 5) is its corner, while (7, 4) is two
		// columns off.
		Do("click " + At(5, 4), "click " + At(5, 4), "wait 0.1");
		Assert.False(corner);
		Assert.True(outside);
		Assert.Equal(48, match3.MoveCount);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ABombCaughtInABlastFiresToo()
	{
		Level(0);
		NoRuns();
		SetGem(5, 4, "GemBomb01");
		SetGem(7, 3, "GemBomb02");
		UnityEngine.Object far = (UnityEngine.Object)((IList)((UnityScript.Lang.Array)Field("spriteArray"))[7])[7];
		UnityEngine.Object near = (UnityEngine.Object)((IList)((UnityScript.Lang.Array)Field("spriteArray"))[1])[3];
		// Bomb 1 lands on (6, 4), whose 3x3 holds bomb 2 at (7, 3); bomb 2 then clears row 3 and
		// column 7, which reach (1, 3) and (7, 7) outside the first blast.
		Do("click " + At(5, 4), "click " + At(6, 4), "wait 0.3");
		Assert.False(far);
		Assert.False(near);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ClearingEveryAliveCellEndsTheLevelSavesTheNextAndGoesBackToTheHouse()
	{
		((UnityScript.Lang.Array)saveGame.PlayerOptions[7])[1] = 1000;
		((UnityScript.Lang.Array)saveGame.PlayerOptions[9])[1] = 100;
		Level(0);
		NoRuns();
		// Level 0's cells fill rows 1 to 5: a bomb of seven clears rows 1 to 3 and fires the one at (5, 4) for rows 3 to 5.
		SetGem(5, 2, "GemBomb04");
		SetGem(5, 4, "GemBomb04");
		// Level 0 has 8 columns by 5 rows, 40 alive cells; clearing them all saves row 8 as 1 and
		// adds the level's points to the 1000 in row 7.
		Do("click " + At(5, 2), "click " + At(6, 2), "wait 2");
		Assert.True(match3.endLevel);
		Assert.Equal(1, ((UnityScript.Lang.Array)saveGame.PlayerOptions[8])[1]);
		Assert.Equal(1000 + match3.pointsCount, ((UnityScript.Lang.Array)saveGame.PlayerOptions[7])[1]);
		// At 25 a cell, 40 cells give at least 1000; in tens they add 4 to row 9's 100.
		Assert.True(match3.pointsCount >= 40 * 25);
		// Row 9 keeps the lifetime count of cleared cells in tens.
		Assert.True((int)((UnityScript.Lang.Array)saveGame.PlayerOptions[9])[1] >= 104);
		Do("wait 2.5");
		Assert.Equal("house_loc_scene", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BelowHalfTheCellsANewOneIsBornAfterItsFirstTimeTutorial()
	{
		Level(2);
		NoRuns();
		SetGem(5, 5, "GemBomb04");
		SetGem(5, 2, "GemBomb04");
		SetGem(5, 9, "GemBomb04");
		SetGem(9, 5, "GemBomb04");
		// Four seven-wide bombs thin out level 2; after 20 s the alive cells are counted, and by
		// 39 s the first-time tutorial is up with the board locked.
		Do("click " + At(5, 5), "click " + At(6, 5), "wait 20");
		int alive = Clones("cell");
		Do("wait 19");
		Assert.True(At("h_studying").y < 500);
		Assert.True(match3.darkScreenLock);
		// OK lets one cell be born within 2 s and sets row 28 to 1.
		Do("click h_studying/OK", "wait 2");
		Assert.False(match3.darkScreenLock);
		Assert.Equal(alive + 1, Clones("cell"));
		Assert.Equal(1, ((UnityScript.Lang.Array)saveGame.PlayerOptions[28])[1]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ABoardWithNoMovesIsReshuffledAndPlayGoesOn()
	{
		Level(0);
		NoRuns();
		// On the NoRuns board this swap makes no run and no other step would, so noMoreMoves is
		// set within 1 s; 4.5 s later the board is reshuffled with audio31.
		Do("click " + At(5, 4), "click " + At(6, 4), "wait 1");
		Assert.True(match3.noMoreMoves);
		Do("wait 4.5");
		Assert.False(match3.noMoreMoves);
		Assert.Contains("sound music_sounds_match3/gems: audio31", Engine.lines);
		int[] s = Swap(true);
		// A matching swap on the new board brings MoveCount to 48: one for the failed swap, one
		// for this.
		Do("wait 1.5", "click " + At(s[0], s[1]), "click " + At(s[2], s[3]), "wait 1");
		Assert.Equal(48, match3.MoveCount);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void WithHintsOnAHintAppearsAfterSevenIdleSeconds()
	{
		// optionsHints is set before the level loads.
		window_options.optionsHints = 1;
		Level(0);
		// From the load, Level's 3 s plus 2 s makes 5 s with no hint, and 3 s more makes 8 s with
		// one, past the seven idle seconds.
		Do("wait 2");
		Assert.Null(Engine.Find("p_hint(Clone)"));
		Do("wait 3");
		Assert.Equal(1, Clones("p_hint"));
		// Fifteen seconds later there is still one hint, not more; a matching swap removes it.
		Do("wait 15");
		Assert.Equal(1, Clones("p_hint"));
		int[] s = Swap(true);
		Do("click " + At(s[0], s[1]), "click " + At(s[2], s[3]), "wait 0.5");
		Assert.Equal(0, Clones("p_hint"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ALevelLeftWhileGemsFallLeavesTheNextOnePlayable()
	{
		Level(0);
		RunOfThree();
		Do("click " + At(6, 3), "click " + At(6, 2));
		// Polls in 0.02 s steps, at most 50 times, until moveDownList fills, so the level is left
		// while gems fall; the list must hold no duplicate entries.
		for (int i = 0; i < 50 && match3.moveDownList.length == 0; i++) Do("wait 0.02");
		Assert.NotEqual(0, match3.moveDownList.length);
		Assert.Equal(match3.moveDownList.length, new System.Collections.Generic.HashSet<object>(System.Linq.Enumerable.Cast<object>(match3.moveDownList)).Count);
		// Reloading mid-fall must still give a level that counts the next swap as its first move,
		// 50 to 49.
		Level(0);
		int[] s = Swap(true);
		Do("click " + At(s[0], s[1]), "click " + At(s[2], s[3]), "wait 1");
		Assert.Equal(49, match3.MoveCount);
		Assert.Empty(Engine.errors);
	}

	// A gem swapped up into (6, 3) between a cells on its left, b on its right and u above: the bomb its runs leave.
	[Theory]
	[InlineData(1, 1, 0, null)]
	[InlineData(2, 0, 0, null)]
	[InlineData(1, 2, 0, "GemBomb01")]
	[InlineData(2, 2, 0, "GemBomb02")]
	[InlineData(1, 1, 2, "GemBomb02")]
	[InlineData(1, 2, 2, "GemBomb03")]
	[InlineData(2, 2, 2, "GemBomb04")]
	public void RunsOfFourToSevenLeaveBombs(int a, int b, int u, string bomb)
	{
		Level(0);
		NoRuns();
		// The Gem03 from (6, 2) swapped up into (6, 3) makes a row of a + b + 1 and a column of u
		// + 1, since (6, 2) then holds another kind.
		for (int i = 1; i <= a; i++) SetGem(6 - i, 3, "Gem03");
		for (int i = 1; i <= b; i++) SetGem(6 + i, 3, "Gem03");
		for (int i = 1; i <= u; i++) SetGem(6, 3 + i, "Gem03");
		SetGem(6, 2, "Gem03");
		Do("click " + At(6, 2), "click " + At(6, 3), "wait 0.3");
		int bombs = 0, named = 0;
		for (int c = 0; c < match3.fieldCols; c++) {
			for (int r = 0; r < match3.fieldRows; r++) {
				if (Gem(c, r).StartsWith("GemBomb")) bombs++;
				if (Gem(c, r) == bomb) named++;
			}
		}
		// Bomb kind follows the cells cleared: a 1, b 2 is 4 cells and GemBomb01; 2 and 2 is 5 and
		// GemBomb02, as is 1, 1, 2 with 3 across and 2 above; 1, 2, 2 is 6 and GemBomb03; 2, 2, 2
		// is 7 and GemBomb04; runs of 3 leave none.
		Assert.Equal(bomb == null ? 0 : 1, bombs);
		Assert.Equal(bombs, named);
		// At 25 a cell, the 2, 2, 2 row asks at least 7 × 25 = 175 points.
		Assert.True(match3.pointsCount >= (a + b + u + 1) * 25);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Writes an instance field of match3 by reflection, the counterpart of Field.
	/// </summary>
	static void SetField(string name, object value) { typeof(match3).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Board(), value); }

	// Each draw of random cells ends in time, also on a board where no cell will do.
	static bool Ends(Action draw) { return Task.Run(draw).Wait(20000); }

	[Fact]
	public void TheHintDrawsEveryCellAndGivesUpOnABoardWithNoMove()
	{
		Level(0);
		NoRuns();
		// With no move on the NoRuns board the search must end and leave hintGemsList empty.
		Assert.True(Ends(Board().HintPossiblesRND));
		Assert.Equal(0, ((UnityScript.Lang.Array)Field("hintGemsList")).length);
		// The one move: (13, 4) down makes a run of three in the last column.
		SetGem(13, 1, "Gem03");
		SetGem(13, 2, "Gem03");
		SetGem(13, 4, "Gem03");
		Assert.True(Ends(Board().HintPossiblesRND));
		Assert.True(((IList)Field("hintGemsList")).Contains(new Vector2(13, 4)));
	}

	[Fact]
	public void TheMoveCountMarksAndTheFreezeFindNoGemOnABoardOfBombs()
	{
		Level(0);
		for (int c = 0; c < match3.fieldCols; c++) {
			// Every alive cell becomes GemBomb01, so neither routine has a plain gem to pick.
			for (int r = 0; r < match3.fieldRows; r++) if (Gem(c, r) != "unUsed") SetGem(c, r, "GemBomb01");
		}
		match3.MoveCountMode = true;
		match3.BrightGemMode = 0;
		SetField("BrightGemsTime", 1f);
		// With BrightGemMode 0 and BrightGemsTime 1, MoveCountModeFunc must end and mark no gem,
		// leaving brightCountBorn 0.
		Assert.True(Ends(Board().MoveCountModeFunc));
		Assert.Equal(0, Field("brightCountBorn"));
		match3.MoveCountMode = false;
		m3_timeLine.timeGameMode = 1;
		m3_button_freeze.bonusFreeze = 2;
		// BonusFreezeFunc in timed mode from state 2 must end, leaving bonusFreeze at 10.
		Assert.True(Ends(Board().BonusFreezeFunc));
		Assert.Equal(10, m3_button_freeze.bonusFreeze);
	}

	[Fact]
	public void LightningStrikesTenNewCellsBesideOnesQueuedBeforeIt()
	{
		Level(0);
		for (int c = 0; c < match3.fieldCols; c++) {
			((UnityScript.Lang.Array)Field("bombDelList")).Push(Gem(c, 2));
			((UnityScript.Lang.Array)Field("bombDelListInd")).Push(new Vector2(c, 2));
			// Bombs are never struck: draws on them are lost.
			for (int r = 4; r < match3.fieldRows; r++) SetGem(c, r, "GemBomb01");
		}
		// Row 2 of every column is already queued in bombDelList and bombDelListInd, and rows 4 up
		// are bombs.
		Board().BonusLightningFunc();
		// The strike adds ten new indexes beside the fieldCols queued, linked by nine
		// lightningChain clones, one fewer than the cells struck.
		Assert.Equal(match3.fieldCols + 10, ((UnityScript.Lang.Array)Field("bombDelListInd")).length);
		Assert.Equal(9, Clones("lightningChain"));
	}

	// diagonalAbove fills the empty (n, h) from up and to the side.
	[Fact]
	public void ADiagonalRefillTakesFromTheLastColumnAndFromTwoColumnsOver()
	{
		Level(0);
		string up = Gem(13, 3);
		SetGem(12, 2, "null");
		// (12, 2)'s cell up and to the right is (13, 3) in the last column, so its gem moves down
		// into (12, 2) and leaves "null" behind.
		Board().diagonalAbove(12, 2, 0, null);
		Assert.Equal(up, Gem(12, 2));
		Assert.Equal("null", Gem(13, 3));
		// (6, 2) and (4, 2) empty, and neither (6, 3) nor (6, 4) to take from: (7, 3) is.
		string over = Gem(7, 3);
		foreach (int[] e in new int[][] { new int[] { 5, 1 }, new int[] { 6, 2 }, new int[] { 4, 2 }, new int[] { 6, 3 }, new int[] { 6, 4 } }) SetGem(e[0], e[1], "null");
		// With (6, 2), (6, 3) and (6, 4) empty, (5, 1) takes from (7, 3), two columns over, which
		// empties in turn.
		Board().diagonalAbove(5, 1, 0, null);
		Assert.Equal(over, Gem(5, 1));
		Assert.Equal("null", Gem(7, 3));
		Assert.Empty(Engine.errors);
	}

	// Chain mode (row 22 at 3): a drag over gems of one kind.
	[Fact]
	public void InChainModeADragBacktracksOnlyOntoTheTileBeforeTheEnd()
	{
		((UnityScript.Lang.Array)saveGame.PlayerOptions[22])[1] = 3;
		Level(0);
		// Row 22 at 3 turns M3Chaine on once the level loads.
		Assert.True(match3.M3Chaine);
		NoRuns();
		foreach (int[] e in new int[][] { new int[] { 4, 2 }, new int[] { 5, 2 }, new int[] { 5, 3 }, new int[] { 4, 3 } }) SetGem(e[0], e[1], "Gem03");
		// The four Gem03 make a square; the drag goes (4, 2), (5, 2), (5, 3), (4, 3) and back onto
		// (4, 2), the start, which is not added again, so the chain holds 4.
		Do("move " + At(4, 2), "press", "move " + At(5, 2), "move " + At(5, 3), "move " + At(4, 3), "move " + At(4, 2));
		UnityScript.Lang.Array chain = (UnityScript.Lang.Array)((UnityScript.Lang.Array)Field("chaineListInd"))[0];
		Assert.Equal(4, chain.length);
		// Moving onto (5, 3), the tile before the end (4, 3), backtracks: (4, 3) drops off,
		// leaving 3 with lastGemChaine at (5, 3).
		Do("move " + At(5, 3));
		Assert.Equal(3, chain.length);
		Assert.Equal(new Vector2(5, 3), Field("lastGemChaine"));
		// Release clears the three cells as one move: MoveCount 49 and at least 75 points.
		Do("release", "wait 1");
		Assert.Equal(49, match3.MoveCount);
		Assert.True(match3.pointsCount >= 75);
		Assert.Empty(Engine.errors);
	}
}
