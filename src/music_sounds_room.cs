using System;
using UnityEngine;

/// <summary>
/// Sound cue numSoundR, played and reset.
/// </summary>
[System.Serializable]
public class music_sounds_room : MonoBehaviour
{
	[NonSerialized]
	public static int numSoundR;
}
