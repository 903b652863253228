using System;
using UnityEngine;

[System.Serializable]
public class wizPowerUp_study : MonoBehaviour
{
	[NonSerialized]
	public static int lastBuyStudy;
}
