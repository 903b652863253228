using System;
using UnityEngine;

/// <summary>
/// The start menu's exit window; sm_button_exit opens it with wExit. Yes ends the program, no
/// closes the window and clears optionsLock.
/// </summary>
[System.Serializable]
public class window_exit : MonoBehaviour
{
	[NonSerialized]
	public static bool wExit;

	private Transform windowE;
	private Transform darkBack;
	private Transform yes;
	private Transform no;

	private Ray ray1;
	private bool click;
	private int soundOnce;

	public virtual void Start()
	{
		windowE = transform.Find("window_Exit");
		darkBack = transform.Find("window_Exit/darkBack");
		yes = transform.Find("window_Exit/yes");
		no = transform.Find("window_Exit/no");
	}

	/// <summary>
	/// True while the pointer is inside the 86 by 50 box around t.
	/// </summary>
	public virtual bool over(Transform t)
	{
		return ray1.origin.x > t.position.x - 43 && ray1.origin.x < t.position.x + 43
			&& ray1.origin.y > t.position.y - 25 && ray1.origin.y < t.position.y + 25;
	}

	/// <summary>
	/// Hover and press of one button, as window_myHouses does it: tex + "_active" under the pointer
	/// with the hover sound once per entry (soundOnce n), tex + "_pressed" on a press.
	/// </summary>
	public virtual void button(Transform t, string tex, int n)
	{
		if (over(t)) {
			t.renderer.material.mainTexture = (Texture)Resources.Load(tex + "_active");
			if (soundOnce != n) { music_sounds_sm.numSoundSM = 1;
			soundOnce = n; }
			if (Input.GetMouseButtonDown(0)) {
				t.renderer.material.mainTexture = (Texture)Resources.Load(tex + "_pressed");
				click = true;
				music_sounds_sm.numSoundSM = 2;
			}
		}
		else {	t.renderer.material.mainTexture = (Texture)Resources.Load(tex);
			if (soundOnce == n) soundOnce = 0;
		}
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
			button(yes, "windows_options/button_OK", 1);
			button(no, "windows_options/button_Cancel", 2);
		}
		if (Input.GetMouseButtonUp(0)) {
			click = false;
			if (over(yes)) Application.Quit();
			else if (over(no)) {
				windowE.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
				window_options.optionsLock = false;
				music_sounds_sm.numSoundSM = 6;
			}
		}
	}
}
