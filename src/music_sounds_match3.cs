using System;
using UnityEngine;

/// <summary>
/// Sound player of the match3 scene: plays each cue and resets it; numSoundM3t is a held state.
/// </summary>
[System.Serializable]
public class music_sounds_match3 : MonoBehaviour
{
	[NonSerialized]
	public static int numSoundM3;
	[NonSerialized]
	public static int numSoundM3b;
	[NonSerialized]
	public static int numSoundM3bb;
	[NonSerialized]
	public static int numSoundM3c;
	[NonSerialized]
	public static int numSoundM3c2;
	[NonSerialized]
	public static int numSoundM3m;
	[NonSerialized]
	public static int numSoundM3t;
}
