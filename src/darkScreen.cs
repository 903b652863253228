using System;
using UnityEngine;

/// <summary>
/// Time-out state and paused time of the level.
/// </summary>
[System.Serializable]
public class darkScreen : MonoBehaviour
{
	[NonSerialized]
	public static bool timeLevelOut;
	[NonSerialized]
	public static float pauseTime;
}
