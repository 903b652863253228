using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// The level's timer / move counter: timeGameMode 0 relaxed, 1 timed. In timed play it counts
/// levels.LevelTime down while the board is not locked; the locked time goes to
/// darkScreen.pauseTime. When it runs out the level is lost: darkScreen.timeLevelOut and
/// match3.gameOverLevel, which brings up m3_window_tryAgain.
/// </summary>
[System.Serializable]
public class m3_timeLine : MonoBehaviour
{
	[NonSerialized]
	public static int timeGameMode;
	[NonSerialized]
	public static int delayMovesView;
	/// <summary>
	/// Seconds left of levels.LevelTime; m3_button_clock turns it into clockAngle.
	/// </summary>
	[NonSerialized]
	public static float timeLeft;
	private float freezeTime;

	public virtual void Start()
	{
		// Slot 1 of option 20 holds the saved play mode, as m3_window_Exit writes it.
		timeGameMode = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[20], string.Empty, new object[] {1}));
		timeLeft = levels.LevelTime;
		darkScreen.timeLevelOut = false;
		darkScreen.pauseTime = 0;
		match3.gameOverLevel = false;
	}

	public virtual void Update()
	{
		if (match3.timeOverLock)
		{
			music_sounds_match3.numSoundM3t = 0;
		}
		else if (match3.darkScreenLock)
		{
			darkScreen.pauseTime += Time.deltaTime;
		}
		else if (m3_button_freeze.bonusFreeze == 1)
		{
			// An earned freeze stops the clock for 10 s.
			freezeTime += Time.deltaTime;
			if (freezeTime > 10)
			{
				m3_button_freeze.bonusFreeze = 0;
				freezeTime = 0;
			}
		}
		else if (timeGameMode == 1 && !darkScreen.timeLevelOut)
		{
			timeLeft -= Time.deltaTime;
			// The last tenth of the time ticks, as the clock's second hand wobbles.
			if (timeLeft < levels.LevelTime * 0.1f) music_sounds_match3.numSoundM3t = 1;
			if (timeLeft <= 0)
			{
				timeLeft = 0;
				darkScreen.timeLevelOut = true;
				match3.gameOverLevel = true;
				music_sounds_match3.numSoundM3t = 0;
			}
		}
	}
}
