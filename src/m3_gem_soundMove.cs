/*
 * Moves a falling gem one frame at a time along its local z axis toward -4.5 and requests a sound
 * once per fall, while match3.rndMove is false. When no drag or moveDown animation is playing, it
 * can also steer the gem's local x toward the column centre. Once the gem has settled it plays
 * moveDown and clears its slot in match3.animFieldArray. The fields animEnd, timeAnim and timeBorn
 * carry the state from the frame that moves the gem to the frame that lands it, and diagonal
 * carries the sideways phase.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
[Serializable]
public class m3_gem_soundMove : MonoBehaviour
{
	/// <summary>
	/// Set to 1 when the sound is requested and cleared only when z climbs back to -1 or above, so
	/// the request fires once per fall.
	/// </summary>
	private int once;
	private int animEnd;
	private float timeDelay;
	private float timeAnim;
	private float timeBorn;
	private float timeMove;
	private float timeLastMove;
	/// <summary>
	/// Sideways phase: 0 undecided, 1 x chases z, 2 x slides to 0, 11 sideways move finished; the
	/// landing step resets it to 0.
	/// </summary>
	private int diagonal;
	private int locCol;
	private int locRow;
	private bool myTrOnce = true;
	private Transform myTransform;
	private bool onceTime = true;
	public void  Update ()
	{
		if (myTrOnce == true) {
			myTransform = transform;
			myTrOnce = false;
		}
		if (onceTime == true) {
			// Seeded 0.14 s ahead because movement waits until timeDelay reaches 0.15 s. The first
			// step then measures only about 0.01 s of travel instead of the whole wait.
			timeLastMove = Time.timeSinceLevelLoad + 0.15F - 0.01F;
			onceTime = false;
		}
		// Sound window: the request fires only while -70 < z < -50, and the empty middle branch
		// keeps any z from -50 up to -1 out of it.
		if (myTransform.localPosition.z >= -1) {
			once = 0;
		} else if (myTransform.localPosition.z >= -50) {
		} else if (myTransform.localPosition.z > -70.0F && once == 0) {
			music_sounds_match3.numSoundM3 = 16;
			once = 1;
		}
		// Local and reset every frame: 2 means landing this frame, 1 means near centre, 9 means
		// the slot was already cleared.
		int freeCell = 0;
		if (!match3.rndMove) {
			// Sitting at or above -5 restarts both the wait and the step clock, so a gem that has
			// just arrived never jumps.
			if (myTransform.localPosition.z <= -5) {
				timeDelay += Time.deltaTime;
			} else {
				timeDelay = 0;
				timeLastMove = Time.timeSinceLevelLoad + 0.15F - 0.01F;
			}
			timeAnim += Time.deltaTime;
			timeBorn += Time.deltaTime;
			// Keeps z at -240 or above.
			if (myTransform.localPosition.z >= -240) {
			} else {
				Vector3 wE = myTransform.localPosition;
				myTransform.localPosition = new Vector3(wE.x, wE.y, -240);
			}
			// Below -50 any playing animation is stopped every frame.
			if (myTransform.localPosition.z >= -50) {
			} else {
				animation.Stop();
			}
			// The gem holds still while it is above -5, during the 0.15 s wait, or within 0.012 s
			// of its last step. If it has moved before (animEnd 11), is at least 0.2 s old and is
			// more than 0.015 s past its last step, it is marked for landing.
			if (myTransform.localPosition.z > -5 || timeDelay < (0.15F) || timeAnim <= 0.012F) {
				if (animEnd != 11) {
				} else if (timeBorn < 0.2F) {
				} else if (timeAnim <= 0.015F) {
				} else {
					animEnd = 1;
				}
			} else if (animation.IsPlaying("move_dragD1")) {
			} else if (animation.IsPlaying("move_dragD2")) {
			} else if (animation.IsPlaying("move_dragL1")) {
			} else if (animation.IsPlaying("move_dragL2")) {
			} else if (animation.IsPlaying("move_dragR1")) {
			} else if (animation.IsPlaying("move_dragR2")) {
			} else if (animation.IsPlaying("move_dragU1")) {
			} else if (animation.IsPlaying("move_dragU2")) {
			} else if (animation.IsPlaying("move_dragD3")) {
			} else if (animation.IsPlaying("move_dragD4")) {
			} else if (animation.IsPlaying("move_dragL3")) {
			} else if (animation.IsPlaying("move_dragL4")) {
			} else if (animation.IsPlaying("move_dragR3")) {
			} else if (animation.IsPlaying("move_dragR4")) {
			} else if (animation.IsPlaying("move_dragU3")) {
			} else if (animation.IsPlaying("move_dragU4")) {
			} else if (animation.IsPlaying("moveDown")) {
			} else {
				// The step covers the real time since the last step: at 60 fps, 680 × 0.0167 ≈
				// 11.3 units a frame.
				timeMove = Time.timeSinceLevelLoad - timeLastMove;
				float step = 680 * timeMove;
				timeLastMove = Time.timeSinceLevelLoad;
				Vector3 wG = myTransform.localPosition;
				myTransform.localPosition = new Vector3(wG.x, wG.y, myTransform.localPosition.z + step);
				// The clamp to -4.5 lies above -5, so on the next frame the gate above stops
				// movement and lets the landing start.
				if (myTransform.localPosition.z <= -4.5F) {
				} else {
					Vector3 xd = myTransform.localPosition;
					myTransform.localPosition = new Vector3(xd.x, xd.y, -4.5F);
				}
				animEnd = 11;
				timeAnim = 0;
				// Grid cell from world position, e.g. an offset distance of 2.5 spacings gives
				// Ceil(2.5) = 3. The cell is fixed while diagonal is 0.
				if (diagonal == 0) {
					locCol = (int)Mathf.Ceil(((myTransform.position.x - match3.offsetX) / match3.spacing));
					locRow = (int)Mathf.Ceil(((myTransform.position.y - match3.offsetY) / match3.spacing));
				}
				// The check order matters: a gem whose |x| exceeds |z| takes phase 1 before the
				// side-cell "blocked" checks are tried.
				if (Mathf.Abs(myTransform.localPosition.x) > Mathf.Abs(myTransform.localPosition.z) && diagonal == 0) {
					diagonal = 1;
				} else if (myTransform.localPosition.x > 0 && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[locCol + 1], string.Empty, new object[]{locRow}), "blocked") && diagonal == 0) {
					diagonal = 2;
				} else if (myTransform.localPosition.x < 0 && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[locCol - 1], string.Empty, new object[]{locRow}), "blocked") && diagonal == 0) {
					diagonal = 2;
				}
				if (diagonal == 1) {
					// x moves by the same step toward the current z and is clamped so it never
					// passes it.
					if (myTransform.localPosition.x > myTransform.localPosition.z) {
						Vector3 wI = myTransform.localPosition;
						myTransform.localPosition = new Vector3(myTransform.localPosition.x - step, wI.y, wI.z);
						if (myTransform.localPosition.x >= myTransform.localPosition.z) {
						} else {
							Vector3 xf = myTransform.localPosition;
							myTransform.localPosition = new Vector3(myTransform.localPosition.z, xf.y, xf.z);
						}
					} else if (myTransform.localPosition.x < myTransform.localPosition.z) {
						Vector3 wK = myTransform.localPosition;
						myTransform.localPosition = new Vector3(myTransform.localPosition.x + step, wK.y, wK.z);
						if (myTransform.localPosition.x <= myTransform.localPosition.z) {
						} else {
							Vector3 xh = myTransform.localPosition;
							myTransform.localPosition = new Vector3(myTransform.localPosition.z, xh.y, xh.z);
						}
					}
					// Within 9 units of centre x snaps to 0 and phase 11 stops further sideways
					// moves.
					if (myTransform.localPosition.x >= 9) {
					} else if (myTransform.localPosition.x <= -9) {
					} else {
						Vector3 wM = myTransform.localPosition;
						myTransform.localPosition = new Vector3(0, wM.y, wM.z);
						diagonal = 11;
					}
				} else if (diagonal == 2) {
					if (myTransform.localPosition.x > 0) {
						Vector3 wO = myTransform.localPosition;
						myTransform.localPosition = new Vector3(myTransform.localPosition.x - step, wO.y, wO.z);
						if (myTransform.localPosition.x >= 0) {
						} else {
							Vector3 wQ = myTransform.localPosition;
							myTransform.localPosition = new Vector3(0, wQ.y, wQ.z);
						}
					} else if (myTransform.localPosition.x < 0) {
						Vector3 wS = myTransform.localPosition;
						myTransform.localPosition = new Vector3(myTransform.localPosition.x + step, wS.y, wS.z);
						if (myTransform.localPosition.x <= 0) {
						} else {
							Vector3 wU = myTransform.localPosition;
							myTransform.localPosition = new Vector3(0, wU.y, wU.z);
						}
					}
					if (myTransform.localPosition.x >= 9) {
					} else if (myTransform.localPosition.x <= -9) {
					} else {
						Vector3 wW = myTransform.localPosition;
						myTransform.localPosition = new Vector3(0, wW.y, wW.z);
						diagonal = 11;
					}
				}
			}
			// Landing: moveDown plays once, because animEnd moves on to 2 and only a later move
			// sets it back to 11.
			if (animEnd != 1) {
			} else {
				animation.Play("moveDown");
				diagonal = 0;
				// freeCell 2 forces the cell to be freed on the landing frame even if the gem is not
				// yet centred.
				freeCell = 2;
				animEnd = 2;
			}
			// freeCell 9 means the cell was already freed this frame; otherwise a gem within 2 units
			// of centre on x and z also frees its cell.
			if (freeCell == 9) {
			} else if (myTransform.localPosition.x >= 2) {
			} else if (myTransform.localPosition.x <= -2) {
			} else if (myTransform.localPosition.z >= 2) {
			} else if (myTransform.localPosition.z <= -2) {
			} else {
				freeCell = 1;
			}
			// Both branches map the gem to its cell and, only if the cell is inside fieldCols ×
			// fieldRows, write 0 into animFieldArray[locCol][locRow].
			if (freeCell == 2) {
				locCol = (int)Mathf.Ceil(((myTransform.position.x - match3.offsetX) / match3.spacing));
				locRow = (int)Mathf.Ceil(((myTransform.position.y - match3.offsetY) / match3.spacing));
				if (locCol < 0) {
				} else if (locCol >= match3.fieldCols) {
				} else if (locRow < 0) {
				} else if (locRow >= match3.fieldRows) {
				} else {
					RuntimeServices.SetSlice(match3.animFieldArray[locCol], string.Empty, new object[]{locRow, 0});
					freeCell = 9;
				}
			} else if (freeCell != 1) {
			} else {
				locCol = (int)Mathf.Ceil(((myTransform.position.x - match3.offsetX) / match3.spacing));
				locRow = (int)Mathf.Ceil(((myTransform.position.y - match3.offsetY) / match3.spacing));
				if (locCol < 0) {
				} else if (locCol >= match3.fieldCols) {
				} else if (locRow < 0) {
				} else if (locRow >= match3.fieldRows) {
				} else {
					RuntimeServices.SetSlice(match3.animFieldArray[locCol], string.Empty, new object[]{locRow, 0});
					freeCell = 9;
				}
			}
		}
	}
}
