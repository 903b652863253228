using System;
using UnityEngine;

/// <summary>
/// Sound player of the house scene: plays cue numSound / numSound2 and resets it. soundFade 1 asks
/// for a fade-in, 2 for a fade-out.
/// </summary>
[System.Serializable]
public class music_sounds : MonoBehaviour
{
	[NonSerialized]
	public static int numSound;
	[NonSerialized]
	public static int numSound2;
	[NonSerialized]
	public static int soundFade;
}
