using System;
using UnityEngine;

[System.Serializable]
public class door : MonoBehaviour
{
	/// <summary>
	/// Static and not serialized, so one value is shared by every instance.
	/// </summary>
	[NonSerialized]
	public static bool LockDoor;
}
