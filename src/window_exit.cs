using System;
using UnityEngine;

/// <summary>
/// The start menu's exit window; sm_button_exit opens it with wExit. Yes ends the program, no
/// closes the window and clears optionsLock.
/// </summary>
[System.Serializable]
public class window_exit : window_buttons
{
	[NonSerialized]
	public static bool wExit;

	private Transform windowE;
	private Transform darkBack;
	private Transform yes;
	private Transform no;

	public virtual void Start()
	{
		windowE = transform.Find("window_Exit");
		darkBack = transform.Find("window_Exit/darkBack");
		yes = transform.Find("window_Exit/yes");
		no = transform.Find("window_Exit/no");
	}

	public virtual void Update()
	{
		ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
		// sm_button_exit asks for the window with wExit; the request is used once.
		if (wExit == true) {
			windowE.animation.Play("wExit_1"); darkBack.animation.Play("wExit_back_1");
			wExit = false;
			music_sounds_sm.numSoundSM = 5;
		}
		if (!click) {
			button(yes, "windows_options/button_OK", 43, 25, 1);
			button(no, "windows_options/button_Cancel", 43, 25, 2);
		}
		if (Input.GetMouseButtonUp(0)) {
			click = false;
			if (over(yes, 43, 25)) Application.Quit();
			else if (over(no, 43, 25)) {
				windowE.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
				window_options.optionsLock = false;
				music_sounds_sm.numSoundSM = 6;
			}
		}
	}
}
