/*
 * Drives timed events on a match-3 field held in untyped column objects that are read and written
 * through runtime slice helpers. glossyField raises a glossy flag in a short window of each cycle.
 * BornCells spawns live cells at random free slots while too few are alive. Two bonuses mark gems
 * for removal: BonusLightningFunc strikes random cells and draws bolts between them, and
 * BonusBreakFunc lets the player click one cell. Both push names and positions onto bombDelList
 * and bombDelListInd, set isSwapping, and call findAndRemoveMatches only when M3Chaine is set.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class match3 : MonoBehaviour
{
	
	/// <summary>
	/// Reads element row of an untyped column through the runtime indexer, which is what the empty
	/// member name passed to GetSlice selects.
	/// </summary>
	private static object slotAt(object column, int row)
	{
		return RuntimeServices.GetSlice(column, string.Empty, new object[] { row });
	}
	
	/// <summary>
	/// Compares with runtime equality, so a boxed slot value can be checked against either an int
	/// or a string.
	/// </summary>
	private static bool slotEquals(object column, int row, object value)
	{
		return RuntimeServices.EqualityOperator(slotAt(column, row), value);
	}
	
	private static void setSlot(object column, int row, object value)
	{
		RuntimeServices.SetSlice(column, string.Empty, new object[] { row, value });
	}
	
	public virtual void glossyField()
	{
		// Flags are true only while curTime - gLastTime is in [5, 5.2). For example, with
		// gLastTime 10, curTime 15.1 gives true, and curTime 15.3 clears the flags and moves
		// gLastTime to 15.3, so the next window opens at 20.3.
		if (!(curTime < gLastTime + 5) && !(curTime >= gLastTime + 5.2f))
		{
			glossy = true;
			globalGlossy = true;
		}
		else
		{
			if (!(curTime >= gLastTime + 5))
			{
				glossy = false;
				globalGlossy = false;
			}
			else
			{
				if (!(curTime <= gLastTime + 5.2f))
				{
					glossy = false;
					globalGlossy = false;
					gLastTime = curTime;
				}
			}
		}
	}
	
	public virtual void BornCells()
	{
		int halfCells = cellsCount/2;

		float elapsed;
		int attempt, col = 0, row = 0;
		
		// Runs only while cellList is between 1 and halfCells - 1. With cellsCount 20, halfCells
		// is 10, so 3 live cells qualify and 10 do not.
		if (cellList>0 && cellList < halfCells)
		{
          	// timeLock keeps timeStart from being reset on every call until the count climbs back
          	// to half.
          	if (!(timeLock))
			{
				timeStart = Time.timeSinceLevelLoad;
				timeLock = true;
			}
			
			elapsed = curTime - timeStart - BornCellsDelay;
			
			// Spawning waits 24 s in time mode 1 and 35 s in mode 0, counted from timeStart after
			// subtracting BornCellsDelay.
			if (elapsed > 24 && m3_timeLine.timeGameMode==1 || elapsed > 35 && m3_timeLine.timeGameMode==0)
			{
              	// A miss sets attempt to 0, which the increment turns into 1, so drawing repeats
              	// until a slot is dead and neither "empty" nor "blocked". A hit sets attempt to 5
              	// to leave the loop.
              	for (attempt = 0; attempt < 2; attempt++)
				{
					// Random.Range with int arguments excludes the upper bound, so every column
					// and row can be picked here.
					col = UnityEngine.Random.Range(0, fieldCols);
					row = UnityEngine.Random.Range(0, fieldRows);
				
					if (slotEquals(cellAliveArray[col], row, 0) && !slotEquals(levels.currentLevelcell[col], row, "empty") && !slotEquals(levels.currentLevelcell[col], row, "blocked"))
					{
						// On the first spawn with hints on, no cell is created; studyDelay and
						// studyOnce are set instead.
						if (studyCellFirst == 0 && studyOnce == 0 && window_options.optionsHints == 1)
						{
							studyDelay = true;
							studyOnce = 1;
						}
						else
						{
							cellCreate(col, row);
						}
						
						timeStart = curTime;
						BornCellsDelay = 0;
						attempt = 5;
						oncePlus = 0;
					}
					else
					{
						attempt = 0;
					}
				}
				
				// cellList is recounted from cellAliveArray rather than incremented, so it matches
				// the field after the spawn.
				int aliveCount = 0;
				for (int i = 0; i < fieldCols; i++)
				{
	              	for (int j = 0; j < fieldRows; j++)
					{
						if (slotEquals(cellAliveArray[i], j, 1))
						{
							aliveCount++;
						}
					}
				}
				
				oncePlus = 1;
				cellList = aliveCount;
				// The hint position is the world position of the last drawn cell.
				h_studying.studyPos = new Vector2(col * spacing + offsetX, row * spacing + offsetY);
			}
		}
		else
		{
			if (cellList>=halfCells)
			{
				// Reaching half releases timeLock, so the next drop below half starts a fresh
				// timer.
				timeLock = false;
			}
		}
	}
	
	public virtual void cellCreate(int col, int row)
	{
		// The instance is stored first because the next line reads it back through slotAt to play
		// "cell_born".
		setSlot(cellArray[col], row, UnityEngine.Object.Instantiate((UnityEngine.Object)resourceAll[0], new Vector3(col * spacing + offsetX, row * spacing + offsetY, 550), Quaternion.Euler(90, 180, 0)));
		
		UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(slotAt(cellArray[col], row), "animation"), "Play", new object[]{("cell_born")}, typeof(MonoBehaviour));
		setSlot(cellAliveArray[col], row, 1);
		UnityEngine.Object.Instantiate((UnityEngine.Object)resourceAll[2], new Vector3(col * spacing + offsetX, row * spacing + offsetY, 530), Quaternion.Euler(180, 0, 0));
	}
	
	public virtual void bonusFXCreate(string path, int x, int y, int mode)
	{
		GameObject effect = ((GameObject)Resources.Load(path));
		
		// Mode 0 treats x and y as grid indices and converts them to world coordinates. Mode 1
		// uses them as world coordinates. Any other mode spawns nothing.
		if (mode == 0)
		{
			UnityEngine.Object.Instantiate(effect, new Vector3(x * spacing + offsetX, y * spacing + offsetY, 300), Quaternion.Euler(0, 0, 0));
		}
		else
		{
			if (mode == 1)
			{
				UnityEngine.Object.Instantiate(effect, new Vector3(x, y, 300), Quaternion.Euler(0, 0, 0));
			}
		}
	}
	
	public virtual void BonusLightningFunc()
	{
		string gemName = null;
		Vector2 cellPos = default(Vector2);
		int strikeCount = 10;
		UnityScript.Lang.Array sorted = new UnityScript.Lang.Array();
		UnityScript.Lang.Array struck = new UnityScript.Lang.Array();
		int attempt, col, row, duplicates, index;
		
		for (attempt = 0; attempt < strikeCount; attempt++)
		{
			col = UnityEngine.Random.Range(0, fieldCols);
			row = UnityEngine.Random.Range(0, fieldRows);
			duplicates = 0;
			
			// In addMode, draws inside the locked rectangle are retried without using up an
			// attempt.
			if (addMode && col > fieldLockedCmin - 1 && col < fieldLockedCmax + 1 && row > fieldLockedRmin - 1 && row < fieldLockedRmax + 1)
			{
				attempt--;
			}
			else
			{
              	if (!slotEquals(grid[col], row, "GemBomb01") && !slotEquals(grid[col], row, "GemBomb02") && !slotEquals(grid[col], row, "GemBomb03") && !slotEquals(grid[col], row, "GemBomb04") && !slotEquals(grid[col], row, "unUsed"))
				{
					index = 0;
					
					// duplicates counts cells already queued in bombDelListInd. Every struck cell
					// is queued there at once, so the cells struck in one call are distinct.
					for (; index < (bombDelListInd.length); index++)
					{
						if (col == ((Vector2)bombDelListInd[index]).x && row == ((Vector2)bombDelListInd[index]).y)
						{
							duplicates++;
							index = 50;
						}
					}
					
					if (duplicates == 0)
					{
						gemName = (string)slotAt(grid[col], row);
						cellPos = new Vector2(col, row);
						bombDelList.Push(gemName);
						bombDelListInd.Push(cellPos);
						struck.Push(cellPos);
						bonusFXCreate("particles/match3/bonusLightning", col, row, 0);
					}
				}
				
				// If the last try still leaves fewer than strikeCount struck cells, the loop keeps
				// drawing, so struck always holds strikeCount cells.
				if (attempt == strikeCount - 1 && struck.length < strikeCount)
				{
					attempt--;
				}
			}
		}
		
		// Selection sort by column. Because the comparison is >=, ties go to the later entry, and
		// sorted ends in ascending x.
		int step = 0;
		
        for (; step < strikeCount; step++)
		{
			int minX = 99;
			int minIndex = 0;
			
			
			for (int k = 0; k < struck.length; k++)
			{
				if ((minX >= ((Vector2)struck[k]).x))
				{
					minX = (int)((Vector2)struck[k]).x;
					minIndex = k;
				}
			}
			
			sorted.Push(struck[minIndex]);
			struck.RemoveAt(minIndex);
		}
		
		step = 0;
		
      	// One bolt joins each consecutive pair of sorted cells, giving strikeCount - 1 bolts.
      	for (; step < strikeCount - 1; step++)
		{
			int fromX = (int)((((Vector2)sorted[step]).x * spacing) + offsetX);
			int fromY = (int)((((Vector2)sorted[step]).y * spacing) + offsetY);
			int toX = (int)((((Vector2)sorted[step + 1]).x * spacing) + offsetX);
			int toY = (int)((((Vector2)sorted[step + 1]).y * spacing) + offsetY);
			
			GameObject bolt = ((GameObject)(UnityEngine.Object.Instantiate((UnityEngine.Object)resourceAll[22], new Vector3(fromX, fromY, 200), Quaternion.Euler(0, 0, 0))));
			float length = Mathf.Sqrt(Mathf.Pow(toX - fromX, 2) + Mathf.Pow(toY - fromY, 2));
			// The arccos of dx/length gives an angle in degrees. For example, dx 30 and dy -40
			// give a length of 50 and 53.13°; a negative dy maps this to 306.87°.
			float angle = Mathf.Acos((toX - fromX) / length) * 57.295776f;
			float upAngle;
			
			if (toY - fromY >= 0)
			{
				upAngle = angle;
				
				bolt.transform.eulerAngles = new Vector3(bolt.transform.eulerAngles.x, bolt.transform.eulerAngles.y, upAngle);
			}
			else
			{
				if (toY - fromY < 0)
				{
					float downAngle = 360 - angle;
					
					bolt.transform.eulerAngles = new Vector3(bolt.transform.eulerAngles.x, bolt.transform.eulerAngles.y, downAngle);
					
				}
			}
			
			// The prefab's x scale is set to the distance between the cells, so the bolt spans
			// from one cell to the next.
			float scaleX = length;
			
			bolt.transform.localScale = new Vector3(scaleX, bolt.transform.localScale.y, bolt.transform.localScale.z);
		}
		
		isSwapping = true;
		music_sounds_match3.numSoundM3bb = 64;
		
		if (M3Chaine)
		{
			findAndRemoveMatches();
		}
		
		dontLookTime = 0;
	}
	
	public virtual void BonusBreakFunc()
	{
		
		if (m3_button_break.bonusBreak == 1)
		{
			hintlastTime = curTime;
			dontLookTime = 0;
			
			// The cursor is created once per break session; bonusBcursorOnce is cleared again on
			// pick or cancel.
			if (bonusBcursorOnce == 0)
			{
              	bonusBreakCursor = ((GameObject)(UnityEngine.Object.Instantiate((UnityEngine.Object)resourceAll[23], new Vector3(0, 999, 200), Quaternion.Euler(0, 0, 0))));
				bonusBcursorOnce = 1;
			}
			
			Ray mouseRay;
			mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			bonusBreakCursor.transform.position = new Vector3(mouseRay.origin.x, mouseRay.origin.y, 200);
			
			int col, row;
			string gemName;
			Vector2 cellPos;
			
			if (Input.GetMouseButtonUp(0))
			{
				// Rounds to the nearest cell centre. With offsetX 0 and spacing 50, x = 70 gives
				// ceil(0.9) = 1, and x values above 25 up to 75 map to column 1.
				col = ((int)(Mathf.Ceil((ray2.origin.x - offsetX - 0.5f * spacing) / spacing)));
				row = ((int)(Mathf.Ceil((ray2.origin.y - offsetY - 0.5f * spacing) / spacing)));
				
				if (col >= 0 && col < fieldCols && row >= 0 && row < fieldRows && !slotEquals(grid[col], row, "unUsed"))
				{
					if (!(addMode && col > fieldLockedCmin - 1 && col < fieldLockedCmax + 1 && row > fieldLockedRmin - 1 && row < fieldLockedRmax + 1))
					{
		              	gemName = (string)slotAt(grid[col], row);
						cellPos = new Vector2(col, row);
						
						bombDelList.Push(gemName);
						bombDelListInd.Push(cellPos);
						
						// Ends break mode after one pick. checkBreakOnce and a zeroed
						// timeBreakDelay defer removal to the check below.
						m3_button_break.bonusBreak = 0;
						UnityEngine.Object.Destroy(bonusBreakCursor);
						m3_menu.m3Mech = 4;
						bonusBcursorOnce = 0;
						bonusBreakCount = 0;
						isSwapping = true;
						music_sounds_match3.numSoundM3bb = 56;
						checkBreakOnce = 1;
						timeBreakDelay = 0;
					}
				}
			}
			
			// A right-button release, or a left press with x below -330, cancels the bonus and
			// sets bonusBreak to 2.
			if (Input.GetMouseButtonUp(1) || Input.GetMouseButtonDown(0) && ray2.origin.x < -330)
			{
				bonusBcursorOnce = 0;
				m3_button_break.bonusBreak = 2;
				UnityEngine.Object.Destroy(bonusBreakCursor);
			}
		}
		
		// This runs on every call, so about 0.1 s after a pick findAndRemoveMatches runs exactly
		// once.
		timeBreakDelay += Time.deltaTime;
		
		if (M3Chaine && timeBreakDelay > 0.1f && checkBreakOnce == 1)
		{
			findAndRemoveMatches();
			checkBreakOnce = 0;
		}
	}
}
