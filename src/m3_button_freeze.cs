using System;
using UnityEngine;

/// <summary>
/// Colour-swap power-up button (bonusSwap 1 pick, 2 preview, 0 confirm, 10 cancel) and the freeze
/// state.
/// </summary>
[System.Serializable]
public class m3_button_freeze : MonoBehaviour
{
	[NonSerialized]
	public static int bonusFreeze;
	[NonSerialized]
	public static int bonusSwap;
}
