using System;
using UnityEngine;

/// <summary>
/// The house scene's pointer ray.
/// </summary>
[System.Serializable]
public class changeElements : MonoBehaviour
{
	[NonSerialized]
	public static Ray rayHouse;
}
