/*
 * Places bonus gems on the board and shows hint particles over gems that could be moved into a
 * match. AddBombs writes each BombList entry into grid and replaces the sprite at that cell with
 * the bonus prefab. Hint runs on a timer and on a request flag from m3_button_clock. It fills
 * hintGemsList through HintPossiblesRND or HintPossiblesChaine, picks one entry at random and
 * spawns a particle over it. HintPossibles rebuilds hintGemsList as Vector2 board positions by
 * scanning every usable cell for nearby gem patterns, and it adds bomb gems directly. The hint
 * code keeps its state in hintOnlyOne, hintlastTime and hintDelete between calls.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class match3 : MonoBehaviour {
	/// <summary>
	/// Each BombList entry is read as a list of column, row and bonus name; the name is stored in
	/// grid and is also the Resources path under match3/.
	/// </summary>
	public virtual void AddBombs () {
		int a;
		for(a= 0;a<BombList.length;a++)
		{
			IList bomb = (IList)BombList[a];
			int bombCol = System.Convert.ToInt32(bomb[0]);
			int bombRow = System.Convert.ToInt32(bomb[1]);
			((IList)grid[bombCol])[bombRow] = bomb[2];
			getBonusFX(bombCol, bombRow);
			string bonusName = "match3/" + bomb[2];
			GameObject bonusObj = (GameObject)Resources.Load(bonusName);
			// The old sprite is destroyed only when the stored cell value is a Unity object; any
			// other value casts to null and is simply overwritten in spriteArray.
			UnityEngine.Object bombSprite = Cell(spriteArray, bombCol, bombRow) as UnityEngine.Object;
			if(bombSprite != null)
				Destroy(bombSprite);
			((IList)spriteArray[bombCol])[bombRow] = (GameObject)Instantiate(bonusObj, new Vector3((bombCol * spacing) + offsetX, (bombRow * spacing) + offsetY, 490), Quaternion.Euler(90, 180, 0));
		}
	}

	public virtual void Hint () {
		float timeStamp = Time.timeSinceLevelLoad;
		int hintIndex;
		GameObject hintPrefab;
		GameObject hintParticle;
		// Timed hints run in a cycle, and only while hints are enabled in options. After a hint at
		// time T, a call after T+3 re-arms hintOnlyOne, and the next hint appears only after T+7.
		// For example, a hint at 10 s re-arms after 13 s and the next shows after 17 s.
		if(timeStamp > (hintlastTime + 7) && window_options.optionsHints == 1 && hintOnlyOne)
		{
			hintDelete = false;
			if(!M3Chaine)
				HintPossiblesRND();
			else
				HintPossiblesChaine();
			if(hintGemsList.length > 0)
			{
				// Random.Range with int arguments excludes the upper bound, so the index stays
				// between 0 and length-1.
				hintIndex = Random.Range(0, hintGemsList.length);
				// x and y are the board column and row, mapped to world space with the same
				// spacing and offsets that AddBombs uses.
				Vector3 hintGem = HintGemVector(hintGemsList[hintIndex]);
				if(!M3Chaine)
				{
					hintParticle = (GameObject)Instantiate((UnityEngine.Object)resourceAll[21], new Vector3((hintGem.x * spacing) + offsetX, (hintGem.y * spacing) + offsetY, 400), Quaternion.Euler(0, 0, 0));
				}
				else
				{
					hintPrefab = (GameObject)Resources.Load("particles/match3/p_hintChaine");
					hintParticle = (GameObject)Instantiate(hintPrefab, new Vector3((hintGem.x * spacing) + offsetX, (hintGem.y * spacing) + offsetY, 400), Quaternion.Euler(0, 0, 0));
					// In chain mode, z picks the particle's rotation: 1 gives 90, -1 gives 270, 2
					// gives 180 and -2 gives 0 degrees. Any other z, including the 0 a Vector2
					// entry converts to, keeps the zero spawn rotation.
					if(hintGem.z == 1)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 90;
						hintParticle.transform.eulerAngles = angles;
					}
					else if(hintGem.z == -1)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 270;
						hintParticle.transform.eulerAngles = angles;
					}
					else if(hintGem.z == 2)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 180;
						hintParticle.transform.eulerAngles = angles;
					}
					else if(hintGem.z == -2)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 0;
						hintParticle.transform.eulerAngles = angles;
					}
				}
			}
			// These are reset even when no candidate was found, so an empty result still waits a
			// full cycle before the next try.
			hintOnlyOne = false;
			hintlastTime = timeStamp;
		}
		else if((timeStamp > hintlastTime+3) && hintOnlyOne == false)
		{
			hintOnlyOne = true;
		}
		// A request from m3_button_clock forces a hint whatever the timer and options say, and
		// both blocks can run in the same call.
		if(m3_button_clock.canCreateHint == 1)
		{
			if(!M3Chaine)
				HintPossiblesRND();
			else
				HintPossiblesChaine();
			if(hintGemsList.length > 0)
			{
				// Unlike the timed path, hintDelete is cleared here only when a candidate exists.
				hintDelete = false;
				hintIndex = Random.Range(0, hintGemsList.length);
				Vector3 hintGem = HintGemVector(hintGemsList[hintIndex]);
				if(!M3Chaine)
				{
					hintParticle = (GameObject)Instantiate((UnityEngine.Object)resourceAll[21], new Vector3((hintGem.x * spacing) + offsetX, (hintGem.y * spacing) + offsetY, 400), Quaternion.Euler(0, 0, 0));
				}
				else
				{
					hintPrefab = (GameObject)Resources.Load("particles/match3/p_hintChaine");
					hintParticle = (GameObject)Instantiate(hintPrefab, new Vector3((hintGem.x * spacing) + offsetX, (hintGem.y * spacing) + offsetY, 400), Quaternion.Euler(0, 0, 0));
					if(hintGem.z == 1)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 90;
						hintParticle.transform.eulerAngles = angles;
					}
					else if(hintGem.z == -1)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 270;
						hintParticle.transform.eulerAngles = angles;
					}
					else if(hintGem.z == 2)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 180;
						hintParticle.transform.eulerAngles = angles;
					}
					else if(hintGem.z == -2)
					{
						Vector3 angles = hintParticle.transform.eulerAngles;
						angles.z = 0;
						hintParticle.transform.eulerAngles = angles;
					}
				}
			}
			hintOnlyOne = false;
			hintlastTime = timeStamp;
			// Setting the flag to 2 stops the request from firing again on the next call, and the
			// timed cycle restarts from now.
			m3_button_clock.canCreateHint = 2;
			hintlastTime = Time.timeSinceLevelLoad;
		}
	}

	public virtual void HintPossibles () {
		Vector2 hintGems;
		// The list is replaced, not appended to, so each scan starts empty.
		hintGemsList = new Array();
		int a = 0;
		int b;
		int i;
		for(a= 0;a<fieldCols;a++)
		{
			for(b=0;b<fieldRows;b++)
			{
				// With addMode set, cells in the locked rectangle are skipped. For ints, "> min -
				// 1" and "< max + 1" are inclusive bounds, so columns fieldLockedCmin through
				// fieldLockedCmax are excluded.
				if(a > fieldLockedCmin - 1 && a < fieldLockedCmax + 1 && b > fieldLockedRmin - 1 && b < fieldLockedRmax + 1 && addMode)
				{
					continue;
				}
				// Only cells that are in use, not blocked and free of cloud can anchor a pattern.
				if(!object.Equals(Cell(grid, a, b), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a, b)) && System.Convert.ToInt32(Cell(cellCloudArray, a, b)) == 0)
				{
					// These offsets are relative to (a, b) and go with the {1, 0} or {0, 1}
					// pattern passed to matchPattern. The first three lie before the low end and
					// the last three past the high end.
					Array hintGemsH = new Array(new object[] { new Vector2(-2, 0), new Vector2(-1, -1), new Vector2(-1, 1), new Vector2(2, -1), new Vector2(2, 1), new Vector2(3, 0) });
					Array hintGemsV = new Array(new object[] { new Vector2(0, -2), new Vector2(-1, -1), new Vector2(1, -1), new Vector2(-1, 2), new Vector2(1, 2), new Vector2(0, 3) });
					// Example: with a = 3, fieldLockedCmin = 5 and addMode set, a + 2 = 5 falls in
					// the locked columns, so only the three left-side offsets are tried.
					if(a + 2 > fieldLockedCmin -1 && a + 2 < fieldLockedCmax + 1 && addMode)
					{
						hintGemsH = new Array(new object[] { new Vector2(-2, 0), new Vector2(-1, -1), new Vector2(-1, 1) });
					}
					else if(a - 1 > fieldLockedCmin - 1 && a - 1 < fieldLockedCmax + 1 && addMode)
					{
						hintGemsH = new Array(new object[] { new Vector2(2, -1), new Vector2(2, 1), new Vector2(3, 0) });
					}
					if(b + 2 > fieldLockedRmin -1 && b + 2 < fieldLockedRmax + 1 && addMode)
					{
						hintGemsV = new Array(new object[] { new Vector2(0, -2), new Vector2(-1, -1), new Vector2(1, -1) });
					}
					else if(b - 1 > fieldLockedRmin - 1 && b - 1 < fieldLockedRmax + 1 && addMode)
					{
						hintGemsV = new Array(new object[] { new Vector2(-1, 2), new Vector2(1, 2), new Vector2(0, 3) });
					}
					for(i = 0; i < hintGemsH.length; i++)
					{
						Vector2 hintOffset = (Vector2)hintGemsH[i];
						if( matchPattern((uint)a, (uint)b, new int[][] { new int[] { 1, 0 } }, new object[][] { new object[] { hintOffset.x, hintOffset.y } }) )
						{
							// The offset gem is hinted only if the cell it would move into is
							// usable: a-1 for left offsets, a+2 for right ones. The pushed entry
							// is the offset gem's own position.
							if(hintOffset.x < 0 && !object.Equals(Cell(grid, a - 1, b), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a - 1, b)) && System.Convert.ToInt32(Cell(cellCloudArray, a - 1, b)) == 0)
							{
								hintGems = new Vector2(a + hintOffset.x, b + hintOffset.y);
								hintGemsList.Push(hintGems);
							}
							else if(hintOffset.x > 0 && !object.Equals(Cell(grid, a + 2, b), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a + 2, b)) && System.Convert.ToInt32(Cell(cellCloudArray, a + 2, b)) == 0)
							{
								hintGems = new Vector2(a + hintOffset.x, b + hintOffset.y);
								hintGemsList.Push(hintGems);
							}
						}
					}
					// The gap pattern pairs (a, b) with (a+2, b) and a gem above or below the
					// middle. The middle cell (a+1, b) must be usable for the hint to count.
					if( matchPattern((uint)a, (uint)b, new int[][] { new int[] { 2, 0 } }, new int[][] { new int[] { 1, -1 } }) && !object.Equals(Cell(grid, a + 1, b), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a + 1, b)) && System.Convert.ToInt32(Cell(cellCloudArray, a + 1, b)) == 0)
					{
						hintGems = new Vector2(a + 1, b - 1);
						hintGemsList.Push(hintGems);
					}
					if( matchPattern((uint)a, (uint)b, new int[][] { new int[] { 2, 0 } }, new int[][] { new int[] { 1, 1 } }) && !object.Equals(Cell(grid, a + 1, b), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a + 1, b)) && System.Convert.ToInt32(Cell(cellCloudArray, a + 1, b)) == 0)
					{
						hintGems = new Vector2(a + 1, b + 1);
						hintGemsList.Push(hintGems);
					}
					for(i = 0; i < hintGemsV.length; i++)
					{
						Vector2 hintOffset = (Vector2)hintGemsV[i];
						if( matchPattern((uint)a, (uint)b, new int[][] { new int[] { 0, 1 } }, new object[][] { new object[] { hintOffset.x, hintOffset.y } }) )
						{
							// Vertical mirror of the horizontal check: the target cell is b-1 for
							// offsets below and b+2 for offsets above.
							if(hintOffset.y < 0 && !object.Equals(Cell(grid, a, b - 1), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a, b - 1)) && System.Convert.ToInt32(Cell(cellCloudArray, a, b - 1)) == 0)
							{
								hintGems = new Vector2(a + hintOffset.x, b + hintOffset.y);
								hintGemsList.Push(hintGems);
							}
							else if(hintOffset.y > 0 && !object.Equals(Cell(grid, a, b + 2), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a, b + 2)) && System.Convert.ToInt32(Cell(cellCloudArray, a, b + 2)) == 0)
							{
								hintGems = new Vector2(a + hintOffset.x, b + hintOffset.y);
								hintGemsList.Push(hintGems);
							}
						}
					}
					// The vertical gap pairs (a, b) with (a, b+2) and a gem left or right of the
					// middle cell (a, b+1), which must be usable.
					if( matchPattern((uint)a, (uint)b, new int[][] { new int[] { 0, 2 } }, new int[][] { new int[] { -1, 1 } }) && !object.Equals(Cell(grid, a, b + 1), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a, b + 1)) && System.Convert.ToInt32(Cell(cellCloudArray, a, b + 1)) == 0)
					{
						hintGems = new Vector2(a - 1, b + 1);
						hintGemsList.Push(hintGems);
					}
					if( matchPattern((uint)a, (uint)b, new int[][] { new int[] { 0, 2 } }, new int[][] { new int[] { 1, 1 } }) && !object.Equals(Cell(grid, a, b + 1), "unUsed") && !System.Convert.ToBoolean(Cell(cellBlocksArray, a, b + 1)) && System.Convert.ToInt32(Cell(cellCloudArray, a, b + 1)) == 0)
					{
						hintGems = new Vector2(a + 1, b + 1);
						hintGemsList.Push(hintGems);
					}
					// Each of the four bomb gems is hinted at its own position, with no pattern
					// needed.
					if(object.Equals(Cell(grid, a, b), "GemBomb01") || object.Equals(Cell(grid, a, b), "GemBomb02") || object.Equals(Cell(grid, a, b), "GemBomb03") || object.Equals(Cell(grid, a, b), "GemBomb04"))
					{
						hintGems = new Vector2(a, b);
						hintGemsList.Push(hintGems);
					}
				}
			}
		}
	}

	private static object Cell(Array table, int col, int row) {
		// Tables are stored column-first, so col selects the inner list and row the entry within
		// it.
		return ((IList)table[col])[row];
	}

	private static Vector3 HintGemVector(object gem) {
		// A Vector2 entry converts with z = 0. Any other value is unboxed as Vector3, so a value
		// of another type throws InvalidCastException.
		if(gem is Vector2)
			return (Vector2)gem;
		return (Vector3)gem;
	}
}
