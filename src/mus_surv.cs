using System;
using UnityEngine;

/// <summary>
/// Click sound of the survey scene.
/// </summary>
[System.Serializable]
public class mus_surv : MonoBehaviour
{
	[NonSerialized]
	public static int soundClick;
}
