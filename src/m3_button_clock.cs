using System;
using UnityEngine;

/// <summary>
/// The clock: clockAngle drives the clock hands (read by name); canCreateHint 1 asks match3 for a
/// hint.
/// </summary>
[System.Serializable]
public class m3_button_clock : MonoBehaviour
{
	[NonSerialized]
	public static int canCreateHint;
	[NonSerialized]
	public static float clockAngle;
}
