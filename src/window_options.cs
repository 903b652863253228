using System;
using UnityEngine;

/// <summary>
/// Settings and the options window that sm_button_options opens (SM_activeOptions 1, optionsLock
/// true); the sound and music options are percentages, optionsHints 1 shows hints.
/// </summary>
[System.Serializable]
public class window_options : window_buttons
{
	[NonSerialized]
	public static bool optionsLock;
	[NonSerialized]
	public static int optionsSound = 70;
	[NonSerialized]
	public static int optionsMusic = 40;
	[NonSerialized]
	public static int optionsHints = 1;
	[NonSerialized]
	public static int SM_activeOptions;

	private Transform windowO;
	private Transform darkBack;
	private Transform soundMinus;
	private Transform soundPlus;
	private Transform musicMinus;
	private Transform musicPlus;
	private Transform hints;
	private Transform OK;
	private Transform soundText;
	private Transform musicText;

	public virtual void Start()
	{
		windowO = transform.Find("window_Options");
		darkBack = transform.Find("window_Options/darkBack");
		soundMinus = transform.Find("window_Options/soundMinus");
		soundPlus = transform.Find("window_Options/soundPlus");
		musicMinus = transform.Find("window_Options/musicMinus");
		musicPlus = transform.Find("window_Options/musicPlus");
		hints = transform.Find("window_Options/hints");
		OK = transform.Find("window_Options/OK");
		soundText = transform.Find("window_Options/soundText");
		musicText = transform.Find("window_Options/musicText");
		showValues();
	}

	/// <summary>
	/// The hints button shows the small OK while hints are on and the small cancel while off.
	/// </summary>
	public virtual string hintsTex()
	{
		if (optionsHints == 1) return "windows_options/button_small_OK";
		return "windows_options/button_small_cancel";
	}

	public virtual void showValues()
	{
		soundText.GetComponent<TextMesh>().text = optionsSound + "%";
		musicText.GetComponent<TextMesh>().text = optionsMusic + "%";
	}

	/// <summary>
	/// Plus and minus move a volume by 10 within 0..100; the music player reads the new values on
	/// its next Update. OK closes the window and clears the lock.
	/// </summary>
	public virtual void buttons()
	{
		if (!click) {
			button(soundMinus, "windows_options/button_small_minus", 26, 20, 1);
			button(soundPlus, "windows_options/button_small_plus", 26, 20, 2);
			button(musicMinus, "windows_options/button_small_minus", 26, 20, 3);
			button(musicPlus, "windows_options/button_small_plus", 26, 20, 4);
			button(hints, hintsTex(), 26, 20, 5);
			button(OK, "windows_options/button_OK", 43, 25, 6);
		}
		if (Input.GetMouseButtonUp(0)) {
			click = false;
			if (over(soundMinus, 26, 20) && optionsSound > 0) optionsSound -= 10;
			else if (over(soundPlus, 26, 20) && optionsSound < 100) optionsSound += 10;
			else if (over(musicMinus, 26, 20) && optionsMusic > 0) optionsMusic -= 10;
			else if (over(musicPlus, 26, 20) && optionsMusic < 100) optionsMusic += 10;
			else if (over(hints, 26, 20)) optionsHints = 1 - optionsHints;
			else if (over(OK, 43, 25)) {
				windowO.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
				optionsLock = false;
				music_sounds_sm.numSoundSM = 6;
			}
			showValues();
		}
	}

	public virtual void Update()
	{
		ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
		// sm_button_options asks for the window with SM_activeOptions 1; the request is used once.
		if (SM_activeOptions == 1) {
			showValues();
			windowO.animation.Play("wExit_1"); darkBack.animation.Play("wExit_back_1");
			SM_activeOptions = 0;
			music_sounds_sm.numSoundSM = 5;
		}
		buttons();
	}
}
