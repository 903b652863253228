using UnityEngine;

/// <summary>
/// The pause button: opens the pause window (m3_window_Exit.wExitMatch3 = 1) and locks the board
/// until the window gives it back.
/// </summary>
[System.Serializable]
public class m3_button_pause : MonoBehaviour
{
	public m3_button_pause()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if (!match3.darkScreenLock && !match3.endLevel)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_pause_active");
			music_sounds_match3.numSoundM3 = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_pause");
	}

	public virtual void  OnMouseDown()
	{
		if (!match3.darkScreenLock && !match3.endLevel)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_pause_pressed");
			music_sounds_match3.numSoundM3 = 2;
		}
	}

	public virtual void  OnMouseUpAsButton()
	{
		if (!match3.darkScreenLock && !match3.endLevel)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_pause");
			// The lock goes on before the window opens. While it holds, m3_timeLine adds to
			// pauseTime instead of running the clock.
			match3.darkScreenLock = true;
			m3_window_Exit.wExitMatch3 = 1;
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_pause");
	}
}
