using System;
using UnityEngine;

/// <summary>
/// Settings and the options window that sm_button_options opens (SM_activeOptions 1, optionsLock
/// true); the sound and music options are percentages, optionsHints 1 shows hints.
/// </summary>
[System.Serializable]
public class window_options : MonoBehaviour
{
	[NonSerialized]
	public static bool optionsLock;
	[NonSerialized]
	public static int optionsSound = 70;
	[NonSerialized]
	public static int optionsMusic = 40;
	[NonSerialized]
	public static int optionsHints = 1;
	[NonSerialized]
	public static int SM_activeOptions;
}
