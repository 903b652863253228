/*
 * Chooses a level layout and publishes it through static fields and through match3's static layout
 * fields. Start reads the level number from saveGame.PlayerOptions, and then one branch of a long
 * if/else chain does the work. That branch sets a time budget, the grid offsets and size on
 * match3, and fills column arrays with tag strings. It assembles those columns into
 * currentLevelcell, spawns a decor prefab through createSmth and, from level 2 on, stores four
 * bomb positions in addBombPos. Two time bonuses may then be added. The statics only hold the
 * chosen level's values once Start has finished.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

/// <summary>
/// The component's own state is the twelve column slots. Everything else is written to the four
/// public statics or to match3's statics. A second levels component in a scene would rerun Start
/// and overwrite the same shared values.
/// </summary>
[Serializable]
public class levels : MonoBehaviour
{
	/// <summary>
	/// Level index read in Start from the save data, and the value every branch test compares
	/// against. Being public and static, one value is shared by all instances and stays readable
	/// after Start.
	/// </summary>
	[NonSerialized]
	public static int Level;

	/// <summary>
	/// Time budget for the level. Start sets it to 350, 420 or 500 depending on the branch, then
	/// may add 200 and 50. For example, level 9 with the option at index 16 equal to 3 ends at 500
	/// + 200 + 50 = 750.
	/// </summary>
	[NonSerialized]
	public static float LevelTime;

	/// <summary>
	/// Holds four Vector2 entries for every level from 2 upward. Levels 0 and 1 never assign it, so
	/// for them it keeps whatever was stored before, which is null if no other level was loaded
	/// earlier in this process.
	/// </summary>
	[NonSerialized]
	public static Array addBombPos;

	/// <summary>
	/// col00 to col06 are written by almost every branch and then placed into currentLevelcell. In
	/// the mirrored layouts col00 also serves as the last column, col01 as the one before it, and
	/// so on.
	/// </summary>
	public Array col00;

	public Array col01;

	public Array col02;

	public Array col03;

	public Array col04;

	public Array col05;

	public Array col06;

	/// <summary>
	/// col07 to col11 are written only by branches that spell out all fourteen columns: levels 12,
	/// 17, 23, 27, 30, 31, 32, 34, 39, 40, 48, 50, 60 and 65. Other branches leave them holding
	/// older data, which currentLevelcell then does not reference.
	/// </summary>
	public Array col07;

	public Array col08;

	public Array col09;

	public Array col10;

	/// <summary>
	/// There is no field for col12 or col13. The full-width branches declare those as locals, so
	/// after Start only col00 to col11 stay reachable on the component.
	/// </summary>
	public Array col11;

	/// <summary>
	/// Level description. It is an outer Array whose length equals match3.fieldCols in every
	/// branch: 12 for level 1, 14 otherwise. Each element is a 14-entry Array of tag strings such
	/// as "empty", "blocked", "cell" or "cell3". In the mirrored branches the same column object
	/// sits at two indices, so a write through index c is also seen at index 13 - c (11 - c for
	/// level 1).
	/// </summary>
	[NonSerialized]
	public static Array currentLevelcell;

	/// <summary>
	/// Runs once when Unity starts the component. It reads the level, runs exactly one branch (or
	/// none for a number outside 0 to 70), then applies the two time bonuses. The bonuses therefore
	/// also change LevelTime when no branch ran.
	/// </summary>
	public virtual void Start()
	{
		// The option stored at index 8 is itself indexable, and only its element 1 is used as the
		// level number.
		object slice = saveGame.PlayerOptions[8];
		// GetSlice with an empty name and the single argument 1 performs dynamic indexing,
		// slice[1]. UnboxInt32 then turns the boxed result into an int. A value outside 0 to 70
		// matches no branch below, leaving the grid statics as they were.
		levels.Level = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(slice, string.Empty, new object[1]
		{
			1
		}));
		// Level 0 is the only 14 by 8 board and the only one whose base budget is 350.
		if (levels.Level == 0)
		{
			levels.LevelTime = (float)350;
			// offsetX is -280 for 14 columns throughout this method and -232 for the 12-column
			// board of level 1, a change of 48 for two columns.
			match3.offsetX = -280;
			// offsetY follows the same step of 48 per two rows: -184 for 8 rows here, -232 for 10
			// rows (levels 3 and 51) and -280 for 12 rows.
			match3.offsetY = -184;
			match3.fieldCols = 14;
			// fieldRows is 8, yet every column below still carries 14 entries. In this branch
			// entries 8 to 13 are "empty" in every column.
			match3.fieldRows = 8;
			// col00 marks entries 0 and 7 as "blocked", the first and last entries inside the 8
			// rows. Through the mirror it also becomes column 13.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col01 and col02 are entirely "empty", so columns 1, 2, 11 and 12 contain no tagged
			// entries.
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 to col06 share one pattern: "cell" in entries 1 to 5, "empty" elsewhere. Once
			// mirrored, this gives a rectangle from column 3 to column 10.
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Indices 7 to 13 reuse col06 back to col00, so column c and column 13 - c are the
			// same Array object. For example, index 9 holds col04.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 00 is placed at the grid offset shifted by half of match3.spacing on
			// both axes, with z set to 620. With offsetX -280, its x is -280 minus that half
			// spacing. Level 0 sets no addBombPos.
			createSmth("match3/decor/Level_decor_00", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
		}
		else if (levels.Level == 1)
		{
			// Level 1 has a base budget of 420 and is the only 12-column board.
			levels.LevelTime = (float)420;
			// offsetX -232 pairs with the 12 columns, 48 less in magnitude than the -280 used with
			// 14 columns.
			match3.offsetX = -232;
			match3.offsetY = -280;
			match3.fieldCols = 12;
			// fieldRows 12 against 14 entries per column: entries 12 and 13 are "empty" in every
			// column of this branch.
			match3.fieldRows = 12;
			// col00 blocks entries 0, 10 and 11. col01, next, blocks only entry 0.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col02 has "cell" only on the even entries 2, 4, 6 and 8, while col03 below fills
			// entries 2 to 9.
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col04 and col05 carry the first "cell3" tags, in entries 3 to 8 of both. col04
			// frames them with "cell" at 2 and 9, col05 with "cell" at 1, 2 and 9.
			col04 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// This branch does not write col06 and does not reference it below; the board is built
			// from col00 to col05 only.
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Twelve entries with col05 at indices 5 and 6, so column c mirrors column 11 - c. For
			// example, index 8 holds col03.
			levels.currentLevelcell = new Array(new object[12]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 01 uses the same half-spacing shift and z of 620. Like level 0, level 1
			// leaves addBombPos untouched.
			createSmth("match3/decor/Level_decor_01", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
		}
		else if (levels.Level == 2)
		{
			// Every branch from level 2 on sets a base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			// 14 by 12 with offsets -280 and -280, the size nearly all later levels share.
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entries 0, 3 and 11; col01 below is entirely "empty".
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col02 has "cell" only at entries 4, 5 and 8.
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col04 is the widest column here, with "cell" at 0, 1, 9 and 10 around "cell3" in
			// entries 2 to 8.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 holds "cell3" in entries 3 to 9 and appears twice in the board, at indices 6
			// and 7.
			col06 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout: index 13 - c holds the same column object as index c.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 02 is placed the same way as in the earlier levels, before the bomb
			// list is set.
			createSmth("match3/decor/Level_decor_02", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Bomb positions come in mirror pairs. The x values 2 and 11 add up to 13, the same
			// rule that pairs columns in currentLevelcell, and y values 2 and 9 repeat on both
			// sides. Most later levels use these same four points.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 3)
		{
			// Level 3 uses a shorter board, 14 by 10, set just below.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			// offsetY -232 goes with the 10 rows set two lines below.
			match3.offsetY = -232;
			match3.fieldCols = 14;
			match3.fieldRows = 10;
			// col00 blocks entries 0, 1, 2 and 9; entry 9 is the last one inside the 10 rows.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell1" first appears here, at entry 3 of col01. Entry 3 stays "cell1" through
			// col05, forming a horizontal line across the mirrored board.
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col02 is "cell" everywhere from 0 to 8 except the "cell1" at entry 3.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 and col04 wrap "cell3" around the "cell1" line: entries 1, 2 and 4 to 7.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col05 adds a second "cell1" at entry 2 next to the line at 3. col06 then has "cell1"
			// in entries 1 to 4 after a "blocked" entry 0.
			col05 = new Array(new object[14]
			{
				"empty",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout, so the "cell1" block in col06 appears in both middle
			// columns.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 03; level 51 places this same prefab again.
			createSmth("match3/decor/Level_decor_03", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The y values are 7 instead of 9, staying inside 10 rows; x stays 2 and 11.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)7),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)7)
			});
		}
		else if (levels.Level == 4)
		{
			// Level 4 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entries 0 to 2 and 10 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col01 has "cell1" at entry 1, and the following columns put "cell1" at entries 2, 3,
			// 4 and 5. It steps one entry per column, a diagonal from col01 to col05.
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"empty",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col02 is "cell" from 3 to 9, with its "cell1" at entry 2 continuing that diagonal.
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 blocks entry 7 inside its "cell3" run.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks entries 6 and 7 beside "cell1" at 4 and 5.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"blocked",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col05 widens the "cell1" to entries 5 to 7, right below the blocked pair of col04.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 has "cell1" at entries 0 and 7 and is placed twice, at indices 6 and 7.
			col06 = new Array(new object[14]
			{
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout, so the diagonal also runs back down from column 8 to
			// column 12.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_04", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 5)
		{
			// Level 5 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks only entries 4 to 7, a bar across the middle of the first and last
			// columns.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col01 has two "cell" pairs, entries 1 to 2 and 9 to 10, leaving the middle empty.
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell1" at entry 4 of col02 is the only tag in that column besides "cell".
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col03 has "cell1" at entries 3 and 5, col04 at 2 and 5.
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell1",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 are equal entry for entry but are separate Array objects. Together
			// with the mirror, this gives four identical middle columns, each blocked at 0 and 11
			// with "cell1" at 1 and 5.
			col05 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout. Entry 5 is "cell1" from col03 to col06, so the line spans
			// columns 3 to 10.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_05", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 6)
		{
			// Level 6 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// Entry 11 is "cell01" in col00 and in every column up to col06, so the last row
			// inside fieldRows carries that tag across all 14 columns.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell01",
				"empty",
				"empty"
			});
			// The blocked entries shrink by one per column: 0 to 4 in col00, 0 to 3 in col01, 0 to
			// 2 in col02, forming a corner block.
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			// col04 and col05 are "cell3" from entries 0 to 9. col05 differs by "cell11" at entry
			// 10.
			col04 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell01",
				"empty",
				"empty"
			});
			// col06 has "cell1" in entries 0 to 7, then "blocked", "cell31", "cell11" and "cell01"
			// in entries 8 to 11.
			col06 = new Array(new object[14]
			{
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell31",
				"cell11",
				"cell01",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 06, which level 54 places again.
			createSmth("match3/decor/Level_decor_06", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Unlike the usual set, the top points differ in y: (4, 3) against (9, 4). The x
			// values still sum to 13, while the lower pair keeps the usual 2/11 and 9.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)4, (float)3),
				new Vector2((float)2, (float)9),
				new Vector2((float)9, (float)4),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 7)
		{
			// Level 7 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entries 3, 4 and 8 to 11; col01 blocks 4 and 11.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col02 and col03 carry a "cell1" block in entries 3 to 5, and col03 adds single
			// "cell3" tags at 0 and 7.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"empty",
				"cell1",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell3",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell",
				"cell3",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// "cell31" moves from entry 3 in col04 to entry 4 in col05 and col06, next to a
			// "cell1" at entry 4 in col04.
			col04 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_07", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 8)
		{
			// Level 8 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entries 0, 1, 10 and 11; col01 blocks 0 and has "cell" only at 3 and 8.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 has "cell1" at 2 and at 7 to 8 around "cell3" in 3 to 6.
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks entries 3 and 8 and fills 4 to 7 with "cell1" between them.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"blocked",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 keep "cell1" at entry 3, col05 also at 4, and run "cell3" down to
			// entry 9 or 10.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_08", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 9)
		{
			// Level 9 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// "cell02" first appears here: entries 0 to 1 and 9 to 11 of col00, with entries 4 to
			// 6 blocked between them.
			col00 = new Array(new object[14]
			{
				"cell02",
				"cell02",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell02",
				"cell02",
				"cell02",
				"empty",
				"empty"
			});
			// col01 keeps "cell02" at 0 and 11, blocks 6, and has "cell" at 1, 2 and 9.
			col01 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"cell",
				"empty",
				"cell02",
				"empty",
				"empty"
			});
			// "cell12" sits at entry 2 of col02, entry 3 of col03 and entry 2 of col04.
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell12",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"empty",
				"cell02",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// "cell32" appears in col04 at 4 and 5, in col05 at 5 and in col06 at 4 and 6.
			col04 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell12",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"blocked",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entries 0 to 3 and is placed at both middle indices, so those blocked
			// entries cover columns 6 and 7.
			col06 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell32",
				"cell",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_09", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 10)
		{
			// Level 10 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 has "cell1" at 1 and 2 between blocked entries 0 and 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell31" steps one entry per column: entry 2 in col02, 3 in col03, 4 in col04, 5 in
			// col05, 6 in col06. Each time it is followed by "cell1" at the next one or two
			// entries.
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell31",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col05 ends with empty entries 8 to 10 and a blocked 11. col06 blocks 8 to 11,
			// closing the lower middle.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout, so the diagonal comes back up from column 7 to column 11.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_10", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 11)
		{
			// Level 11 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entry 5 and entries 9 to 11.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col01 has "cell1" at 8 and 9. The pair moves up by one entry per column: 7 to 8 in
			// col02, 6 to 7 in col03, 5 to 6 in col04.
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 block entry 3. col05 keeps "cell1" at 5 and col06 at 4 and 5.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 11, which level 59 places again.
			createSmth("match3/decor/Level_decor_11", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10 instead of 2 and 11; they still sum to 13.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 12)
		{
			// Level 12 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// This branch writes all fourteen columns, so no column object is shared.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col00 and col01 both block entries 0 to 3, and col02 and col03 block 0 to 2.
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell01" and "cell11" start in col03 at 3 and 4, and col04 has "cell01" at 2 and 3.
			col03 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell01",
				"cell11",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell31" runs diagonally: entry 5 in col04, 6 in col05, 7 in col06. A second run
			// goes 4, 5, 6 through col07 to col09.
			col04 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell01",
				"cell01",
				"cell1",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell01",
				"cell1",
				"cell1",
				"cell1",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell11",
				"cell1",
				"cell1",
				"cell1",
				"cell31",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"cell11",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"cell01",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col09 and col10 block entries 10 and 11, and col10 also blocks 9. The blocked area
			// grows toward col13.
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell01",
				"cell01",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell11",
				"cell01",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col12 and col13 are locals used only to fill the last two slots of currentLevelcell.
			// Both block entries 8 to 11.
			Array col12 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column, so the layout is not symmetric.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_12", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The points are not mirror pairs: (3, 4) goes with (10, 7), and (2, 9) with (11, 2).
			// Level 60 repeats this list.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)4),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)7)
			});
		}
		else if (levels.Level == 13)
		{
			// Level 13 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 block entries 0 to 2; col02 and col03 block only entry 0.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col02 has "cell1" at 7 and 8, and col03 has it from 4 to 7 and at 9, with entry 8
			// blocked.
			col02 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" first appears at entry 5 of col04 and stays there in col05 and col06.
			// Through the mirror it spans columns 4 to 9.
			col04 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 are equal entry for entry but are separate objects.
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_13", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 2) and (10, 2) mirror each other, as do (2, 9) and (11, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)10, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 14)
		{
			// Level 14 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0, 10 and 11 and has "cell02" at 1 to 2 and 7 to 9.
			col00 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell02",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell02",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Entries 10 and 11 are blocked in col00 to col02, with col03 blocking only 11.
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			// col04 and col05 start with "cell12" at entry 0 and hold "cell32" in the middle
			// entries.
			col04 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell32",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col05 blocks entry 6, and col06 blocks 5 and 6, with "cell32" surrounding them.
			col05 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"blocked",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell32",
				"blocked",
				"blocked",
				"cell32",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_14", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// y 8 replaces 9 for the lower pair; the x values stay 2 and 11.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 15)
		{
			// Level 15 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks only entry 11, the fewest blocked entries of any first column in this
			// method.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col01 ends with "cell1" at 8 and 9; the "cell1" tags then move up-left through col02
			// (8), col03 (7), col04 (6), col05 (3 to 4) and col06 (2 to 3).
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" appears at entry 7 of col02 and at 5 to 6 of col03, just above the "cell1"
			// path.
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell2",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks entries 4 and 5.
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_15", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 16)
		{
			// Level 16 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 block entries 8 to 11, and col00 also blocks 0 to 2.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell1",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell01" fills entries 8 to 11 of col02. It narrows to 10 to 11 in col03 and then to
			// just 11 in col04 to col06.
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"cell01",
				"cell01",
				"cell01",
				"cell01",
				"empty",
				"empty"
			});
			// Entry 4 reads "cell1" in col01 to col03, "cell2" in col04 and col05, then "cell1"
			// again in col06.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_16", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10. Level 64 repeats this list.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 17)
		{
			// Level 17 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 blocks 0 to 1 and 9 to 11, while col13
			// blocks 0 to 2 and 10 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col01 has "cell01" at 1 to 2 and 9 to 10 and a single "cell1" at entry 7.
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell01",
				"cell01",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"empty",
				"cell01",
				"cell01",
				"blocked",
				"empty",
				"empty"
			});
			// "cell11" sits at entries 2, 3, 8 and 9 of col02. col11 has it at 3, 8 and 9, with
			// "cell01" at 2.
			col02 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell11",
				"cell11",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell11",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell1" forms a rectangular ring. It fills entries 3 to 8 of col03 and col10 and
			// sits at entries 3 and 8 of every column from col04 to col09.
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 to col08 are equal entry for entry but are five separate objects.
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell01",
				"cell11",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell11",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col12 nearly repeats col01 but has "empty" at entry 3 and "cell" from 4 to 8.
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"cell01",
				"cell01",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_17", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 18)
		{
			// Level 18 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 2 to 4 and 10 to 11 and has a lone "cell02" at entry 8.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell02",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell12",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col02 places "cell02" at entry 3 and "cell12" at 8. col01 also has "cell12" at 8,
			// and col03 has it at 3.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"empty",
				"cell02",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell12",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell32" fills entries 3 to 8 of col04 and sits at 3 and 8 in col05 and col06. The
			// mirrored board therefore shows a "cell32" outline from column 4 to column 9.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_18", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2. Level 66 repeats this list.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 19)
		{
			// Level 19 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entry 0 and 7 to 11; col01 blocks 9 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell1",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// "cell2" is at entry 4 in col03 and col06 and at entry 3 in col04.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 fills entries 0 to 4 with "cell1" and blocks entry 5. Through the mirror this
			// appears in columns 5 and 8.
			col05 = new Array(new object[14]
			{
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_19", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 20)
		{
			// Level 20 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 is "empty" except "cell01" at entry 11, which continues in col01 and col02.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell01",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell01",
				"empty",
				"empty"
			});
			// "cell11" sits at entry 10 of col02 and col03, with "cell31" starting at entry 9 of
			// col03.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell11",
				"cell1",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			// col05 and col06 block entries 0 to 2. Both hold "cell31" at entry 3 and "cell1" from
			// 9 to 11; col05 also blocks 7.
			col05 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_20", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 21)
		{
			// Level 21 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks entries 0 to 4 and 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" steps one entry per column: 5 in col02, 6 in col03, 7 in col04. "cell1" sits
			// one entry below it each time.
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col05 and col06 end with "cell1" at entry 8 and blocked entries from 9 or 11 down.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell1",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_21", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 3) and (10, 3) mirror each other above (2, 9) and (11, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)3),
				new Vector2((float)2, (float)9),
				new Vector2((float)10, (float)3),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 22)
		{
			// Level 22 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 hold equal content as separate objects. Each blocks 0 to 4 and 8 to
			// 11 and leaves a three-entry gap of "cell", "cell" and "cell1".
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell11",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 has "cell11" at 3 and 4, and col02 has it at 4.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell11",
				"cell11",
				"cell3",
				"cell",
				"cell",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04, col05 and col06 share one pattern: "cell31" at entry 3 and "cell1" at entry 8
			// inside "cell3".
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_22", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (4, 2) and (9, 2) above (3, 9) and (10, 9); each pair sums to 13.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)4, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)9, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 23)
		{
			// Level 23 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out; col00 has "cell02" at 6 and 7.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell02",
				"cell02",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col01 puts "cell32" at 7 and 8, and col02 at 8 and 9.
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell32",
				"cell32",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell12",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// A "cell32" pair steps down one entry per column: 4 to 5 in col06, 5 to 6 in col07, 6
			// to 7 in col08, 7 to 8 in col09.
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col10 blocks entries 0 to 2 and entry 8, breaking that diagonal, and col11 picks it
			// up at 8 to 9.
			col10 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell12",
				"cell02",
				"empty",
				"empty",
				"empty"
			});
			// col13 has only "cell02" at 10 and "blocked" at 11 as tagged entries.
			Array col13 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_23", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The points are not all mirror pairs: (2, 8) pairs with (11, 9) and (11, 3) with (2,
			// 2).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)3),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 24)
		{
			// Level 24 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// Entry 6 is "cell1" from col00 through col05, a horizontal line across the mirrored
			// board.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" sits at entry 7 from col02 to col05, directly below that line.
			col02 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks entries 0 and 1, and col02, col03, col05 and col06 block entry 0.
			col04 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entries 6 and 7 where the two lines would meet the middle columns.
			col06 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_24", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 25)
		{
			// Level 25 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 to 3 and 9 to 11, with "cell1" at 6 and 7.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col02 has "cell11" at 5 and "cell1" at 6; col01 has "cell1" from 5 to 7.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"cell11",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// "cell31" is at entry 5 in col03, 5 and 6 in col04, and 6 in col05 and col06.
			col03 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entries 0 and 1 at the top of the middle columns.
			col06 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_25", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 26)
		{
			// Level 26 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 has "cell1" at entry 2. The "cell1" pair then steps down: 2 to 3 in col01, 3
			// to 4 in col02, 4 to 5 in col03.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col04 blocks entry 5 below "cell31" at 4. col05 and col06 keep "cell31" at 4 with
			// "cell2" at 5.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"blocked",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_26", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// y 8 for the lower pair, x 2 and 11.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 27)
		{
			// Level 27 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 holds "cell02" in entries 0 to 7 and blocks 8 to 11.
			col00 = new Array(new object[14]
			{
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell12" is entry 0 of every column from col01 to col10, a full line along one edge.
			col01 = new Array(new object[14]
			{
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			// "cell02" shifts along the lower side: entries 10 to 11 in col06, 10 in col07 and
			// col08, 9 to 10 in col09.
			col06 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"cell02",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"cell12",
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell",
				"cell",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell02",
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col13 blocks 0 to 2 and 8 to 11 and holds "cell02" from 3 to 7.
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_27", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The last point is (11, 8) while the others keep the level 2 values.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 28)
		{
			// Level 28 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 to 1 and 9 to 11; col01 blocks 0 and 9.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" moves up one entry per column at first: 7 in col02, 6 in col03. It then sits
			// at 5 in col05 and col06; col04 has no "cell2".
			col02 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entry 7 under its "cell1" at 6.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"blocked",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_28", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// y 8 for the lower pair.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 29)
		{
			// Level 29 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 to 1 and 6 to 11; col01 blocks 1 and 9 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"blocked",
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 is "cell" at both ends with "cell3" only in entries 4 to 6.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 blocks entry 4 and runs "cell31" from 5 to 8. col06 puts "cell31" at 8 and
			// "cell1" at 9 to 11.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell31",
				"cell31",
				"cell31",
				"cell31",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_29", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// x 3 and 10 on both rows, so all four points are exact mirrors.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)10, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 30)
		{
			// Level 30 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 and col01 block entries 0 to 4, and
			// col00 also blocks 8 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell",
				"cell",
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col04 blocks 4 and 5 and col05 blocks 5. This continues the blocked entries of col02
			// (3 to 4) and col03 (4).
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell11",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// A "cell31" pair steps one entry per column: 3 to 4 in col06, 4 to 5 in col07, 5 to 6
			// in col08, 6 to 7 in col09, 7 to 8 in col10.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" sits after that pair in col07 (6), col08 (7) and col10 (9).
			col07 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell2",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell2",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col11 ends with "cell01" at 8 and 9 and "cell1" at 10, and col12 has "cell01" at 9.
			col11 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"cell1",
				"blocked",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"cell01",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_30", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (4, 2), (2, 8), (10, 2) and (11, 8); the upper x values are not mirrors of
			// each other.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)4, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)10, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 31)
		{
			// Level 31 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 blocks 0 and 5 to 7.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Entries 5 and 6 are blocked in col02, and col01 and col03 block one of them each.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// From col05 to col11, entries 5 and 6 alternate between "cell2" and "cell1". col05 is
			// cell2/cell1, col06 cell1/cell2, and so on to col11 with cell2/cell1.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col12 and col13 end the row with "cell1" at 5 and 6, and col13 blocks 7 to 11.
			Array col12 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell1",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_31", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The last point is (10, 8) instead of (11, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)8)
			});
		}
		else if (levels.Level == 32)
		{
			// Level 32 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 blocks 0, 1 and 11 with "cell02" at 9
			// and 10.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell02",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell02",
				"cell02",
				"empty",
				"empty"
			});
			// col02 blocks 2 and 3 and col01 blocks 1 and 2, a diagonal of blocked entries.
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			// A "cell32" pair runs 3 to 4 in col03 and 4 to 5 in col04, stays at 5 to 6 from col05
			// to col08, then 6 to 7 in col09 and 7 to 8 in col10.
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col11 blocks 8 and 9, col12 blocks 9 and 10 and col13 blocks 10 and 11, a diagonal
			// opposite the one at the start.
			col11 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"cell02",
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"cell02",
				"cell02",
				"cell02",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_32", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 3), (2, 9), (11, 2) and (10, 8).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)3),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)8)
			});
		}
		else if (levels.Level == 33)
		{
			// Level 33 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 is "empty" in all 14 entries, so columns 0 and 13 hold no tags.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Entry 5 is "blocked" from col02 to col06, a barrier across columns 2 to 11 of the
			// mirrored board.
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 has "cell31" at 4 and "cell2" at 6 on either side of that barrier.
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"blocked",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entries 4 to 6. It starts with "cell01", "cell11" and two "cell31" and
			// ends with "cell1" from 7 to 11.
			col06 = new Array(new object[14]
			{
				"cell01",
				"cell11",
				"cell31",
				"cell31",
				"blocked",
				"blocked",
				"blocked",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_33", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 34)
		{
			// Level 34 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out; col00 blocks 0 and 9 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 blocks entries 5 to 11, and col08 blocks 0 to 5.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col06 blocks 5 and has "cell31" from 6 to 9. col07 has "cell31" from 1 to 4 and
			// blocks 5.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"blocked",
				"cell31",
				"cell31",
				"cell31",
				"cell31",
				"cell11",
				"cell01",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"cell11",
				"cell31",
				"cell31",
				"cell31",
				"cell31",
				"blocked",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col09 and col10 return to open columns, col09 with "cell1" from 4 to 6.
			col09 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col13 blocks 0, 1 and 11.
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_34", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 35)
		{
			// Level 35 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0, 10 and 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col03 has "cell1" at 5 and 6. col04 blocks 3 to 5, and col05 blocks 3 with "cell1"
			// from 4 to 7.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 places "cell2" at 6 and 8 around a "cell1" at 7.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell2",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_35", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 36)
		{
			// Level 36 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 has "cell02" at 0 and 1 and blocks 8 to 11.
			col00 = new Array(new object[14]
			{
				"cell02",
				"cell02",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"cell02",
				"cell02",
				"cell02",
				"empty",
				"empty"
			});
			// col02 has "cell02" at 7 to 9 and 11, and "cell02" stays at entry 11 from col01
			// through col06.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"cell02",
				"cell02",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			// "cell32" widens column by column: entry 6 in col03, 5 to 6 in col04, 4 and 7 in
			// col05, 3 and 8 in col06.
			col03 = new Array(new object[14]
			{
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_36", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 37)
		{
			// Level 37 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0, 10 and 11; col01 blocks 10 and 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell31" appears at 3 to 4 in col02, 3 in col03 and 3 to 4 in col04, then at 4 in
			// col05 and col06.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell31",
				"cell31",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 blocks entries 4 and 5 between "cell31" and "cell1".
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"blocked",
				"blocked",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 has "cell2" at entry 5. col06 blocks entry 11, so columns 6 and 7 both end
			// blocked.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_37", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 38)
		{
			// Level 38 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 block 9 to 11, col02 also, and col03 only 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell01" sits at entry 8 in col02 and col03, and "cell11" at entry 7 in col03 and
			// col04.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell01",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// "cell31" moves up: 6 in col04, 5 to 6 in col05, 4 in col06, where "cell2" follows at
			// 5.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell11",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_38", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// y 7 for the lower pair.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)7),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)7)
			});
		}
		else if (levels.Level == 39)
		{
			// Level 39 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 to col02 block entries 3 and 4.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell1" steps one entry per column: 5 in col00, 6 in col01, 7 in col02, then 9, 10
			// and 11 in col04 to col06. It wraps to entry 0 in col07, 1 in col08 and 2 in col09.
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"blocked",
				"blocked",
				"cell",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" accompanies the steps where the diagonal bends: 8 in col02, 9 in col03, 2 in
			// col10 and 3 in col11.
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell2",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell1",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"cell1",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell1",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell2",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col11 to col13 block entries 7 and 8, and col13 ends the diagonal with "cell1" at 6.
			col11 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell1",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_39", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 2), (2, 9), (11, 2) and (10, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 40)
		{
			// Level 40 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 blocks 0 to 4, and col01 blocks 0 to 3.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks entries 0 and 3 and has "cell1" at 4.
			col04 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell3",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// A "cell31" over "cell1" pair steps down: 4/5 in col05, 5/6 in col06, 6/7 in col07,
			// 7/8 in col08. col09 has "cell31" at 7 with entry 8 blocked.
			col05 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell3",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col09 to col11 block entry 11, and col12 and col13 block from 8 or 7 to 11.
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"blocked",
				"cell3",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_40", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 2), (2, 9), (11, 2) and (10, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 41)
		{
			// Level 41 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 2 to 3 and 9 to 11.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// "cell32" grows toward the middle: 5 to 6 in col03, 2 to 5 in col04, 1 to 5 in col05.
			// col04 and col05 block entry 6.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"blocked",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 starts with "cell12" at 0 and "cell32" at 1, with "cell3" from 2 to 9.
			col06 = new Array(new object[14]
			{
				"cell12",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_41", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 42)
		{
			// Level 42 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks only entries 6 and 7.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col02 and col03 are equal as separate objects, "cell3" from 1 to 9.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks 0 to 2 and 9 around "cell1" from 3 to 8, a line repeated at column 9 by
			// the mirror.
			col04 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 hold "cell2" at entry 8 inside "cell3".
			col05 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_42", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 43)
		{
			// Level 43 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 4 and 11, and col01 also blocks 4 and 11.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col02 blocks 4, 5, 10 and 11.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell2" sits at entry 4 in col03, col04 and col05.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 has "cell11" at 0 and "cell31" from 1 to 4.
			col06 = new Array(new object[14]
			{
				"cell11",
				"cell31",
				"cell31",
				"cell31",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_43", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// y 8 for the lower pair.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 44)
		{
			// Level 44 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 block 0 to 2 and 8 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col02 has "cell1" at 7 and blocks 8; col03 has "cell1" at 7 and 8.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"blocked",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04, col05 and col06 share one pattern: "cell31" at 7 and 8 inside "cell3".
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_44", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// x 3 and 10 on both rows, so all four points are exact mirrors.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)10, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 45)
		{
			// Level 45 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 to 2 and 11; col01 blocks 2, 10 and 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Entry 2 is "cell32" from col02 through col06.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 adds "cell32" at 7, and col05 at 5 and 7.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entry 5 and has "cell32" in every other entry from 1 to 9.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"blocked",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_45", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 2), (2, 9), (10, 2) and (11, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)10, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 46)
		{
			// Level 46 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// The blocked top corner shrinks by one per column: 0 to 3 in col00, 0 to 2 in col01,
			// 0 to 1 in col02, 0 in col03.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col04 and col05 are equal as separate objects and block 10 and 11.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col06 mixes "cell1" and "cell2": "cell2" at 2 and 5, "cell1" elsewhere up to 8, then
			// blocked 9 to 11.
			col06 = new Array(new object[14]
			{
				"cell1",
				"cell1",
				"cell2",
				"cell1",
				"cell1",
				"cell2",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_46", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// y 3 for the upper pair.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)3),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)3),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 47)
		{
			// Level 47 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 5 to 8 and 11; col01 blocks 6 and 7.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Entry 0 is "cell11" in col04 to col06. "cell31" then fills entry 1 in col04, 1 to 2
			// in col05 and 1 to 3 in col06.
			col04 = new Array(new object[14]
			{
				"cell11",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell2" follows the end of each "cell31" run: entry 3 in col05 and 4 in col06.
			col05 = new Array(new object[14]
			{
				"cell11",
				"cell31",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell11",
				"cell31",
				"cell31",
				"cell31",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_47", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 48)
		{
			// Level 48 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. col00 blocks 0 to 3 and 8 to 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col03 has "cell31" at 6, col04 blocks 6, and col05 has "cell31" at 6.
			col03 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// Entry 10 is "cell31" from col04 to col09, and col04 and col09 also have it at 9.
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"empty",
				"empty",
				"empty"
			});
			// col10 and col11 hold "cell1" near the lower end, at 9 to 10 and 7 to 9.
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col13 blocks 0, 1, 10 and 11 and has "cell" from 3 to 8.
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_48", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points at y 3 and y 8, x 2 and 11.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)3),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)3),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 49)
		{
			// Level 49 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 2, 3, 6 and 7; col01 blocks 2 and 6.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"blocked",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell1" widens toward the middle: entry 6 in col02 and col03, 5 to 6 in col04, 4 to
			// 6 in col05.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"cell1",
				"empty",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 has "cell1" at 4 and "cell2" at 5 and 6.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell2",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_49", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Points (3, 2), (2, 9), (10, 2) and (11, 9).
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)10, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 50)
		{
			// Level 50 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// All fourteen columns are spelled out. "cell02" lines the border: entries 2 to 8 of
			// col00, 3 to 9 of col13, and entry 10 or 11 of the columns between.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell12" sits just inside that border: 2, 8 and 9 in col01, 1 in col02, 10 in col11,
			// 2, 3 and 9 in col12.
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell12",
				"cell12",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell02",
				"cell12",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell02",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"cell02",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"cell02",
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			// col08 to col12 block entry 0, and col00 and col01 block entry 0 or 0 to 1.
			col08 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell12",
				"cell02",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell12",
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell12",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_50", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 51)
		{
			// Level 51 again uses the 14 by 10 size of level 3.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			// offsetY -232 matches the 10 rows, as in level 3.
			match3.offsetY = -232;
			match3.fieldCols = 14;
			match3.fieldRows = 10;
			// col00 blocks 0 to 2 and 9 and has "cell01" at entry 3.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell01",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Entry 3 reads "cell01" in col00 and col01, "cell11" in col02, then "cell31" from
			// col03 to col06.
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"cell01",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell11",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell3",
				"cell1",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col06 has "cell1" at 1, 2 and 4 around that "cell31".
			col06 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell1",
				"cell31",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 03 is placed again, the same one used by level 3.
			createSmth("match3/decor/Level_decor_03", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 3, with y 7 for the lower pair.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)7),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)7)
			});
		}
		else if (levels.Level == 52)
		{
			// Level 52 is 14 by 12 with the base budget of 500 and reuses level 4's decor and bomb
			// points.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 to 2 and 10 to 11; col01 blocks 0 and 11.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 blocks 7, col04 blocks 6 and 7, and "cell31" sits beside them at 8 in both
			// columns.
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell31",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"blocked",
				"blocked",
				"cell31",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col05 has "cell31" at 4 and 5. col06 starts with "cell11" and "cell31" from 1 to 3.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell11",
				"cell31",
				"cell31",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 04 is placed again, the same one used by level 4.
			createSmth("match3/decor/Level_decor_04", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 53)
		{
			// Level 53 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks only entries 4 to 7.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col01 has "cell02" at 3 to 4 and 7 to 8 between "cell" pairs.
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell02",
				"cell02",
				"empty",
				"empty",
				"cell02",
				"cell02",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// "cell12" sits at 2 to 3 and 8 to 9 in col02 and at entry 1 in col03 and col04.
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell12",
				"cell12",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell12",
				"cell12",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell12",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell12",
				"cell02",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 are equal as separate objects, each blocked at 0 and 11.
			col05 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_05", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 54)
		{
			// Level 54 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 to 4 with "cell1" at 7. The blocked corner then shrinks as in level
			// 6.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell1",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Entry 7 is "cell2" from col02 to col04 and "cell1" in col00, col01, col05 and col06.
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col06 blocks entry 8 under "cell1" at 6 and 7.
			col06 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_06", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 6, with decor 06 placed just above.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)4, (float)3),
				new Vector2((float)2, (float)9),
				new Vector2((float)9, (float)4),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 55)
		{
			// Level 55 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 3, 4 and 8 to 11, like level 7's first column.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// col02 has "cell1" at 4 and 5, and col03 has it at 5 and 6.
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"empty",
				"empty",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell3",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			// Entry 5 is "cell2" in col04, col05 and col06.
			col04 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_07", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 56)
		{
			// Level 56 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0, 1, 10 and 11, and col01 has "cell" only at 3 and 8, as in level 8.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell31" appears at 7 to 8 in col03, at 4 to 7 in col04 between blocked 3 and 8, and
			// at 7 to 8 in col05.
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"blocked",
				"cell31",
				"cell31",
				"cell31",
				"cell31",
				"blocked",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty"
			});
			// col06 has "cell2" at entry 7.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_08", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 57)
		{
			// Level 57 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 4 to 6 with "cell02" at 7.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"cell02",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// "cell02" forms a cluster: 4, 5 and 7 in col01, 5 to 7 in col02, with col01 blocking
			// 6.
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"empty",
				"cell02",
				"cell02",
				"blocked",
				"cell02",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell02",
				"cell02",
				"cell02",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col03 has "cell12" at 6 and blocks 11.
			col03 = new Array(new object[14]
			{
				"empty",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell12",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// col05 blocks 3 and has "cell32" at 4 and 5, and "cell02" at 11.
			col05 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"blocked",
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell02",
				"empty",
				"empty"
			});
			// col06 blocks 0 to 3, runs "cell32" from 4 to 9 and ends with "cell12" at 10 and 11.
			col06 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell12",
				"cell12",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_09", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 58)
		{
			// Level 58 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 0 and 11 with "cell01" at 10.
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell01",
				"blocked",
				"empty",
				"empty"
			});
			// "cell01" stays near the lower end: 10 to 11 in col01, 11 in col02 and col03, 10 to
			// 11 in col04, 7 to 10 in col05.
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"cell01",
				"cell01",
				"cell01",
				"blocked",
				"empty",
				"empty"
			});
			// col06 has "cell31" at 5 and "cell1" at 6 to 7, then blocks 8 to 11.
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_10", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 59)
		{
			// Level 59 is 14 by 12 with the base budget of 500.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 blocks 5 and 9 to 11, as level 11's first column does.
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Entry 5 is "cell2" in col01, col02 and col03; col04 has "cell2" at 4 with "cell1" at
			// 5.
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"empty",
				"cell2",
				"empty",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell2",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 and col06 block entry 3 above their "cell1" tags.
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 11 is placed again, with level 11's bomb points below.
			createSmth("match3/decor/Level_decor_11", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 60)
		{
			// Level 60: the column tables, decor 12 and bomb points in this branch repeat level
			// 12's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 block 0 to 3, the same as in level 12.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell01",
				"cell11",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// The two "cell31" diagonals start at col04 entry 5 and col07 entry 4, as in level 12.
			col04 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell01",
				"cell01",
				"cell1",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell01",
				"cell1",
				"cell1",
				"cell1",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell11",
				"cell1",
				"cell1",
				"cell1",
				"cell31",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"cell11",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"cell01",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell1",
				"cell01",
				"cell01",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell11",
				"cell01",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// col12 and col13 are locals again, both blocking 8 to 11.
			Array col12 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_12", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 12.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)4),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)7)
			});
		}
		else if (levels.Level == 61)
		{
			// Level 61: the column tables, decor 13 and bomb points in this branch repeat level
			// 13's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Entry 5 is "cell2" in col04 to col06.
			col04 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_13", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 13.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)10, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 62)
		{
			// Level 62: the column tables, decor 14 and bomb points in this branch repeat level
			// 14's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell02",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell02",
				"cell02",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell02",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell02",
				"cell02",
				"blocked",
				"empty",
				"empty"
			});
			// col04 and col05 begin with "cell12", and col05 and col06 block entries 5 and 6
			// between "cell32" tags.
			col04 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell32",
				"cell",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"blocked",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell32",
				"cell32",
				"cell3",
				"cell3",
				"cell32",
				"blocked",
				"blocked",
				"cell32",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_14", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 14, y 8 for the lower pair.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)8),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)8)
			});
		}
		else if (levels.Level == 63)
		{
			// Level 63: the column tables, decor 15 and bomb points in this branch repeat level
			// 15's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell2",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col04 blocks 4 and 5, with the "cell1" path moving up-left around it.
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell3",
				"blocked",
				"blocked",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell3",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell1",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_15", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 64)
		{
			// Level 64: the column tables, decor 16 and bomb points in this branch repeat level
			// 16's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell1",
				"cell",
				"cell",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// "cell01" narrows from entries 8 to 11 of col02 down to entry 11 alone in col04 to
			// col06.
			col02 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"cell01",
				"cell01",
				"cell01",
				"cell01",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_16", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 65)
		{
			// Level 65: the column tables, decor 17 and bomb points in this branch repeat level
			// 17's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"cell01",
				"cell01",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"empty",
				"cell01",
				"cell01",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"cell11",
				"cell11",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell11",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// The "cell1" ring again fills col03 and col10 from 3 to 8 and entries 3 and 8 between
			// them.
			col03 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col07 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col08 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col09 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell3",
				"cell1",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col10 = new Array(new object[14]
			{
				"empty",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col11 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell01",
				"cell11",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell11",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			Array col12 = new Array(new object[14]
			{
				"blocked",
				"cell01",
				"cell01",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"cell01",
				"blocked",
				"empty",
				"empty"
			});
			Array col13 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Each index holds its own column.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col07,
				col08,
				col09,
				col10,
				col11,
				col12,
				col13
			});
			createSmth("match3/decor/Level_decor_17", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 66)
		{
			// Level 66: the column tables, decor 18 and bomb points in this branch repeat level
			// 18's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell02",
				"empty",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty",
				"cell",
				"cell",
				"cell12",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"empty",
				"cell02",
				"empty",
				"cell",
				"cell3",
				"cell3",
				"cell12",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell12",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// The "cell32" outline again fills col04 from 3 to 8 and entries 3 and 8 of col05 and
			// col06.
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell32",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_18", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 67)
		{
			// Level 67: the column tables, decor 19 and bomb points in this branch repeat level
			// 19's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"empty",
				"empty",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell1",
				"empty",
				"empty",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell3",
				"cell1",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// col05 again holds "cell1" from 0 to 4 and blocks 5.
			col05 = new Array(new object[14]
			{
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"cell1",
				"blocked",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_19", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// The lower pair uses x 3 and 10.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		else if (levels.Level == 68)
		{
			// Level 68: the column tables, decor 20 and bomb points in this branch repeat level
			// 20's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"cell01",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell",
				"cell01",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell11",
				"cell01",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell11",
				"cell1",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"blocked",
				"cell1",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			// col05 and col06 block 0 to 2, and col05 also blocks 7.
			col05 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"blocked",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell31",
				"cell31",
				"cell1",
				"cell1",
				"cell1",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_20", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same four bomb points as level 2.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)2, (float)2),
				new Vector2((float)2, (float)9),
				new Vector2((float)11, (float)2),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 69)
		{
			// Level 69: the column tables, decor 21 and bomb points in this branch repeat level
			// 21's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"empty",
				"empty",
				"empty",
				"cell1",
				"cell",
				"cell",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			// The "cell2" diagonal again runs from col02 entry 5 to col04 entry 7, with "cell1"
			// below it.
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell",
				"cell2",
				"cell1",
				"cell3",
				"cell3",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"blocked",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell2",
				"cell1",
				"cell",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell1",
				"empty",
				"empty",
				"blocked",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			createSmth("match3/decor/Level_decor_21", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 21.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)3, (float)3),
				new Vector2((float)2, (float)9),
				new Vector2((float)10, (float)3),
				new Vector2((float)11, (float)9)
			});
		}
		else if (levels.Level == 70)
		{
			// Level 70, the last branch: the column tables, decor 22 and bomb points repeat level
			// 22's.
			levels.LevelTime = (float)500;
			match3.offsetX = -280;
			match3.offsetY = -280;
			match3.fieldCols = 14;
			match3.fieldRows = 12;
			// col00 and col01 again block 0 to 4 and 8 to 11 around a three-entry opening.
			col00 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col01 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell",
				"cell",
				"cell1",
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"empty",
				"empty"
			});
			col02 = new Array(new object[14]
			{
				"blocked",
				"blocked",
				"blocked",
				"blocked",
				"cell11",
				"cell",
				"cell",
				"cell1",
				"cell1",
				"empty",
				"empty",
				"empty",
				"empty",
				"empty"
			});
			col03 = new Array(new object[14]
			{
				"cell",
				"cell",
				"cell",
				"cell11",
				"cell11",
				"cell3",
				"cell",
				"cell",
				"cell1",
				"cell",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col04 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col05 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			col06 = new Array(new object[14]
			{
				"cell",
				"cell3",
				"cell3",
				"cell31",
				"cell3",
				"cell3",
				"cell3",
				"cell3",
				"cell1",
				"cell3",
				"cell",
				"empty",
				"empty",
				"empty"
			});
			// Mirrored 14-column layout.
			levels.currentLevelcell = new Array(new object[14]
			{
				col00,
				col01,
				col02,
				col03,
				col04,
				col05,
				col06,
				col06,
				col05,
				col04,
				col03,
				col02,
				col01,
				col00
			});
			// Decor prefab 22 is placed again, the highest decor number this method loads.
			createSmth("match3/decor/Level_decor_22", match3.offsetX - match3.spacing / 2, match3.offsetY - match3.spacing / 2, 620);
			// Same points as level 22: each pair sums to 13 in x.
			levels.addBombPos = new Array(new object[4]
			{
				new Vector2((float)4, (float)2),
				new Vector2((float)3, (float)9),
				new Vector2((float)9, (float)2),
				new Vector2((float)10, (float)9)
			});
		}
		// Runs after whichever branch ran. Element 1 of the option at index 16 is compared with 3
		// through the runtime's dynamic equality, so a boxed number equal to 3 passes. Any other
		// value adds nothing.
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[16], string.Empty, new object[1]
		{
			1
		}), 3))
		{
			// Example: level 2 with this option gives 500 + 200 = 700 before the next check.
			levels.LevelTime += (float)200;
		}
		// Levels 8 and above get 50 more, and the two bonuses stack. Level 8 with the option
		// reaches 750, while level 7 with it stays at 700. Both checks also run when no branch
		// matched, adding to LevelTime's earlier value.
		if (levels.Level > 7)
		{
			levels.LevelTime += (float)50;
		}
	}

	/// <summary>
	/// Loads a prefab from a Resources path and spawns one copy at (x, y, z) with no rotation. The
	/// coordinates arrive as object and are converted to float by UnboxSingle, so callers can pass
	/// int values such as 620. The new instance is neither returned nor stored.
	/// </summary>
	public virtual void createSmth(string s, object x, object y, object z)
	{
		// Resources.Load returns null for an unknown path, and the cast then yields null. A loaded
		// asset that is not a GameObject makes the cast throw. An exception here ends Start before
		// addBombPos and the time bonuses are set.
		GameObject val = (GameObject)Resources.Load(s);
		// Quaternion.Euler(0, 0, 0) is the identity rotation, so the prefab keeps the orientation
		// stored in the asset.
		UnityEngine.Object.Instantiate(val, new Vector3(RuntimeServices.UnboxSingle(x), RuntimeServices.UnboxSingle(y), RuntimeServices.UnboxSingle(z)), Quaternion.Euler(0, 0, 0));
	}

	/// <summary>
	/// Empty body; calling it has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
