using System;
using UnityEngine;

/// <summary>
/// Lightning power-up button: match3 arms it with 2, the button fires it with 1. bonusBreak is
/// read and written by name.
/// </summary>
[System.Serializable]
public class m3_button_lightning : MonoBehaviour
{
	[NonSerialized]
	public static int bonusLightning;
	[NonSerialized]
	public static int bonusBreak;
}
