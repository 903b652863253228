/*
 * Drives the menu's hint, swap, lightning and break buttons from static request flags and the
 * bonus counters in match3. Start reads the unlocked level (BonusHave) and tutorial stage
 * (studyBonusHave) from saveGame.PlayerOptions and opens the halves of any bonus button whose
 * counter is not yet full. Each frame Update plays the animations requested by m3Mech to m3Mech4
 * and resets each flag to 0. It then moves each lock gauge up and offsets its texture in
 * proportion to the counter. When a counter first becomes full, it raises a tutorial step through
 * h_studying.study and saves the new stage.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
[Serializable]
public class m3_menu : MonoBehaviour
{
	/// <summary>
	/// Request codes read in Update: 1 to 4 select hint, swap, lightning or break. Each is cleared
	/// after its animation starts.
	/// </summary>
	[NonSerialized]
	public static int m3Mech;
	[NonSerialized]
	public static int m3Mech2;
	[NonSerialized]
	public static int m3Mech3;
	[NonSerialized]
	public static int m3Mech4;
	/// <summary>
	/// Counts at which each gauge is full. The gauge formulas divide by these plus 5 (lightning) or
	/// plus 1 (swap, break).
	/// </summary>
	[NonSerialized]
	public static int bonusLNeed = 120;
	[NonSerialized]
	public static int bonusFNeed = 9;
	[NonSerialized]
	public static int bonusBNeed = 8;
	[NonSerialized]
	public static int bonusSNeed = 15;
	[NonSerialized]
	public static int moveCountNeed = 3;
	[NonSerialized]
	public static int BonusHave;
	[NonSerialized]
	public static int studyBonusHave;
	private Transform btnMechHintL;
	private Transform btnMechHintR;
	private Transform btnHintLock;
	private Transform btnMechSwapL;
	private Transform btnMechSwapR;
	private Transform btnMechLightningL;
	private Transform btnMechLightningR;
	private Transform btnLightningLock;
	private Transform btnSwapLock;
	private Transform btnMechBreakL;
	private Transform btnMechBreakR;
	private Transform btnBreakLock;
	private int unlockHint;
	private float timeHint;
	private float lightningGauge;
	private float swapGauge;
	private float breakGauge;
	private int swapCheck;
	private float swapCheckTime;
	private int breakCheck;
	private float breakCheckTime;
	private int lightningCheck;
	public void  Start ()
	{
		this.btnMechHintL = this.transform.Find("mech_hint/mech_hint_L");
		this.btnMechHintR = this.transform.Find("mech_hint/mech_hint_R");
		this.btnHintLock = this.transform.Find("button_hint_lock");
		this.btnMechSwapL = this.transform.Find("mech_swap/mech_swap_L");
		this.btnMechSwapR = this.transform.Find("mech_swap/mech_swap_R");
		this.btnMechLightningL = this.transform.Find("mech_lightning/mech_lightning_L");
		this.btnMechLightningR = this.transform.Find("mech_lightning/mech_lightning_R");
		this.btnLightningLock = this.transform.Find("button_lightning_lock");
		this.btnSwapLock = this.transform.Find("button_swap_lock");
		this.btnMechBreakL = this.transform.Find("mech_break/mech_break_L");
		this.btnMechBreakR = this.transform.Find("mech_break/mech_break_R");
		this.btnBreakLock = this.transform.Find("button_break_lock");
		// Element 1 of saved option rows 24 and 27 gives the unlocked bonus level and the tutorial
		// stage.
		BonusHave = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[24], string.Empty, new object[]{1}));
		studyBonusHave = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[27], string.Empty, new object[]{1}));
		// When the unlocked level is exactly one step past the tutorial stage, the matching
		// counter is filled beyond its need (99 ≥ 8, 99 ≥ 15, 199 ≥ 120), so that bonus's tutorial
		// can start.
		if (BonusHave == 1 && studyBonusHave == 0) {
			match3.bonusBreakCount = 99;
		} else if (BonusHave == 2 && studyBonusHave == 1) {
			match3.bonusSwapCount = 99;
		} else if (BonusHave == 3 && studyBonusHave == 2) {
			match3.bonusLightningCount = 199;
		}
		// Button halves open only when the bonus is unlocked, the tutorial stage has reached its
		// level, and the counter is still below need.
		if (match3.bonusSwapCount >= bonusSNeed || BonusHave < 2) {
		} else if (studyBonusHave < 2) {
		} else {
			Vector3 iJ = this.btnMechSwapL.transform.localPosition;
			this.btnMechSwapL.transform.localPosition = new Vector3(-44, iJ.y, iJ.z);
			Vector3 iL = this.btnMechSwapR.transform.localPosition;
			this.btnMechSwapR.transform.localPosition = new Vector3(40, iL.y, iL.z);
		}
		if (match3.bonusLightningCount >= bonusLNeed || BonusHave < 3) {
		} else if (studyBonusHave < 3) {
		} else {
			Vector3 iN = this.btnMechLightningL.transform.localPosition;
			this.btnMechLightningL.transform.localPosition = new Vector3(-44, iN.y, iN.z);
			Vector3 iP = this.btnMechLightningR.transform.localPosition;
			this.btnMechLightningR.transform.localPosition = new Vector3(40, iP.y, iP.z);
		}
		if (match3.bonusBreakCount >= bonusBNeed || BonusHave < 1) {
		} else if (studyBonusHave < 1) {
		} else {
			Vector3 iR = this.btnMechBreakL.transform.localPosition;
			this.btnMechBreakL.transform.localPosition = new Vector3(-44, iR.y, iR.z);
			Vector3 iT = this.btnMechBreakR.transform.localPosition;
			this.btnMechBreakR.transform.localPosition = new Vector3(40, iT.y, iT.z);
		}
	}
	public void  Update ()
	{
		if (m3Mech == 1) {
			this.btnMechHintL.animation.Play("mech_hint_anim_L");
			this.btnMechHintR.animation.Play("mech_hint_anim_R");
			this.btnHintLock.animation.Stop();
			// Stop before Play restarts the lock animation from its beginning even if it is
			// already running.
			this.btnHintLock.animation.Play();
			m3Mech = 0;
			unlockHint = 1;
			timeHint = 0;
		} else if (m3Mech == 2) {
			this.btnMechSwapL.animation.Play("mech_bonus_anim_L");
			this.btnMechSwapR.animation.Play("mech_bonus_anim_R");
			m3Mech = 0;
		} else if (m3Mech == 3) {
			this.btnMechLightningL.animation.Play("mech_bonus_anim_L");
			this.btnMechLightningR.animation.Play("mech_bonus_anim_R");
			m3Mech = 0;
		} else if (m3Mech == 4) {
			this.btnMechBreakL.animation.Play("mech_bonus_anim_L");
			this.btnMechBreakR.animation.Play("mech_bonus_anim_R");
			m3Mech = 0;
		}
		if (unlockHint == 1) {
			timeHint += Time.deltaTime;
			// 4.8 s after the hint request, the second-stage hint animations play once.
			if (!(timeHint <= 4.8F)) {
				this.btnMechHintL.animation.Play("mech_hint_anim_L2");
				this.btnMechHintR.animation.Play("mech_hint_anim_R2");
				unlockHint = 0;
			}
		}
		if (m3Mech2 == 1) {
			this.btnMechSwapL.animation.Play("mech_bonus_anim_L2");
			this.btnMechSwapR.animation.Play("mech_bonus_anim_R2");
			m3Mech2 = 0;
		}
		if (m3Mech3 == 1) {
			this.btnMechLightningL.animation.Play("mech_bonus_anim_L2");
			this.btnMechLightningR.animation.Play("mech_bonus_anim_R2");
			m3Mech3 = 0;
		}
		if (m3Mech4 == 1) {
			this.btnMechBreakL.animation.Play("mech_bonus_anim_L2");
			this.btnMechBreakR.animation.Play("mech_bonus_anim_R2");
			m3Mech4 = 0;
		}
		// Runs only when the counter differs from the last recorded value. A full or non-positive
		// counter parks the lock at y 193, which is the base 111 + 82.
		if (BonusHave < 3 || lightningCheck == match3.bonusLightningCount) {
		} else {
			lightningGauge = match3.bonusLightningCount;
			if (match3.bonusLightningCount <= 0 || !(match3.bonusLightningCount < bonusLNeed)) {
				Vector3 kN = this.btnLightningLock.transform.localPosition;
				this.btnLightningLock.transform.localPosition = new Vector3(kN.x, kN.y, 70);
				Vector3 kP = this.btnLightningLock.transform.localPosition;
				this.btnLightningLock.transform.localPosition = new Vector3(kP.x, 193, kP.z);
				this.btnLightningLock.renderer.material.mainTextureOffset = new Vector2(0, 0);
				// The tutorial step fires only once more than 4 s have passed since level load and
				// no dark screen is active. Saving stage 3 and setting the local stage to 11 keep
				// it from firing again.
				if (studyBonusHave == 2 && match3.bonusLightningCount >= bonusLNeed && !match3.darkScreenLock && !(Time.timeSinceLevelLoad <= 4)) {
					h_studying.study = 11;
					match3.darkScreenLock = true;
					RuntimeServices.SetSlice(saveGame.PlayerOptions[27], string.Empty, new object[]{1, 3});
					studyBonusHave = 11;
					saveGame.mustSave = 4;
				}
			} else if (!(studyBonusHave <= 2)) {
				Vector3 kR = this.btnLightningLock.transform.localPosition;
				this.btnLightningLock.transform.localPosition = new Vector3(kR.x, kR.y, 30);
				Vector3 kT = this.btnLightningLock.transform.localPosition;
				// Integer arithmetic: with 60 charges, 82 × 60 / 125 = 39, so y = 150. The texture
				// offset uses the float copy: 60 / 125 - 1 = -0.52.
				this.btnLightningLock.transform.localPosition = new Vector3(kT.x, 111 + 82 * match3.bonusLightningCount / (bonusLNeed + 5), kT.z);
				this.btnLightningLock.renderer.material.mainTextureOffset = new Vector2(0, lightningGauge / (bonusLNeed + 5) - 1);
			}
			// The recorded value is kept unchanged until the tutorial is past stage 2, so the
			// section keeps re-running until then.
			if (studyBonusHave > 2) {
				lightningCheck = match3.bonusLightningCount;
			}
		}
		if (BonusHave < 2 || swapCheck == match3.bonusSwapCount) {
		} else {
			swapGauge = match3.bonusSwapCount;
			if (match3.bonusSwapCount <= 0 || !(match3.bonusSwapCount < bonusSNeed)) {
				Vector3 lV = this.btnSwapLock.transform.localPosition;
				this.btnSwapLock.transform.localPosition = new Vector3(lV.x, lV.y, 70);
				Vector3 lX = this.btnSwapLock.transform.localPosition;
				this.btnSwapLock.transform.localPosition = new Vector3(lX.x, 99, lX.z);
				this.btnSwapLock.renderer.material.mainTextureOffset = new Vector2(0, 0);
				if (studyBonusHave == 1 && match3.bonusSwapCount >= bonusSNeed && !match3.darkScreenLock && !(Time.timeSinceLevelLoad <= 4)) {
					h_studying.study = 10;
					match3.darkScreenLock = true;
					RuntimeServices.SetSlice(saveGame.PlayerOptions[27], string.Empty, new object[]{1, 2});
					studyBonusHave = 2;
					saveGame.mustSave = 4;
				}
				if (studyBonusHave > 1) {
					swapCheck = match3.bonusSwapCount;
				}
			} else if (!(studyBonusHave <= 1)) {
				// Partial swap gauges redraw at most once every 1.25 s; the counter is recorded
				// only when they do.
				swapCheckTime += Time.deltaTime;
				if (!(swapCheckTime < 1.25F)) {
					Vector3 iB = this.btnSwapLock.transform.localPosition;
					this.btnSwapLock.transform.localPosition = new Vector3(iB.x, iB.y, 30);
					Vector3 iD = this.btnSwapLock.transform.localPosition;
					// With 8 swaps, 82 × 8 / 16 = 41 gives y = 58 and a texture offset of -0.5. A
					// full gauge sits at 99, which is 17 + 82.
					this.btnSwapLock.transform.localPosition = new Vector3(iD.x, 17 + 82 * swapGauge / (bonusSNeed + 1), iD.z);
					this.btnSwapLock.renderer.material.mainTextureOffset = new Vector2(0, swapGauge / (bonusSNeed + 1) - 1);
					swapCheck = match3.bonusSwapCount;
					swapCheckTime = 0;
				}
			}
		}
		// Break uses the same scheme with base -76, full y 6, and a divisor of need + 1 = 9. With
		// 4 breaks, y ≈ -39.6 and the texture offset is ≈ -0.556.
		if (BonusHave < 1 || breakCheck == match3.bonusBreakCount) {
		} else {
			breakGauge = match3.bonusBreakCount;
			if (match3.bonusBreakCount <= 0 || !(match3.bonusBreakCount < bonusBNeed)) {
				Vector3 lB = this.btnBreakLock.transform.localPosition;
				this.btnBreakLock.transform.localPosition = new Vector3(lB.x, lB.y, 70);
				Vector3 lD = this.btnBreakLock.transform.localPosition;
				this.btnBreakLock.transform.localPosition = new Vector3(lD.x, 6, lD.z);
				this.btnBreakLock.renderer.material.mainTextureOffset = new Vector2(0, 0);
				if (studyBonusHave == 0 && match3.bonusBreakCount >= bonusBNeed && !match3.darkScreenLock && !(Time.timeSinceLevelLoad <= 4)) {
					h_studying.study = 13;
					match3.darkScreenLock = true;
					RuntimeServices.SetSlice(saveGame.PlayerOptions[27], string.Empty, new object[]{1, 1});
					studyBonusHave = 1;
					saveGame.mustSave = 4;
				}
				if (studyBonusHave > 0) {
					breakCheck = match3.bonusBreakCount;
				}
			} else if (!(studyBonusHave <= 0)) {
				breakCheckTime += Time.deltaTime;
				if (!(breakCheckTime < 1.25F)) {
					Vector3 iF = this.btnBreakLock.transform.localPosition;
					this.btnBreakLock.transform.localPosition = new Vector3(iF.x, iF.y, 30);
					Vector3 iH = this.btnBreakLock.transform.localPosition;
					this.btnBreakLock.transform.localPosition = new Vector3(iH.x, -76 + 82 * breakGauge / (bonusBNeed + 1), iH.z);
					this.btnBreakLock.renderer.material.mainTextureOffset = new Vector2(0, breakGauge / (bonusBNeed + 1) - 1);
					breakCheck = match3.bonusBreakCount;
					breakCheckTime = 0;
				}
			}
		}
	}
}
