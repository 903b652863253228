using System;
using UnityEngine;

/// <summary>
/// Break power-up button: once m3_menu's break gauge is full (match3.bonusBreakCount against
/// bonusBNeed) a click arms it, bonusBreak 1; match3 then removes the cell clicked (back to 0), or
/// a right click or a press on the menu cancels it (2).
/// </summary>
[System.Serializable]
public class m3_button_break : MonoBehaviour
{
	[NonSerialized]
	public static int bonusBreak;

	private bool wasArmed;

	public virtual void Start()
	{
		bonusBreak = 0;
	}

	public virtual void OnMouseEnter()
	{
		if (!match3.darkScreenLock && m3_menu.BonusHave >= 1 && match3.bonusBreakCount >= m3_menu.bonusBNeed)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_break_active");
			music_sounds_match3.numSoundM3 = 1;
		}
	}

	// A press on the button while it is armed is match3's cancel; its release must not arm it again.
	public virtual void OnMouseDown()
	{
		wasArmed = bonusBreak == 1;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_break");
	}

	public virtual void OnMouseUpAsButton()
	{
		if (!wasArmed && !match3.darkScreenLock && !match3.endLevel && bonusBreak != 1 && m3_button_freeze.bonusSwap != 1 && m3_button_freeze.bonusSwap != 2 && m3_menu.BonusHave >= 1 && match3.bonusBreakCount >= m3_menu.bonusBNeed)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_break_pressed");
			music_sounds_match3.numSoundM3 = 2;
			bonusBreak = 1;
		}
	}

	public virtual void Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_break");
	}
}
