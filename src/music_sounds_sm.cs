/*
 * Plays this object's sounds through named children that each carry an AudioSource. Start finds
 * the children and starts three ambient loops and a music track; Update then runs the fade,
 * rescales those volumes every frame and plays one-shot effects. Other code makes requests through
 * two statics: music_sounds.soundFade (1 fades in, 2 fades out) and numSoundSM (the effect code).
 * Each handled request is consumed by setting it back to 0, and every volume is a window_options
 * percentage scaled to 0..1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class music_sounds_sm : MonoBehaviour
{
	public AudioClip audio1;
	public AudioClip audio2;
	public AudioClip audio3;
	public AudioClip audio4;
	public AudioClip audio5;
	public AudioClip audio6;
	public AudioClip audio7;
	public AudioClip audio8;
	public AudioClip audio9;
	public AudioClip audio10;
	public AudioClip audio11;
	public AudioClip audio12;
	public AudioClip audio13;
	public AudioClip audio14;
	public AudioClip audio15;
	public AudioClip audio16;
	public AudioClip Maudio1;
	/// <summary>
	/// Effect code read once per frame in Update. A code with a branch there is reset to 0, so it
	/// plays once; any other value stays set.
	/// </summary>
	[NonSerialized]
	public static int numSoundSM;
	private float soundVolume;
	private Transform buttons;
	private Transform windows;
	private Transform music;
	private Transform other;
	private Transform env1_cricket;
	private Transform env2_wind;
	private Transform env3_birds;
	private float fadeTime;
	private bool fadeMode;
	private Vector2 fadeAmpl;


	public music_sounds_sm() {}
		

	public virtual void Start()
	{
		this.buttons = base.transform.Find("buttons");
		this.windows = base.transform.Find("windows");
		this.music = base.transform.Find("music");
		this.other = base.transform.Find("other");
		this.env1_cricket = base.transform.Find("env1_cricket");
		this.env2_wind = base.transform.Find("env2_wind");
		this.env3_birds = base.transform.Find("env3_birds");
		// Queues a fade-in. The first sFade picks it up, which is what makes the loops below
		// audible after they start at volume 0.
		music_sounds.soundFade = 1;
		music_sounds_sm.numSoundSM = 0;
		this.SoundPlay(this.env1_cricket, this.audio12, 0f, 1);
		this.SoundPlay(this.env2_wind, this.audio13, 0f, 1);
		this.SoundPlay(this.env3_birds, this.audio15, 0f, 1);
		this.SoundPlay(this.music, this.Maudio1, 0f, 2);
	}
		
	/// <summary>
	/// Restarts child t with clip c. b selects the setting (1 sound, 2 music) and a scales it: with
	/// optionsSound 80 and a 0.3 the volume is 80 * 0.01 * 0.3 = 0.24. A setting of 0 leaves the
	/// source stopped.
	/// </summary>
	public virtual void SoundPlay(Transform t, AudioClip c, float a, int b)
	{
		t.audio.Stop();
		t.audio.clip = c;
		if (b == 1) {
			t.audio.volume = window_options.optionsSound * 0.01f * a;
			if (window_options.optionsSound > 0) {
				t.audio.Play();
			}
		} else if (b == 2) {
			t.audio.volume = window_options.optionsMusic * 0.01f * a;
			if (window_options.optionsMusic > 0) {
				t.audio.Play();
			}
		}
	}
		
	/// <summary>
	/// Turns a pending request into a lerp from fadeAmpl.x to fadeAmpl.y. The factor 0.75 *
	/// fadeTime reaches 1 at about 1.33 s, so the target level already holds when fadeMode ends at
	/// 2 s.
	/// </summary>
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
		// These volumes are rewritten every frame, so a settings change is heard at once. With
		// optionsSound 100 and soundVolume 1, the cricket loop plays at 0.07.
		this.env1_cricket.audio.volume = 0.07f * window_options.optionsSound * 0.01f * this.soundVolume;
		this.env2_wind.audio.volume = 0.5f * window_options.optionsSound * 0.01f * this.soundVolume;
		this.env3_birds.audio.volume = 0.2f * window_options.optionsSound * 0.01f * this.soundVolume;
		this.music.audio.volume = window_options.optionsMusic * 0.01f * this.soundVolume;
		// Only one of codes 1 to 11 runs per frame. A new effect on the same child cuts off the
		// clip already playing there.
		if (music_sounds_sm.numSoundSM == 1) {
			this.SoundPlay(this.buttons, this.audio1, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 2) {
			this.SoundPlay(this.buttons, this.audio2, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 3) {
			this.SoundPlay(this.buttons, this.audio3, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 4) {
			this.SoundPlay(this.other, this.audio4, 0.3f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 5) {
			this.SoundPlay(this.windows, this.audio5, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 6) {
			this.SoundPlay(this.windows, this.audio6, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 7) {
			this.SoundPlay(this.windows, this.audio7, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 8) {
			this.SoundPlay(this.windows, this.audio8, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 9) {
			this.SoundPlay(this.windows, this.audio9, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 10) {
			this.SoundPlay(this.windows, this.audio10, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		} else if (music_sounds_sm.numSoundSM == 11) {
			this.SoundPlay(this.windows, this.audio11, 0.7f, 1);
			music_sounds_sm.numSoundSM = 0;
		}
		if (music_sounds_sm.numSoundSM == 14) {
			this.SoundPlay(this.buttons, this.audio14, 1f, 1);
			music_sounds_sm.numSoundSM = 0;
		}
		if (music_sounds_sm.numSoundSM == 16) {
			this.SoundPlay(this.buttons, this.audio16, 0.6f, 1);
			music_sounds_sm.numSoundSM = 0;
		}
	}
		
	public virtual void Main()
	{
	}
}
