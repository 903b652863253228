using System;
using UnityEngine;

/// <summary>
/// The how-to-play window that h_studying opens after a power-up's first tutorial (howPlayHint);
/// its OK closes it and gives the board back (match3.darkScreenLock), which that tutorial's close
/// leaves locked for it.
/// </summary>
[System.Serializable]
public class m3_window_howPlay : MonoBehaviour
{
	[NonSerialized]
	public static bool howPlayHint;
	[NonSerialized]
	public static int HPopacityOne;
	private Transform buttonOK;
	private Ray ray1;

	public virtual void Start()
	{
		buttonOK = transform.Find("OK");
		howPlayHint = false;
	}

	public virtual void Update()
	{
		ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (howPlayHint)
		{
			transform.position = new Vector3(0, 0, 40);
			music_sounds_match3.numSoundM3 = 4;
			howPlayHint = false;
		}
		// The same 100 x 50 box around OK as h_studying's.
		if (Input.GetMouseButtonUp(0) && transform.position.y < 500 && !(ray1.origin.x <= buttonOK.position.x - 50) && !(ray1.origin.x >= buttonOK.position.x + 50) && !(ray1.origin.y <= buttonOK.position.y - 25) && !(ray1.origin.y >= buttonOK.position.y + 25))
		{
			transform.position = new Vector3(0, 2222, 40);
			match3.darkScreenLock = false;
			music_sounds_match3.numSoundM3 = 5;
		}
	}
}
