using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Buy-confirm window: wWantBuy 1 asks (wwbData = [curBr, variant, price]), 2 answers yes, 3 no.
/// Its check box sets wWantBuyHide, after which menu_element buys without asking.
/// </summary>
[System.Serializable]
public class h_wantBuy_window : MonoBehaviour
{
	[NonSerialized]
	public static int wWantBuy;
	[NonSerialized]
	public static bool wWantBuyHide;
	[NonSerialized]
	public static Array wwbData = new Array(0, 0, 0);

	private Transform OK;
	private Transform Cancel;
	private Transform check;
	private Transform text;
	private bool animWindow;

	public virtual void Start()
	{
		OK = transform.Find("OK");
		Cancel = transform.Find("Cancel");
		check = transform.Find("check");
		text = transform.Find("text");
	}

	// The pointer ray inside a 100 x 50 box around a button, as in h_hints_window.
	public virtual bool over(Transform t)
	{
		return changeElements.rayHouse.origin.x > t.position.x - 50f && changeElements.rayHouse.origin.x < t.position.x + 50f && changeElements.rayHouse.origin.y > t.position.y - 25f && changeElements.rayHouse.origin.y < t.position.y + 25f;
	}

	public virtual void Update()
	{
		if (wWantBuy == 1 && !animWindow) {
			animWindow = true;
			((TextMesh)text.GetComponent(typeof(TextMesh))).text = "Buy it for " + wwbData[2] + " points?";
			animation.Play("w_wantBuy_down");
			music_sounds.numSound = 7;
		} else if (wWantBuy == 1 && Input.GetMouseButtonUp(0) && !animation.IsPlaying("w_wantBuy_down")) {
			if (over(OK)) {
				wWantBuy = 2;
			} else if (over(Cancel)) {
				wWantBuy = 3;
			} else if (over(check)) {
				wWantBuyHide = !wWantBuyHide;
				check.renderer.material.mainTexture = (Texture)Resources.Load(wWantBuyHide ? "house_location/textures/gui/check_on" : "house_location/textures/gui/check_off");
				music_sounds.numSound = 2;
			}
		}
		if (wWantBuy != 1 && animWindow) {
			animWindow = false;
			animation.Play("w_wantBuy_up");
			music_sounds.numSound = 8;
		}
	}
}
