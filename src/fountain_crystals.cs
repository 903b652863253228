using System;
using UnityEngine;

[System.Serializable]
public class fountain_crystals : MonoBehaviour
{
	/// <summary>
	/// Static, so the count is shared and not stored with the scene.
	/// </summary>
	[NonSerialized]
	public static int nCrystalsFountain;
}
