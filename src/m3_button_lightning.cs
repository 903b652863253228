using System;
using UnityEngine;

/// <summary>
/// Lightning power-up button: match3 arms it with 2 once its gauge is full (bonusLightningCount
/// against m3_menu.bonusLNeed); a click fires it with 1, striking ten cells.
/// </summary>
[System.Serializable]
public class m3_button_lightning : MonoBehaviour
{
	[NonSerialized]
	public static int bonusLightning;

	public virtual void Start()
	{
		bonusLightning = 0;
	}

	public virtual void OnMouseEnter()
	{
		if (!match3.darkScreenLock && m3_menu.BonusHave >= 3 && bonusLightning == 2)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_lightning_active");
			music_sounds_match3.numSoundM3 = 1;
		}
	}

	public virtual void OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_lightning");
	}

	public virtual void OnMouseUpAsButton()
	{
		if (!match3.darkScreenLock && !match3.endLevel && m3_menu.BonusHave >= 3 && bonusLightning == 2 && m3_button_break.bonusBreak != 1 && (m3_button_freeze.bonusSwap == 0 || m3_button_freeze.bonusSwap == 10))
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_lightning_pressed");
			music_sounds_match3.numSoundM3 = 2;
			bonusLightning = 1;
		}
	}

	public virtual void Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_lightning");
	}
}
