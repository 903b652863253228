using System;
using UnityEngine;

/// <summary>
/// Break power-up button: bonusBreak 1 = active.
/// </summary>
[System.Serializable]
public class m3_button_break : MonoBehaviour
{
	[NonSerialized]
	public static int bonusBreak;
}
