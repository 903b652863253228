using System;
using UnityEngine;

[System.Serializable]
public class gameMode_crystals : MonoBehaviour
{
	/// <summary>
	/// Both counters are static and unserialized; each starts at zero until assigned.
	/// </summary>
	[NonSerialized]
	public static int GMCrystals;
	[NonSerialized]
	public static int gameModeCrystals;
}
