using System;
using UnityEngine;

/// <summary>
/// Colour-swap power-up button (bonusSwap 1 pick, 2 preview, 0 confirm, 10 cancel): once m3_menu's
/// swap gauge is full (match3.bonusSwapCount against bonusSNeed) a click arms it. It also asks for
/// the freeze (bonusFreeze 2) when match3.bonusFreezeCount reaches bonusFNeed; match3 places it on
/// a gem (10) and clearing that gem earns it (1), which stops m3_timeLine's clock for a while.
/// </summary>
[System.Serializable]
public class m3_button_freeze : MonoBehaviour
{
	[NonSerialized]
	public static int bonusFreeze;
	[NonSerialized]
	public static int bonusSwap;

	private bool wasArmed;

	public virtual void Start()
	{
		bonusFreeze = 0;
		bonusSwap = 0;
	}

	public virtual void Update()
	{
		if (bonusFreeze == 0 && match3.bonusFreezeCount >= m3_menu.bonusFNeed)
		{
			bonusFreeze = 2;
			match3.bonusFreezeCount = 0;
		}
	}

	public virtual void OnMouseEnter()
	{
		if (!match3.darkScreenLock && m3_menu.BonusHave >= 2 && match3.bonusSwapCount >= m3_menu.bonusSNeed)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_swap_active");
			music_sounds_match3.numSoundM3 = 1;
		}
	}

	// A press on the button while it is armed is match3's cancel; its release must not arm it again.
	public virtual void OnMouseDown()
	{
		wasArmed = bonusSwap == 1 || bonusSwap == 2;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_swap");
	}

	public virtual void OnMouseUpAsButton()
	{
		if (!wasArmed && !match3.darkScreenLock && !match3.endLevel && (bonusSwap == 0 || bonusSwap == 10) && m3_button_break.bonusBreak != 1 && m3_menu.BonusHave >= 2 && match3.bonusSwapCount >= m3_menu.bonusSNeed)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_swap_pressed");
			music_sounds_match3.numSoundM3 = 2;
			bonusSwap = 1;
		}
	}

	public virtual void Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_swap");
	}
}
