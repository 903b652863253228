using System;
using UnityEngine;

/// <summary>
/// The level's timer / move counter: timeGameMode 0 relaxed, 1 timed.
/// </summary>
[System.Serializable]
public class m3_timeLine : MonoBehaviour
{
	[NonSerialized]
	public static int timeGameMode;
	[NonSerialized]
	public static int delayMovesView;
}
