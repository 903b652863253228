using System;
using UnityEngine;

/// <summary>
/// Sound player of the survey scene, in the pattern of music_sounds_sm: the music, faded on
/// music_sounds.soundFade, and the click sound cue soundClick, played and reset.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class mus_surv : MonoBehaviour
{
	public AudioClip audio1;
	public AudioClip Maudio1;
	[NonSerialized]
	public static int soundClick;
	private float soundVolume;
	private Transform buttons;
	private Transform music;
	private float fadeTime;
	private bool fadeMode;
	private Vector2 fadeAmpl;

	public mus_surv() {}

	public virtual void Start()
	{
		this.buttons = base.transform.Find("buttons");
		this.music = base.transform.Find("music");
		music_sounds.soundFade = 1;
		mus_surv.soundClick = 0;
		music_sounds.SoundPlay(this.music, this.Maudio1, 0f, 2);
	}

	public virtual void sFade()
	{
		if (music_sounds.soundFade > 0) {
			if (music_sounds.soundFade == 1) {
				this.fadeAmpl.x = 0f;
				this.fadeAmpl.y = 1f;
			} else if (music_sounds.soundFade == 2) {
				this.fadeAmpl.x = 1f;
				this.fadeAmpl.y = 0f;
			}
			this.fadeTime = 0f;
			this.fadeMode = true;
			music_sounds.soundFade = 0;
		}
		this.fadeTime += Time.deltaTime;
		if (this.fadeMode) {
			this.soundVolume = Mathf.Lerp(this.fadeAmpl.x, this.fadeAmpl.y, 0.75f * this.fadeTime);
		}
		if (this.fadeTime > 2) {
			this.fadeMode = false;
		}
	}

	public virtual void Update()
	{
		this.sFade();
		this.music.audio.volume = window_options.optionsMusic * 0.01f * this.soundVolume;
		if (mus_surv.soundClick == 1) {
			music_sounds.SoundPlay(this.buttons, this.audio1, 1f, 1);
			mus_surv.soundClick = 0;
		}
	}

	public virtual void Main()
	{
	}
}
