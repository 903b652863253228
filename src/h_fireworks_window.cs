using System;
using UnityEngine;

/// <summary>
/// Fireworks window, opened by FWwindow 1.
/// </summary>
[System.Serializable]
public class h_fireworks_window : MonoBehaviour
{
	[NonSerialized]
	public static int FWwindow;
	[NonSerialized]
	public static bool fwEnough;
	[NonSerialized]
	public static float BrightHouseFXtime;
}
