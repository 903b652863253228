using System;
using UnityEngine;

/// <summary>
/// The start menu's exit window; sm_button_exit opens it with wExit.
/// </summary>
[System.Serializable]
public class window_exit : MonoBehaviour
{
	[NonSerialized]
	public static bool wExit;
}
