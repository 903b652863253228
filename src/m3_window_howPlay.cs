using System;
using UnityEngine;

[System.Serializable]
public class m3_window_howPlay : MonoBehaviour
{
	[NonSerialized]
	public static bool howPlayHint;
	[NonSerialized]
	public static int HPopacityOne;
}
