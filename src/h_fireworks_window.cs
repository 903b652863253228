using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Fireworks window, opened by FWwindow 1 (h_button_fireworks, with the shop lock set). Each of
/// its four fireworks costs its price and has the wizard set it off (states 6, 7, 8, 14); the
/// house then glows for BrightHouseFXtime seconds. fwEnough: the points buy the cheapest one.
/// Closing clears FWwindow and the shop lock.
/// </summary>
[System.Serializable]
public class h_fireworks_window : MonoBehaviour
{
	public int price1;
	public int price2;
	public int price3;
	public int price4;
	public float brightTime = 10;
	[NonSerialized]
	public static int FWwindow;
	[NonSerialized]
	public static bool fwEnough;
	[NonSerialized]
	public static float BrightHouseFXtime;

	private Transform Cancel;
	private bool animWindow;

	public virtual void Start()
	{
		Cancel = transform.Find("Cancel");
		FWwindow = 0;
	}

	// The pointer ray inside a 100 x 50 box around a button, as in h_hints_window.
	public virtual bool over(Transform t)
	{
		return changeElements.rayHouse.origin.x > t.position.x - 50f && changeElements.rayHouse.origin.x < t.position.x + 50f && changeElements.rayHouse.origin.y > t.position.y - 25f && changeElements.rayHouse.origin.y < t.position.y + 25f;
	}

	public virtual void close()
	{
		FWwindow = 0;
		animWindow = false;
		animation.Play("w_fireworks_up");
		music_sounds.numSound = 8;
		h_menu_shop.menuShopLock = false;
	}

	public virtual void Update()
	{
		fwEnough = match3.allPointsCount >= price1;
		if (BrightHouseFXtime > 0) BrightHouseFXtime -= Time.deltaTime;
		if (FWwindow == 1 && !animWindow) {
			animWindow = true;
			animation.Play("w_fireworks_down");
			music_sounds.numSound = 7;
		} else if (FWwindow == 1 && Input.GetMouseButtonUp(0) && !animation.IsPlaying("w_fireworks_down")) {
			int[] prices = { price1, price2, price3, price4 };
			int[] anims = { 6, 7, 8, 14 };
			for (int i = 0; i < prices.Length; i++) {
				if (!over(transform.Find("fw" + (i + 1)))) continue;
				if (match3.allPointsCount >= prices[i]) {
					match3.allPointsCount -= prices[i];
					RuntimeServices.SetSlice(saveGame.PlayerOptions[7], string.Empty, new object[] { 1, match3.allPointsCount });
					saveGame.mustSave = 4;
					h_wizard.wizardAnims = anims[i];
					BrightHouseFXtime = brightTime;
					close();
				} else {
					h_wizard.wizardSpeak = 2;
				}
			}
			if (over(Cancel)) close();
		}
	}
}
