using System;
using UnityEngine;

/// <summary>
/// Sound player of the house scene: plays cue numSound / numSound2 and resets it. soundFade 1 asks
/// for a fade-in of the music, any other value for a fade-out.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class music_sounds : MonoBehaviour
{
	public AudioClip audio1;
	public AudioClip audio2;
	public AudioClip audio4;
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
	public AudioClip audio17;
	public AudioClip audio18;
	public AudioClip audio19;
	public AudioClip audio20;
	public AudioClip audio25;
	public AudioClip audio27;
	public AudioClip audio28;
	public AudioClip audio29;
	public AudioClip audio30;
	public AudioClip audio31;
	public AudioClip Maudio1;
	[NonSerialized]
	public static int numSound;
	[NonSerialized]
	public static int numSound2;
	[NonSerialized]
	public static int soundFade;
	private float soundVolume;
	private Transform buttons;
	private Transform windows;
	private Transform music;
	private Transform other;
	private Transform other2;
	private Transform rain;
	private float fadeTime;
	private bool fadeMode;
	private Vector2 fadeAmpl;


	public music_sounds() {}


	public virtual void Start()
	{
		this.buttons = base.transform.Find("buttons");
		this.windows = base.transform.Find("windows");
		this.music = base.transform.Find("music");
		this.other = base.transform.Find("other");
		this.other2 = base.transform.Find("other2");
		this.rain = base.transform.Find("rain");
		music_sounds.soundFade = 1;
		music_sounds.numSound = 0;
		music_sounds.numSound2 = 0;
		SoundPlay(this.music, this.Maudio1, 0f, 2);
	}

	/// <summary>
	/// b 1 uses the sound option, 2 the music option, as music_sounds_sm.SoundPlay; the other
	/// scenes' new sound players play through it too.
	/// </summary>
	public static void SoundPlay(Transform t, AudioClip c, float a, int b)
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

	public virtual void sFade()
	{
		if (music_sounds.soundFade > 0) {
			if (music_sounds.soundFade == 1) {
				this.fadeAmpl.x = 0f;
				this.fadeAmpl.y = 1f;
			} else {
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

	// The clip of a cue: audio<n>.
	public virtual AudioClip clipOf(int n)
	{
		switch (n) {
		case 1: return this.audio1;
		case 2: return this.audio2;
		case 4: return this.audio4;
		case 7: return this.audio7;
		case 8: return this.audio8;
		case 9: return this.audio9;
		case 10: return this.audio10;
		case 11: return this.audio11;
		case 12: return this.audio12;
		case 13: return this.audio13;
		case 14: return this.audio14;
		case 15: return this.audio15;
		case 16: return this.audio16;
		case 17: return this.audio17;
		case 18: return this.audio18;
		case 19: return this.audio19;
		case 20: return this.audio20;
		case 25: return this.audio25;
		case 27: return this.audio27;
		case 28: return this.audio28;
		case 29: return this.audio29;
		case 30: return this.audio30;
		case 31: return this.audio31;
		}
		return null;
	}

	public virtual void Update()
	{
		this.sFade();
		this.music.audio.volume = window_options.optionsMusic * 0.01f * this.soundVolume;
		// Buttons 1-4 and 11-13, windows and hints 7-10, the rain loop 31, the rest on other.
		if (music_sounds.numSound > 0) {
			if (music_sounds.numSound <= 4 || music_sounds.numSound >= 11 && music_sounds.numSound <= 13) {
				SoundPlay(this.buttons, this.clipOf(music_sounds.numSound), 1f, 1);
			} else if (music_sounds.numSound <= 10) {
				SoundPlay(this.windows, this.clipOf(music_sounds.numSound), 1f, 1);
			} else if (music_sounds.numSound == 31) {
				SoundPlay(this.rain, this.audio31, 0.5f, 1);
			} else {
				SoundPlay(this.other, this.clipOf(music_sounds.numSound), 1f, 1);
			}
			music_sounds.numSound = 0;
		}
		// numSound2 is a second cue of the same frame; 300 stops the rain.
		if (music_sounds.numSound2 == 300) {
			this.rain.audio.Stop();
			music_sounds.numSound2 = 0;
		} else if (music_sounds.numSound2 > 0) {
			SoundPlay(this.other2, this.clipOf(music_sounds.numSound2), 1f, 1);
			music_sounds.numSound2 = 0;
		}
	}

	public virtual void Main()
	{
	}
}
