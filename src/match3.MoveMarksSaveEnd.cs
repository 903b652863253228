/*
 * Runs the match-3 board's per-frame rules for the end of a level: marking gems in move-count or
 * bright-add play, the one-time tutorial steps, the end-of-level checks, and a debug dump of the
 * board. TheEnd drives the flow. It recounts live cells and uses the stored cycle counters in
 * PlayerOptions[16] and [21] to pick one of three things: switch into addMode, switch into
 * addModeBright, or set allSymbols to 16. Once an end condition holds, it calls saveGameHere
 * exactly once behind endLevel. saveGameHere advances those same counters, so what it writes
 * decides the mode TheEnd picks on the next level. study sets darkScreenLock and raises cellList,
 * which holds back both the recount and the save while a tutorial step runs.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class match3 : MonoBehaviour
{
	/// <summary>
	/// Runs each frame. It marks one gem with the move-mode particle once the timer passes 0.24 s.
	/// After that it marks again only when movesSinceMark reaches 3.
	/// </summary>
	public virtual void MoveCountModeFunc()
	{
		// BrightGemsTime is never reset in this method. Once it passes 0.24 s it stays past, and
		// every later mark depends only on movesSinceMark.
		BrightGemsTime += Time.deltaTime;
		// brightCheck makes this reset happen only once. The first mark then lands on the first
		// frame after 0.24 s.
		if ((!(BrightGemsTime <= 0.1f)) && brightCheck == 0)
		{
			BrightGemMode = 0;
			brightCheck = 1;
		}
		if (BrightGemMode == 0 || movesSinceMark >= 3)
		{
			if (!(BrightGemsTime <= 0.24f))
			{
				if (MoveCountMode || addModeBright)
				{
					// Setting i to 0 retries with a new random cell, and setting i to 50 ends
					// the loop. So each pass marks one gem, however many cells are rejected,
					// unless ten draws a cell find none to mark.
					for (int i = 0, draws = 0; i < 2 && draws < maxCellDraws; i++, draws++)
					{
						// Integer Random.Range excludes its max, so col falls in 0..fieldCols-1
						// and row in 0..fieldRows-1.
						int col = UnityEngine.Random.Range(0, fieldCols);
						int row = UnityEngine.Random.Range(0, fieldRows);
						// In addMode, the locked rectangle is rejected with its bounds included.
						// With fieldLockedCmin 2 and fieldLockedCmax 4, columns 2, 3 and 4 are all
						// redrawn.
						if (addMode && col > fieldLockedCmin - 1 && col < fieldLockedCmax + 1 && row > fieldLockedRmin - 1 && row < fieldLockedRmax + 1)
						{
							i = 0;
						}
						else if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, row), "GemBomb01") && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, row), "GemBomb02") && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, row), "GemBomb03") && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, row), "GemBomb04") && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, row), "unUsed"))
						{
							// Each sprite is expected to hold a child named "plane", and the
							// particle is parented under it.
							object planeObj = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[col], string.Empty, row), "transform"), "Find", new object[1]
							{
								"plane"
							}, typeof(MonoBehaviour));
							if (!(planeObj is Transform))
							{
								planeObj = RuntimeServices.Coerce(planeObj, typeof(Transform));
							}
							Transform plane = (Transform)planeObj;
							// A plane with exactly one child has no particle yet. Attaching one
							// raises its childCount to 2, so a gem that is already marked is drawn
							// again instead of getting a second mark.
							if (plane.transform.childCount == 1)
							{
								GameObject particlePrefab = (GameObject)Resources.Load("particles/match3/p_moveMode");
								// The world position uses the same layout as the rest of the
								// board, col * spacing + offsetX. With spacing 50 and offsetX 100,
								// column 3 sits at x 250.
								GameObject particle = (GameObject)Instantiate((UnityEngine.Object)particlePrefab, new Vector3((float)(col * spacing + offsetX), (float)(row * spacing + offsetY), 400f), Quaternion.Euler(0f, 0f, 0f));
								particle.transform.parent = plane.transform;
								i = 50;
								brightCountBorn++;
								// Records where the latest mark was placed so the tutorial code
								// can point at it.
								h_studying.studyPosBright = new Vector2((float)(col * spacing + offsetX), (float)(row * spacing + offsetY));
							}
							else
							{
								i = 0;
							}
						}
						else
						{
							i = 0;
						}
					}
				}
				// These resets run even when neither mode flag allowed a mark, so movesSinceMark
				// drops to 0 either way.
				BrightGemMode = 1;
				movesSinceMark = 0;
			}
		}
	}

	public virtual void saveGameHere()
	{
		// saveOnce is cleared further down, so repeated calls from TheEnd write the save only
		// once.
		if (saveOnce)
		{
			int nextLevel = levels.Level + 1;
			// Level 69 stores 23 as its next level rather than 70.
			if (nextLevel == 70)
			{
				nextLevel = 23;
			}
			RuntimeServices.SetSlice(saveGame.PlayerOptions[8], string.Empty, 1, nextLevel);
			saveStatistics();
			// The short-time achievement requires timed mode 1 and a finish within 20% of
			// LevelTime plus pause time. With LevelTime 100 and pauseTime 5, the limit is 25 s.
			if (m3_timeLine.timeGameMode == 1 && !MoveCountMode && !(Time.timeSinceLevelLoad > levels.LevelTime * 0.2f + darkScreen.pauseTime) && CshortTimeNon)
			{
				RuntimeServices.SetSlice(saveGame.achOptions[4], string.Empty, 1, 1);
				h_menu_shop.newAcheve = true;
			}
			C10levels++;
			if (C10levels >= 10 && C10levelsNon)
			{
				RuntimeServices.SetSlice(saveGame.achOptions[1], string.Empty, 1, 1);
				h_menu_shop.newAcheve = true;
			}
			int optionValue = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[13], string.Empty, 1));
			// Values above 8 are reset to 1, and values of 8 or less are written back unchanged.
			if (optionValue > 8)
			{
				optionValue = 1;
			}
			RuntimeServices.SetSlice(saveGame.PlayerOptions[13], string.Empty, 1, optionValue);
			int cycleCount = default(int);
			// PlayerOptions[16] starts at 2 when empty and then cycles 3, 1, 2, 3, … Each wrap
			// from 3 adds one to PlayerOptions[17]. TheEnd starts addMode when this value reads 3.
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[16], string.Empty, 1), 0))
			{
				RuntimeServices.SetSlice(saveGame.PlayerOptions[16], string.Empty, 1, 2);
			}
			else
			{
				optionValue = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[16], string.Empty, 1), 1));
				if (optionValue == 4)
				{
					cycleCount = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[17], string.Empty, 1), 1));
					RuntimeServices.SetSlice(saveGame.PlayerOptions[17], string.Empty, 1, cycleCount);
					optionValue = 1;
				}
				RuntimeServices.SetSlice(saveGame.PlayerOptions[16], string.Empty, 1, optionValue);
			}
			// cycleCount stays 0 unless a wrap happened on this call. The 3000-point bonus
			// therefore applies only on a wrap that pushes PlayerOptions[17] past 25.
			if (cycleCount > 25)
			{
				pointsCount += 3000;
			}
			allPointsCount += pointsCount;
			if (timedPlayingTime > 0 && !MoveCountMode)
			{
				// Worked example: curTime 60, pauseTime 0, timedPlayingTime 60 and LevelTime 100
				// give timeRatio 1. The bonus is then 550 - 300 * 60 / 100 = 370.
				float elapsed = curTime - darkScreen.pauseTime;
				float timeRatio = (timedPlayingTime - darkScreen.pauseTime) / elapsed;
				int timeBonus = (int)((550f - 300f * elapsed / (float)(levels.LevelTime + darkScreen.pauseTime)) * timeRatio);
				pointsStatistics[6] = timeBonus;
				// The bonus goes into both totals because pointsCount was already folded into
				// allPointsCount above.
				allPointsCount += timeBonus;
				pointsCount += timeBonus;
			}
			RuntimeServices.SetSlice(saveGame.PlayerOptions[7], string.Empty, 1, allPointsCount);
			RuntimeServices.SetSlice(saveGame.PlayerOptions[14], string.Empty, 1, gemsLevel);
			int counter = default(int);
			// PlayerOptions[19] starts at 2 when empty and then cycles through 1 to 5.
			if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[19], string.Empty, 1), 0))
			{
				counter = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[19], string.Empty, 1), 1));
				if (counter > 5)
				{
					counter = 1;
				}
			}
			else
			{
				counter = 2;
			}
			RuntimeServices.SetSlice(saveGame.PlayerOptions[19], string.Empty, 1, counter);
			saveOnce = false;
			// Adds this level's BrightGemsCount to the running total in PlayerOptions[10].
			counter = ((!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[10], string.Empty, 1), 0)) ? RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[10], string.Empty, 1), BrightGemsCount)) : BrightGemsCount);
			RuntimeServices.SetSlice(saveGame.PlayerOptions[10], string.Empty, 1, counter);
			int brightValue = default(int);
			// PlayerOptions[21] starts at 2 and keeps rising through 4 and beyond. It drops back
			// to 1 only when a level played in addModeBright is saved. TheEnd switches to
			// addModeBright while this value is 4 or more.
			if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 0))
			{
				brightValue = default(int);
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 4)))
				{
					brightValue = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 1));
				}
				else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 4)) && !addModeBright)
				{
					brightValue = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 1));
				}
				else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 4)) && addModeBright)
				{
					brightValue = 1;
				}
				RuntimeServices.SetSlice(saveGame.PlayerOptions[21], string.Empty, 1, brightValue);
			}
			else
			{
				RuntimeServices.SetSlice(saveGame.PlayerOptions[21], string.Empty, 1, 2);
			}
			if (levels.Level >= 7)
			{
				// Only new values below 14 with M3Chaine, or below 4 without it, are stored. The
				// counter therefore stops rising at 13 or at 3.
				int chainValue = ((!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[23], string.Empty, 1), 0)) ? RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(saveGame.PlayerOptions[23], string.Empty, 1), 1)) : 1);
				if (M3Chaine && chainValue < 14)
				{
					RuntimeServices.SetSlice(saveGame.PlayerOptions[23], string.Empty, 1, chainValue);
				}
				else if (!M3Chaine && chainValue < 4)
				{
					RuntimeServices.SetSlice(saveGame.PlayerOptions[23], string.Empty, 1, chainValue);
				}
			}
			saveGame.mustSave = 4;
			StartCoroutine(backToHouse());
		}
	}

	public virtual void study()
	{
		if (studyDelay)
		{
			// The cell tutorial starts once, on any level above 1. Raising cellList keeps TheEnd
			// from ending the level before cellCreate runs.
			if (studyCellFirst == 0 && studyOnce == 1 && levels.Level > 1)
			{
				h_studying.study = 5;
				darkScreenLock = true;
				cellList++;
				studyOnce = 2;
				studyCellFirst = 1;
				RuntimeServices.SetSlice(saveGame.PlayerOptions[28], string.Empty, 1, 1);
			}
			if (studyOnce == 2)
			{
				studyOnceTime += Time.deltaTime;
				if (!(studyOnceTime < 1))
				{
					// This inverts the board layout, pos = index * spacing + offset, with
					// truncation. With spacing 50 and offsetX 100, x = 250 gives column 3.
					cellCreate((int)((h_studying.studyPos.x - (float)offsetX) / (float)spacing), (int)((h_studying.studyPos.y - (float)offsetY) / (float)spacing));
					timeStart = curTime;
					studyDelay = false;
					studyOnce = 3;
				}
			}
			// Both tutorial timers advance only while studyDelay holds, and each branch clears
			// studyDelay when it finishes.
			if (studyFreezeFirst == 1)
			{
				studyFrTime += Time.deltaTime;
				if (!(studyFrTime <= 1f))
				{
					object prefab = resourceAll[12];
					if (!(prefab is UnityEngine.Object))
					{
						prefab = RuntimeServices.Coerce(prefab, typeof(UnityEngine.Object));
					}
					object instance = Instantiate((UnityEngine.Object)prefab, new Vector3(h_studying.studyPosFreeze.x, h_studying.studyPosFreeze.y, 470), Quaternion.Euler(0, 0, 0));
					if (!(instance is GameObject))
					{
						instance = RuntimeServices.Coerce(instance, typeof(GameObject));
					}
					GameObject freezeObj = (GameObject)instance;
					freezeObj.transform.parent = studyFrObj.transform;
					// The instance is placed at studyPosFreeze and then moved to local x and z of
					// 0 under studyFrObj. Its local y is kept.
					Vector3 localPosition = freezeObj.transform.localPosition;
					localPosition.x = 0;
					freezeObj.transform.localPosition = localPosition;
					localPosition = freezeObj.transform.localPosition;
					localPosition.z = 0;
					freezeObj.transform.localPosition = localPosition;
					music_sounds_match3.numSoundM3bb = 62;
					studyFreezeFirst = 2;
					studyDelay = false;
				}
			}
		}
	}

	public virtual void TheEnd()
	{
		// Every 0.08 s the live cells are recounted while cellList seems empty. The result
		// replaces cellList, and checkCell is zeroed after each pass.
		if (cellList <= 0 && allSymbols == -1 && !MoveCountMode && !addModeBright)
		{
			endLevelDelay += Time.deltaTime;
			if (!(endLevelDelay <= 0.08f))
			{
				for (int i = 0; i < fieldCols; i++)
				{
					for (int j = 0; j < fieldRows; j++)
					{
						if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellAliveArray[i], string.Empty, j), 1))
						{
							checkCell++;
						}
					}
				}
				cellList = checkCell;
				if (cellList == 0)
				{
					// PlayerOptions[16] is tested before [21]. When both match, addMode wins.
					if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[16], string.Empty, 1), 3))
					{
						allSymbols = 0;
						addMode = true;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.GetSlice(saveGame.PlayerOptions[21], string.Empty, 1), 4)))
					{
						addModeBright = true;
					}
					else
					{
						// allSymbols 16 meets the save condition below on the same frame.
						allSymbols = 16;
						addMode = false;
					}
				}
				checkCell = 0;
				endLevelDelay = 0f;
			}
		}
		if (allSymbols >= 16 && !endLevel && !MoveCountMode && !darkScreenLock)
		{
			saveGameHere();
			endLevel = true;
			timeOverLock = true;
		}
		// This branch reuses endLevelDelay. It cannot overlap the recount above, which excludes
		// MoveCountMode.
		if (MoveCount <= 0 && MoveCountMode && !endLevel)
		{
			endLevelDelay += Time.deltaTime;
			if (!(endLevelDelay <= 1.4f))
			{
				saveGameHere();
				endLevel = true;
				timeOverLock = true;
			}
		}
		if (brightCount <= 0 && addModeBright && !endLevel && !darkScreenLock)
		{
			saveGameHere();
			endLevel = true;
			timeOverLock = true;
		}
	}

	public virtual void TESTdata()
	{
		bool clicked = false;
		// A right-click compares every cell's sprite name with its grid entry plus "(Clone)", the
		// suffix Unity gives to instantiated copies. Each mismatch is collected and logged.
		if (Input.GetMouseButtonDown(1))
		{
			clicked = true;
		}
		if (clicked)
		{
			Array errorList = new Array();
			string message = null;
			Debug.Log("==========================================================");
			for (int i = 0; i < fieldCols; i++)
			{
				for (int j = 0; j < fieldRows; j++)
				{
					object expected = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetSlice(grid[i], string.Empty, j), "(Clone)");
					if (!(expected is string))
					{
						expected = RuntimeServices.Coerce(expected, typeof(string));
					}
					string expectedName = (string)expected;
					if (!RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[i], string.Empty, j), "name"), expectedName))
					{
						object line = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Ind = ", i), j), "  "), UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[i], string.Empty, j), "name")), " != "), RuntimeServices.GetSlice(grid[i], string.Empty, j));
						if (!(line is string))
						{
							line = RuntimeServices.Coerce(line, typeof(string));
						}
						message = (string)line;
						errorList.Push(message);
					}
				}
			}
			Debug.Log(RuntimeServices.op_Addition("ERROR LIST = ", errorList));
		}
	}
}
