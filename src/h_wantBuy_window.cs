using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Buy-confirm window: wWantBuy 1 asks (wwbData = [curBr, variant, price]), 2 answers yes, 3 no.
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
}
