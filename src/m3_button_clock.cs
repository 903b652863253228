using System;
using UnityEngine;

/// <summary>
/// The clock: clockAngle drives the clock hands (read by name), a full turn of 360 over
/// levels.LevelTime; a click sets canCreateHint 1, asking match3 for a hint (it answers 2).
/// </summary>
[System.Serializable]
public class m3_button_clock : MonoBehaviour
{
	[NonSerialized]
	public static int canCreateHint;
	[NonSerialized]
	public static float clockAngle;

	public virtual void Start()
	{
		canCreateHint = 0;
	}

	public virtual void Update()
	{
		clockAngle = 360 * (levels.LevelTime - m3_timeLine.timeLeft) / levels.LevelTime;
	}

	public virtual void OnMouseEnter()
	{
		if (!match3.darkScreenLock && !match3.endLevel)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_clock_active");
			music_sounds_match3.numSoundM3 = 1;
		}
	}

	public virtual void OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_clock");
	}

	public virtual void OnMouseDown()
	{
		if (!match3.darkScreenLock && !match3.endLevel)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_clock_pressed");
			music_sounds_match3.numSoundM3 = 2;
		}
	}

	public virtual void OnMouseUpAsButton()
	{
		if (!match3.darkScreenLock && !match3.endLevel)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_clock");
			canCreateHint = 1;
		}
	}

	public virtual void Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_clock");
	}
}
