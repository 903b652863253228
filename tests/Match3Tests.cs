using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityScript.Lang;
using Xunit;

public class Match3Tests : World
{
	// A level from the save, loaded as h_button_start loads it.
	protected void Level(int n)
	{
		((UnityScript.Lang.Array)saveGame.PlayerOptions[8])[1] = n;
		Do("scene nextLevel_scene", "wait 3");
	}

	protected static match3 Board() { return (match3)Engine.Find("match3").GetComponent(typeof(match3)); }

	protected static object Field(string name) { return typeof(match3).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Board()); }

	protected static string Gem(int col, int row) { return ((IList)((UnityScript.Lang.Array)Field("grid"))[col])[row] as string; }

	protected static void SetGem(int col, int row, string name) { ((IList)((UnityScript.Lang.Array)Field("grid"))[col])[row] = name; }

	// The screen point of a board cell, as a player points at it.
	protected static string At(int col, int row) { return (col * match3.spacing + match3.offsetX + 640) + " " + (row * match3.spacing + match3.offsetY + 360); }

	static bool Plain(string g) { return g != null && g.StartsWith("Gem") && !g.StartsWith("GemBomb"); }

	static int Run(Func<int, int, string> g, int c, int r, int dc, int dr)
	{
		int n = 1;
		for (int k = 1; g(c + dc * k, r + dr * k) == g(c, r); k++) n++;
		for (int k = 1; g(c - dc * k, r - dr * k) == g(c, r); k++) n++;
		return n;
	}

	// A swap of two plain neighbours that makes a run of three or more (match true), or one that makes none.
	protected static int[] Swap(bool match, int cmin = 0, int rmin = 0, int cmax = 99, int rmax = 99)
	{
		for (int c = 0; c < match3.fieldCols; c++) {
			for (int r = 0; r < match3.fieldRows; r++) {
				foreach (int[] d in new int[][] { new int[] { 1, 0 }, new int[] { 0, 1 } }) {
					int c2 = c + d[0], r2 = r + d[1];
					if (c < cmin || r < rmin || c2 > cmax || r2 > rmax || c2 >= match3.fieldCols || r2 >= match3.fieldRows || !Plain(Gem(c, r)) || !Plain(Gem(c2, r2)) || Gem(c, r) == Gem(c2, r2)) continue;
					Func<int, int, string> g = (x, y) => {
						if (x < 0 || y < 0 || x >= match3.fieldCols || y >= match3.fieldRows) return "off";
						if (x == c && y == r) return Gem(c2, r2);
						if (x == c2 && y == r2) return Gem(c, r);
						return Gem(x, y);
					};
					int best = Math.Max(Math.Max(Run(g, c, r, 1, 0), Run(g, c, r, 0, 1)), Math.Max(Run(g, c2, r2, 1, 0), Run(g, c2, r2, 0, 1)));
					if (best >= 3 == match) return new int[] { c, r, c2, r2 };
				}
			}
		}
		return null;
	}

	[Fact]
	public void TwoClicksOnNeighboursThatMakeARunClearItsCellsForPoints()
	{
		Level(0);
		Assert.Equal("match3_scene", Application.loadedLevelName);
		// Level 0's alive cells lie in columns 3 to 10, rows 1 to 5: 25 points each.
		int[] s = Swap(true, 3, 1, 10, 5);
		Do("click " + At(s[0], s[1]), "click " + At(s[2], s[3]), "wait 2");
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
		Do("move " + At(s[0], s[1]), "press", "move " + At(s[2], s[3]), "release", "wait 1");
		Assert.Equal(a, Gem(s[0], s[1]));
		Assert.Equal(b, Gem(s[2], s[3]));
		Assert.Contains("sound music_sounds_match3/gems: audio15", Engine.lines);
		Assert.Equal(49, match3.MoveCount);
		Assert.Empty(Engine.errors);
	}
}
