/*
 * Refills and reshuffles the board and times the drops. addNewGems fills every cell holding "null"
 * with a random gem. It offsets each new gem's plane upward, records the planes and their
 * amplitudes in newGemsList, and sets lockDelete. Each moveDown call checks elapsed time against
 * limits derived from the amplitudes and clears the finished lists. Once both lists are empty and
 * 0.14 s have passed since delayDelete, it releases lockDelete and isDown. RandomNewGrid
 * reshuffles open cells until the board is playable and sets rndMove; RandomMove then eases each
 * displaced plane home and clears rndMove. The grid, spriteArray, animFieldArray and
 * cellBlocksArray arrays are indexed [column][row].
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class match3 : MonoBehaviour
{
	/// <summary>
	/// Ends a drop phase by elapsed time, not by checking sprite positions. MoveDownTime and
	/// MoveDownNewGemsTime mark when each phase began.
	/// </summary>
	public virtual  void  moveDown (  )
	{
		if ( moveDownList.length > 0 )
		{
			isDropping = false ;
			// Both limits are capped at 5 before they feed the time thresholds below, so no wait
			// can exceed the five-row case.
			if ( maxAmpl > 5 )
			{
				maxAmpl = 5 ;
			}
			if ( ngAmplmax > 5 )
			{
				ngAmplmax = 5 ;
			}
			float time = 0 ;
			// Every pass sets time to the same value, the seconds elapsed since MoveDownTime.
			for ( int i = 0 ; i <= moveDownList.length - 1 ; i ++  )
			{
				int ampl = RuntimeServices.UnboxInt32 ( moveDownAmplList[i] ) ;
				if ( ampl > 5 )
				{
					ampl = 5 ;
				}
				time = Time.timeSinceLevelLoad - MoveDownTime ;
				if ( RuntimeServices.ToBool ( moveDownList[i] ) )
				{
				}
			}
			// With maxAmpl 5 the limit is 4 * 0.1 + 0.15 = 0.55 s; with maxAmpl 1 it is 0.15 s.
			if ( time > ( maxAmpl - 1 ) * 0.1f + 0.15f )
			{
				// Stamping delayDelete restarts the 0.14 s settle wait checked at the end of this
				// method.
				delayDelete = Time.timeSinceLevelLoad ;
				moveDownList.Clear (  ) ;
				moveDownAmplList.Clear (  ) ;
			}
		}
		if ( newGemsList.length > 0 )
		{
			float ngTime = Time.timeSinceLevelLoad - MoveDownNewGemsTime ;
			// ngAmplmax comes from addNewGems; at 5 the limit is 5 * 0.11 + 0.14 = 0.69 s, and at
			// 0 it is 0.14 s.
			if ( ngTime > ngAmplmax * 0.11f + 0.14f )
			{
				delayDelete = Time.timeSinceLevelLoad ;
				newGemsList.Clear (  ) ;
				newGemsListAmpl.Clear (  ) ;
				newGemsMaxAmpl.Clear (  ) ;
				isDropping = true ;
			}
		}
		// Input is unlocked only when both lists are empty and curTime is past the last
		// delayDelete stamp plus 0.14 s.
		if ( moveDownList.length == 0 && newGemsList.length == 0 && curTime > delayDelete + 0.14f )
		{
			isDown = false ;
			lockDelete = false ;
			noClickGems.Clear (  ) ;
		}
	}

	/// <summary>
	/// Redistributes the values of all open cells (neither "unUsed" nor blocked) at random. Each
	/// gem then starts drawn at the cell it came from, ready for RandomMove to animate it.
	/// </summary>
	public virtual  void  RandomNewGrid (  )
	{
		int i = 0 ;
		int j ;
		// Held until the new sprites exist, then released near the end of the method.
		lockDelete = true ;
		Array gridCopy = new Array (  ) ;
		for ( i = 0 ; i < fieldCols ; i ++  )
		{
			gridCopy.Push ( new Array (  ) ) ;
			for ( j = 0 ; j < fieldRows ; j ++  )
			{
				// Each column gets its own new Array, so later writes to grid do not change
				// gridCopy.
				RuntimeServices.SetSlice ( gridCopy[i], string.Empty, new object[] {j, RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} )} ) ;
			}
		}
		// The only exit is one of the two breaks, so this repeats until a shuffle passes the
		// playability test.
		while ( true )
		{
			// Cleared per attempt so it always holds the source positions of the accepted shuffle.
			OldIndGrid.Clear (  ) ;
			Array openCells = new Array (  ) ;
			for ( i = 0 ; i < fieldCols ; i ++  )
			{
				for ( j = 0 ; j < fieldRows ; j ++  )
				{
					if ( !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ), "unUsed" ) || RuntimeServices.ToBool ( RuntimeServices.GetSlice ( cellBlocksArray[i], string.Empty, new object[] {j} ) ) ) )
					{
						// Values come from gridCopy, the snapshot taken before the loop, so every
						// retry shuffles the original layout rather than the previous rejected
						// one.
						openCells.Push ( new Array ( new object[] {i, j, RuntimeServices.GetSlice ( gridCopy[i], string.Empty, new object[] {j} )} ) ) ;
					}
				}
			}
			for ( i = 0 ; i < fieldCols ; i ++  )
			{
				OldIndGrid.Push ( new Array (  ) ) ;
				for ( j = 0 ; j < fieldRows ; j ++  )
				{
					// This test must pick exactly the cells counted above. Only values from such
					// cells are written back, so no cell turns "unUsed" mid-pass and openCells
					// runs out exactly at the last cell. A mismatch would leave Random.Range with
					// an empty range.
					if ( !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ), "unUsed" ) || RuntimeServices.ToBool ( RuntimeServices.GetSlice ( cellBlocksArray[i], string.Empty, new object[] {j} ) ) ) )
					{
						int ind = UnityEngine.Random.Range ( 0 , openCells.length ) ;
						// Stores where the value came from as (column, row), for example (2, 3),
						// which the sprite rebuild uses as the starting draw position.
						RuntimeServices.SetSlice ( OldIndGrid[i], string.Empty, new object[] {j, new Vector2 ( RuntimeServices.UnboxSingle ( RuntimeServices.GetSlice ( openCells[ind], string.Empty, new object[] {0} ) ) , RuntimeServices.UnboxSingle ( RuntimeServices.GetSlice ( openCells[ind], string.Empty, new object[] {1} ) ) )} ) ;
						RuntimeServices.SetSlice ( grid[i], string.Empty, new object[] {j, RuntimeServices.GetSlice ( openCells[ind], string.Empty, new object[] {2} )} ) ;
						openCells.RemoveAt ( ind ) ;
					}
				}
			}
			// Without M3Chaine, an attempt is accepted when the whole field has no ready-made
			// match and lookForPossibles reports at least one move. With M3Chaine, it is accepted
			// when HintPossiblesChaine leaves hintGemsList non-empty.
			if ( !M3Chaine )
			{
				if ( lookForMatches ( 0 , fieldCols , 0 , fieldRows ).length == 0 )
				{
					if ( lookForPossibles (  ) )
					{
						break ;
					}
				}
			}
			else
			{
				HintPossiblesChaine (  ) ;
				if ( hintGemsList.length > 0 )
				{
					break ;
				}
			}
		}
		for ( i = 0 ; i < fieldCols ; i ++  )
		{
			for ( j = 0 ; j < fieldRows ; j ++  )
			{
				if ( !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ), "unUsed" ) || RuntimeServices.ToBool ( RuntimeServices.GetSlice ( cellBlocksArray[i], string.Empty, new object[] {j} ) ) ) )
				{
					// The old sprite is destroyed and a new one loaded from "match3/" plus the
					// cell's new value, because the value at the cell has changed.
					UnityEngine.Object.Destroy ( ( RuntimeServices.GetSlice ( spriteArray[i], string.Empty, new object[] {j} ) as UnityEngine.Object ) ) ;
					string sptName = "match3/" + RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ) ;
					gameSprite = ( UnityEngine.Resources.Load ( sptName ) as GameObject ) ;
					RuntimeServices.SetSlice ( spriteArray[i], string.Empty, new object[] {j, ( UnityEngine.Object.Instantiate ( gameSprite, new Vector3 ( i * spacing + offsetX , j * spacing + offsetY , 500 ) , Quaternion.Euler ( 90 , 180 , 0 ) ) as GameObject )} ) ;
					Transform gameSpr_tr = ( ( ( GameObject ) RuntimeServices.GetSlice ( spriteArray[i], string.Empty, new object[] {j} ) ).transform.Find ( "plane" ) as Transform ) ;
					Vector3 planePosX = gameSpr_tr.transform.position ;
					// The parent sits at the new cell, but its "plane" child is moved in world x
					// and y to the source cell. A value that came from (2, 3) is drawn at 2 *
					// spacing + offsetX, 3 * spacing + offsetY.
					planePosX.x = RuntimeServices.UnboxSingle ( RuntimeServices.GetProperty ( RuntimeServices.GetSlice ( OldIndGrid[i], string.Empty, new object[] {j} ), "x" ) ) * spacing + offsetX ;
					gameSpr_tr.transform.position = planePosX ;
					Vector3 planePosY = gameSpr_tr.transform.position ;
					planePosY.y = RuntimeServices.UnboxSingle ( RuntimeServices.GetProperty ( RuntimeServices.GetSlice ( OldIndGrid[i], string.Empty, new object[] {j} ), "y" ) ) * spacing + offsetY ;
					gameSpr_tr.transform.position = planePosY ;
					RuntimeServices.SetSlice ( animFieldArray[i], string.Empty, new object[] {j, 0} ) ;
				}
			}
		}
		// rndTime starts the clock that RandomMove uses for its easing.
		rndMove = true ;
		rndTime = Time.timeSinceLevelLoad ;
		lockDelete = false ;
		noMoreMoves = false ;
	}

	/// <summary>
	/// Eases each displaced "plane" back toward its parent's origin. It counts how many were still
	/// off origin and clears rndMove when that count is zero.
	/// </summary>
	public virtual  void  RandomMove (  )
	{
		int cnt = 0 ;
		// Mathf.Lerp clamps its third argument to [0, 1], so tt falls from 1 to 0 over 1.25 s and
		// then stays 0. At 0.5 s, tt is 1 - 0.4 = 0.6.
		float tt = Mathf.Lerp ( 1 , 0 , 0.8f * ( Time.timeSinceLevelLoad - rndTime ) ) ;
		for ( int i = 0 ; i < fieldCols ; i ++  )
		{
			for ( int j = 0 ; j < fieldRows ; j ++  )
			{
				if ( !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ), "unUsed" ) || RuntimeServices.ToBool ( RuntimeServices.GetSlice ( cellBlocksArray[i], string.Empty, new object[] {j} ) ) ) )
				{
					Transform gameSpr_tr = ( ( ( GameObject ) RuntimeServices.GetSlice ( spriteArray[i], string.Empty, new object[] {j} ) ).transform.Find ( "plane" ) as Transform ) ;
					// Only planes whose local x or z is nonzero are moved and counted. The exact
					// compare works because multiplying by tt = 0 yields exactly 0.
					if ( ! ( gameSpr_tr.transform.localPosition.x == 0 && gameSpr_tr.transform.localPosition.z == 0 ) )
					{
						float posX = gameSpr_tr.transform.localPosition.x ;
						Vector2 posTar = new Vector2 ( posX , gameSpr_tr.transform.localPosition.z ) ;
						Vector3 localPosX = gameSpr_tr.transform.localPosition ;
						// Scales the current offset rather than the starting one, so the offsets
						// shrink compounding from call to call and reach 0 once tt is 0.
						float newX = tt * posTar.x ;
						localPosX.x = newX ;
						gameSpr_tr.transform.localPosition = localPosX ;
						Vector3 localPosZ = gameSpr_tr.transform.localPosition ;
						// Adds a sine wobble with period 2/3 s and amplitude 3.5 before scaling,
						// so z swings about the path while tt is above 0.
						float newZ = tt * ( posTar.y + 3.5f * Mathf.Sin ( Mathf.PI * 3 * ( Time.timeSinceLevelLoad - rndTime ) ) ) ;
						localPosZ.z = newZ ;
						gameSpr_tr.transform.localPosition = localPosZ ;
						cnt ++ ;
					}
				}
			}
		}
		// The call that moves the last planes to 0 still counts them, so rndMove clears on the
		// following call.
		if ( cnt == 0 )
		{
			rndMove = false ;
		}
	}

	/// <summary>
	/// Scans each column from the top row down and replaces every "null" cell with a random gem
	/// from allGems. It places each new plane for the drop animation and queues it in newGemsList
	/// for moveDown.
	/// </summary>
	public virtual  void  addNewGems (  )
	{
		for ( int i = 0 ; i < fieldCols ; i ++  )
		{
			int maxAmplTmp = 0 ;
			// Reset per column, so the drop height below is worked out only once per column, at
			// its topmost "null" cell.
			ngMaxAmplOnce = 0 ;
			for ( int j = fieldRows - 1 ; j >= 0 ; j --  )
			{
				if ( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ), "null" ) )
				{
					lockDelete = true ;
					// noClickGemsOnce keeps the same column from being pushed twice in a row,
					// including across calls.
					if ( noClickGemsOnce != i )
					{
						noClickGems.Push ( i ) ;
						noClickGemsOnce = i ;
					}
					// With int arguments Random.Range excludes the upper bound, so gemIndex lies from
					// gemsLevel to gemsLevel + numGems - 1. allGems needs at least that many
					// entries.
					int gemIndex = UnityEngine.Random.Range ( 0 + gemsLevel , numGems + gemsLevel ) ;
					string gemName = ( allGems[gemIndex] as string ) ;
					RuntimeServices.SetSlice ( grid[i], string.Empty, new object[] {j, gemName} ) ;
					string sptName = "match3/" + RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j} ) ;
					gameSprite = ( UnityEngine.Resources.Load ( sptName ) as GameObject ) ;
					RuntimeServices.SetSlice ( spriteArray[i], string.Empty, new object[] {j, ( UnityEngine.Object.Instantiate ( gameSprite, new Vector3 ( i * spacing + offsetX , j * spacing + offsetY , 500 ) , Quaternion.Euler ( 90 , 180 , 0 ) ) as GameObject )} ) ;
					Transform gameSpr_tr = ( ( ( GameObject ) RuntimeServices.GetSlice ( spriteArray[i], string.Empty, new object[] {j} ) ).transform.Find ( "plane" ) as Transform ) ;
					// Per-gem amplitude is HeightArray[i] + 1 - j; with HeightArray[i] 7 and j 5
					// it is 3.
					int ampl = RuntimeServices.UnboxInt32 ( HeightArray[i] ) + 1 - j ;
					if ( ngMaxAmplOnce == 0 )
					{
						// Looks up to five rows below the first gap for a cell that is not "null".
						// Finding one k rows down gives HeightArray[i] - j + k; with
						// HeightArray[i] 7, j 7 and row 5 filled (k = 2), maxAmplTmp is 2. If none
						// is found, it uses 5.
						if ( j - 1 >= 0 && !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j - 1} ), "null" ) ) )
						{
							maxAmplTmp = RuntimeServices.UnboxInt32 ( HeightArray[i] ) + 1 - j ;
						}
						else if ( j - 2 >= 0 && !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j - 2} ), "null" ) ) )
						{
							maxAmplTmp = RuntimeServices.UnboxInt32 ( HeightArray[i] ) + 1 - j + 1 ;
						}
						else if ( j - 3 >= 0 && !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j - 3} ), "null" ) ) )
						{
							maxAmplTmp = RuntimeServices.UnboxInt32 ( HeightArray[i] ) + 1 - j + 2 ;
						}
						else if ( j - 4 >= 0 && !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j - 4} ), "null" ) ) )
						{
							maxAmplTmp = RuntimeServices.UnboxInt32 ( HeightArray[i] ) + 1 - j + 3 ;
						}
						else if ( j - 5 >= 0 && !( RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( grid[i], string.Empty, new object[] {j - 5} ), "null" ) ) )
						{
							maxAmplTmp = RuntimeServices.UnboxInt32 ( HeightArray[i] ) + 1 - j + 4 ;
						}
						else
						{
							maxAmplTmp = 5 ;
						}
						ngMaxAmplOnce = 1 ;
					}
					if ( ampl > 5 )
					{
						ampl = 5 ;
					}
					Transform gemSpr_tr = ( ( ( GameObject ) RuntimeServices.GetSlice ( spriteArray[i], string.Empty, new object[] {j} ) ).transform.Find ( "plane/gem" ) as Transform ) ;
					// The gem fades in whether or not it drops.
					gemSpr_tr.animation.Play ( "gem_FadeIn" ) ;
					RuntimeServices.SetSlice ( animFieldArray[i], string.Empty, new object[] {j, 0} ) ;
					// BlockedArray[i] lists row boundaries, with 99 marking an unused slot. A gem
					// below the first boundary, or strictly between two listed boundaries, gets
					// amplitude 0 and stays at its cell without a drop offset.
					if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ) ) ) )
					{
						ampl = 0 ;
					}
					else if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {1} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_GreaterThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ) ) ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {1} ) ) ) )
					{
						ampl = 0 ;
					}
					else if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {2} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_GreaterThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {1} ) ) ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {2} ) ) ) )
					{
						ampl = 0 ;
					}
					else if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {3} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_GreaterThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {2} ) ) ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {3} ) ) ) )
					{
						ampl = 0 ;
					}
					else if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {4} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_GreaterThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {3} ) ) ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {4} ) ) ) )
					{
						ampl = 0 ;
					}
					else if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {5} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_GreaterThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {4} ) ) ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {5} ) ) ) )
					{
						ampl = 0 ;
					}
					else if ( ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {0} ), 99 ) && ! RuntimeServices.EqualityOperator ( RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {6} ), 99 ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_GreaterThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {5} ) ) ) && RuntimeServices.ToBool ( RuntimeServices.InvokeBinaryOperator ( "op_LessThan", j, RuntimeServices.GetSlice ( BlockedArray[i], string.Empty, new object[] {6} ) ) ) )
					{
						ampl = 0 ;
					}
					else
					{
						// Every dropping gem in a column starts at the same local z, -spacing *
						// maxAmplTmp; with maxAmplTmp 2 that is two cell spacings away.
						// animFieldArray 1 marks the cell as animating.
						int startZ = - spacing * maxAmplTmp ;
						Vector3 localPos = gameSpr_tr.transform.localPosition ;
						float newZ = startZ ;
						localPos.z = newZ ;
						gameSpr_tr.transform.localPosition = localPos ;
						RuntimeServices.SetSlice ( animFieldArray[i], string.Empty, new object[] {j, 1} ) ;
					}
					newGemsList.Push ( gameSpr_tr ) ;
					newGemsListAmpl.Push ( ampl ) ;
				}
			}
			// Only columns where a height was computed are recorded, as (column, maxAmplTmp).
			if ( maxAmplTmp != 0 )
			{
				newGemsMaxAmpl.Push ( new Vector2 ( i , maxAmplTmp ) ) ;
			}
		}
		// Sort reorders newGemsListAmpl in place, so its last element is the largest.
		if ( newGemsListAmpl.length > 0 )
		{
			newGemsListAmpl.Sort (  ) ;
			// After the sort, the amplitudes in newGemsListAmpl no longer line up by index with
			// newGemsList. ngAmplmax is the largest amplitude, capped at 5 for moveDown's timing.
			ngAmplmax = RuntimeServices.UnboxInt32 ( newGemsListAmpl[newGemsListAmpl.length - 1] ) ;
			if ( ngAmplmax > 5 )
			{
				ngAmplmax = 5 ;
			}
		}
		// Clearing addNG marks this refill pass as done.
		addNG = false ;
	}

	/// <summary>
	/// Counts a bonus break and adds to MoveCountAdd, then spawns the resourceAll[17] effect at the
	/// cell (col, row) at z 300 when the conditions below hold.
	/// </summary>
	public virtual  void  getBonusFX ( int col , int row )
	{
		MoveCountAdd ++ ;
		bonusBreakCount ++ ;
		// The counter is increased before this test. With bonusBNeed 3, the first and second calls
		// spawn the effect and the third does not.
		if ( bonusBreakCount < m3_menu.bonusBNeed && m3_menu.BonusHave >= 1 && m3_menu.studyBonusHave > 0 )
		{
			UnityEngine.Object bonusFlow = ( resourceAll[17] as UnityEngine.Object ) ;
			UnityEngine.Object.Instantiate ( bonusFlow, new Vector3 ( col * spacing + offsetX , row * spacing + offsetY , 300 ) , Quaternion.Euler ( 0 , 0 , 0 ) ) ;
		}
	}

} //class match3
