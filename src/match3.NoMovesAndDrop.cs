/*
 * Handles a stuck board and falling gems on a match-3 grid. checkNoMoreMoves adds Time.deltaTime
 * to delayNoPossibles while the stage counter noMMcheck is nonzero: stage 1 rescans the field, and
 * stage 2 sets noMoreMoves, places bombs in add mode or rebuilds the grid. addModeBombs turns
 * cells into bomb gems and uses createSmth for its particle effect. affectAbove drops gems down
 * each queued column, moving the grid, sprite and ice entries and queuing moved planes in
 * moveDownList, then clears the pending lists and sets addNG.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class match3 : MonoBehaviour {

public void checkNoMoreMoves () {

	
	// The timer only runs while a check is pending; stage 0 leaves it untouched.
	if (noMMcheck > 0) delayNoPossibles += Time.deltaTime;
	
	if (delayNoPossibles > 0.5f) {

		if (noMMcheck == 1) {
			// An empty full-field search moves on to stage 2; any result cancels the check and
			// resets the timer.
			if (lookForMatches(0,fieldCols,0,fieldRows).length == 0) {
				noMMcheck = 2;	
			}
			else {
				noMMcheck = 0;
				delayNoPossibles = 0;
			}
		}
		
		if (noMMcheck == 2) {
			// The outer test already ensures more than 0.5 s here, so outside add mode noMoreMoves
			// is set every frame until 4.5 s, when the grid is rebuilt. In add mode the reset at
			// 1.5 s means the 4.5 s branch is never reached.
			if (!addMode && delayNoPossibles > 0.5f) noMoreMoves = true;
			else if (addMode && delayNoPossibles > 1.5f) {
				addModeBombs();
				noMMcheck = 0;
				delayNoPossibles = 0;
			}
						
			if (delayNoPossibles > 4.5f) {
				if (!addMode) {
					RandomNewGrid();
					music_sounds_match3.numSoundM3 = 31;

				}
				noMMcheck = 0;
				delayNoPossibles = 0;
			}
		}
	}
}

public void addModeBombs () {
				
				
	Array arr;
	
	// Level positions, given as column and row, replace the four default corner cells.
	if (levels.addBombPos.length > 0) arr = levels.addBombPos;
	else arr = new Array(
			new Vector2 (2,2),
			new Vector2 (2,9),
			new Vector2 (11,2),
			new Vector2 (11,9)
			);
	
	// fxOnce lets the particle burst play only once, until it is set true again.
	if (fxOnce) {
		// Grid cells map to world space as index*spacing+offset, so (2,9) lands at
		// x=2*spacing+offsetX, y=9*spacing+offsetY.
		for(int k = 0; k < arr.length; k++) createSmth("particles/match3/bombsCreate",(((Vector2)arr[k]).x*spacing)+offsetX,(((Vector2)arr[k]).y*spacing)+offsetY,350);					
		fxOnce = false;
	}

	for(int i = 0; i < arr.length; i++) {
		Vector2 pos = (Vector2)arr[i];
		((IList)grid[(int)pos.x])[(int)pos.y] = "GemBomb01";
		// The old sprite is destroyed before the bomb prefab fills its slot, so each cell keeps
		// one object.
		Destroy((Object)((IList)spriteArray[(int)pos.x])[(int)pos.y]);
		
		gameSprite = (GameObject)Resources.Load("match3/GemBomb01");
		((IList)spriteArray[(int)pos.x])[(int)pos.y] = (GameObject)Instantiate(gameSprite,new Vector3((pos.x*spacing)+offsetX,(pos.y*spacing)+offsetY,480),Quaternion.Euler(90,180,0));	
	}	
}

/// <summary>
/// Loads a prefab by Resources path and spawns it unrotated, converting each coordinate argument to
/// float.
/// </summary>
public void createSmth(string s, object x, object y, object z) {	
	GameObject effect;	
	effect = (GameObject)Resources.Load(s);
	Instantiate(effect,new Vector3(System.Convert.ToSingle(x),System.Convert.ToSingle(y),System.Convert.ToSingle(z)),Quaternion.Euler(0,0,0));
}

public void affectAbove() {
		
	// isDown becomes true only when affectAboveList is empty.
	isDown = false;
	
	Array arr = affectAboveList;
	
	if (arr.length > 0) {
			
		for(int i = 0; i < affectAboveListInd.length; i++) {
		
			int aboveInd = System.Convert.ToInt32(affectAboveListInd[i]);
			
			//add to noClickGems list if not there yet
			int same = 0;
			for (int del = 0; del < noClickGems.length; del++) {
			if (Equals(aboveInd, noClickGems[del])) same += 1;
			}
			if (same == 0) noClickGems.Push(aboveInd);
			
			for(int j = 0; j < (fieldRows-1); j++) {
			
				// A gap under a real gem, not "null" or "unUsed", makes that gem fall. j stops at
				// fieldRows-2, so j+1 stays in range.
				if (Equals(((IList)grid[aboveInd])[j], "null") && !Equals(((IList)grid[aboveInd])[j+1], "null") && !Equals(((IList)grid[aboveInd])[j+1], "unUsed")) {
				
					int h = 0;
					
					// The break lets one gem drop one cell per row step, and the scan upward
					// carries the gap to the top. For example, [null,A,B] becomes [A,null,B] at
					// j=0 and then [A,B,null] at j=1.
					while(j+1+h < fieldRows && !Equals(((IList)grid[aboveInd])[j+1+h], "null"))
					{

						((IList)grid[aboveInd])[j] = ((IList)grid[aboveInd])[j+1+h];
						((IList)grid[aboveInd])[j+1+h] = "null";
						
						((IList)spriteArray[aboveInd])[j] = ((IList)spriteArray[aboveInd])[j+1+h];
					
						Transform spriteTrans = ((GameObject)((IList)spriteArray[aboveInd])[j]).transform;
						Vector3 spritePos = spriteTrans.position;
						spritePos.y -= spacing;
						spriteTrans.position = spritePos;
						
						((IList)animFieldArray[aboveInd])[j] = 1;   //start checking animation
						
						int flagExist = 0;
					
						Transform trans = ((GameObject)((IList)spriteArray[aboveInd])[j]).transform.Find("plane");
						
						Animation anim = trans.animation;	
						anim.Stop();
						
						int fall_amplitude = 1;
						
						Vector3 localPos = trans.localPosition;
						localPos.z -= spacing;
						trans.localPosition = localPos;
						
						//и если у меня уже есть список на перестановку
						if (moveDownList.length > 0) {
							// A plane that is already queued gets its amplitude raised by one, so
							// a gem that falls twice ends with 2; maxAmpl keeps the largest value.
							for (int k = 0; k < moveDownList.length; k++) {
								if(Equals(trans, moveDownList[k])) {
								
										flagExist += 1;
										int mem = System.Convert.ToInt32(moveDownAmplList[k]);
										mem += 1;
										moveDownAmplList[k] = mem;
										if (maxAmpl < mem) maxAmpl = mem;
								}
							}
						}
						else {
							moveDownList.Push(trans);	
							moveDownAmplList.Push(fall_amplitude);	
							
							maxAmpl = fall_amplitude;
							flagExist += 1;
						}

						// A plane that was not found is appended with amplitude 1.
						if(flagExist > 0) flagExist = 0;
						else if (flagExist == 0) {
							
							moveDownList.Push(trans);	
							moveDownAmplList.Push(fall_amplitude);
							
							//get max amplitude
							if (maxAmpl < fall_amplitude) maxAmpl = fall_amplitude;	

						}


						break;						
					}
					
					//ice change
					((IList)iceCellArray[aboveInd])[j] = ((IList)iceCellArray[aboveInd])[j+1];
					((IList)iceCellArray[aboveInd])[j+1] = 0;
					
				}
					
				else if (Equals(((IList)grid[aboveInd])[j], "null") && !Equals(((IList)grid[aboveInd])[j+1], "null") && Equals(((IList)grid[aboveInd])[j+1], "unUsed") && j < (fieldRows-3) && j < System.Convert.ToInt32(HeightArray[aboveInd])) {
						// A gap under an "unUsed" cell, below fieldRows-3 and below the column's
						// HeightArray limit, is passed to diagonalAbove instead.
						diagonalAbove(aboveInd, j, i, arr);
				}
			}
			
			//если список affectAboveList2 не путой
			if (i == affectAboveListInd.length-1 && affectAboveList2.length > 0) {
				// On the last column, columns from affectAboveList2 are added without duplicates
				// to affectAboveListInd. This extends the loop bound, so they are handled in this
				// same call.
				for (int m = 0; m < affectAboveList2.length; m++) {
					int same2 = 0;
					for(int k2 = 0; k2 < affectAboveListInd.length; k2++) {
						if (Equals(affectAboveList2[m], affectAboveListInd[k2])) same2 += 1;
					}
					if (same2 == 0) affectAboveListInd.Push(affectAboveList2[m]);
				}
				affectAboveList2.Clear();
			}
		}
		
		MoveDownTime = Time.timeSinceLevelLoad;
	}
	
	else isDown = true;
	
	//очищаем number list
	bombDelList.Clear();
	bombDelListInd.Clear();
	//clear list
	affectAboveList.Clear();
	affectAboveListInd.Clear();
	
	// addNG is set whether or not anything fell.
	addNG = true;
}
}
