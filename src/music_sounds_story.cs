/*
 * Drives ambient, storm and effect channels, each a named child with its own AudioSource. Each
 * frame, Update runs three timed effects in a fixed order: the shared fade in sFade, a randomly
 * repeating storm clip in stormSound, and a storm fade-out in stormFade. It then handles one
 * numSoundStory request and advances the water fade. music_sounds.soundFade asks for a fade: 1
 * fades in, 2 fades out only the music, and 3 fades out everything. Because stormFade runs after
 * sFade, its volumes win whenever both write in the same frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class music_sounds_story : MonoBehaviour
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
	[NonSerialized]
	public static int numSoundStory;
	private float soundVolume;
	private Transform buttons;
	private Transform music;
	private Transform other;
	private Transform env1_cricket;
	private Transform env2_mech;
	private Transform env3_water;
	private Transform env4_wind;
	private Transform env5_storm;
	private Transform env5_storm2;
	private Transform env5_storm3;
	private Transform env5_storm4;
	private Transform env6_wood;
	private Transform castWiz;
	/// <summary>
	/// Seconds left of the water fade started by code 24; 0 means no water fade is running.
	/// </summary>
	private float waterFades;
	private float fadeTime;
	private bool fadeMode;
	private Vector2 fadeAmpl;
	/// <summary>
	/// Chooses what sFade drives: 1 and 3 drive every ambient channel and the music, while 2 drives
	/// only the music.
	/// </summary>
	private int fadeRequest;
	private bool stormFading;
	private float fadeStormTime;
	/// <summary>
	/// Storm-fade level. It starts at 0 and changes only in stormFade, which lerps it from 1 down
	/// to 0.
	/// </summary>
	private float sVolume;
	private bool stormRND;
	private float stormRNDtime;
	/// <summary>
	/// True when stormSound must draw a new random gap and volume before the next storm clip.
	/// </summary>
	private bool RNDonce = true;
	/// <summary>
	/// x is the extra gap in seconds after the storm clip ends; y is the volume factor for its next
	/// play.
	/// </summary>
	private Vector2 rnd;


	public music_sounds_story() {}
		

	public virtual void Start()
	{
		this.buttons = base.transform.Find("buttons");
		this.music = base.transform.Find("music");
		this.other = base.transform.Find("other");
		this.env1_cricket = base.transform.Find("env1_cricket");
		this.env2_mech = base.transform.Find("env2_mech");
		this.env3_water = base.transform.Find("env3_water");
		this.env4_wind = base.transform.Find("env4_wind");
		this.env5_storm = base.transform.Find("env5_storm");
		this.env5_storm2 = base.transform.Find("env5_storm2");
		this.env5_storm3 = base.transform.Find("env5_storm3");
		this.env5_storm4 = base.transform.Find("env5_storm4");
		this.env6_wood = base.transform.Find("env6_wood");
		this.castWiz = base.transform.Find("cast");
		music_sounds.soundFade = 1;
		music_sounds_story.numSoundStory = 0;
		this.SoundPlay(this.env1_cricket, this.audio4, 0f, 1);
		this.SoundPlay(this.env2_mech, this.audio3, 0f, 1);
		this.SoundPlay(this.env3_water, this.audio5, 0f, 1);
		this.SoundPlay(this.music, this.Maudio1, 0f, 2);
	}
		
	/// <summary>
	/// The source is always stopped and given clip c. It plays only for b 1 with optionsSound above
	/// 0, or b 2 with optionsMusic above 0; otherwise its volume is left unchanged.
	/// </summary>
	public virtual void SoundPlay(Transform t, AudioClip c, float a, int b)
	{
		t.audio.Stop();
		t.audio.clip = c;
		if (b == 1 && window_options.optionsSound > 0) {
			t.audio.volume = (float)window_options.optionsSound * 0.01f * a;
			if (window_options.optionsSound > 0) {
				t.audio.Play();
			}
		} else if (b == 2 && window_options.optionsMusic > 0) {
			t.audio.volume = (float)window_options.optionsMusic * 0.01f * a;
			if (window_options.optionsMusic > 0) {
				t.audio.Play();
			}
		}
	}
		
	/// <summary>
	/// Volumes are written here only while fadeMode is on, and after the 2 s window they keep their
	/// last values. The lerp ends at about 1.33 s, so the final level is written before that window
	/// closes.
	/// </summary>
	public virtual void sFade()
	{
		// The request is copied into fadeRequest and cleared, so a new value written later starts
		// a fresh fade from time 0.
		if (music_sounds.soundFade > 0) {
			if (music_sounds.soundFade == 1) {
				this.fadeAmpl.x = 0f;
				this.fadeAmpl.y = 1f;
			} else if (music_sounds.soundFade == 2 || music_sounds.soundFade == 3) {
				this.fadeAmpl.x = 1f;
				this.fadeAmpl.y = 0f;
			}
			this.fadeRequest = music_sounds.soundFade;
			this.fadeTime = 0f;
			this.fadeMode = true;
			music_sounds.soundFade = 0;
		}
		this.fadeTime += Time.deltaTime;
		if (this.fadeMode) {
			if (this.fadeRequest == 1 || this.fadeRequest == 3) {
				this.soundVolume = Mathf.Lerp(this.fadeAmpl.x, this.fadeAmpl.y, 0.75f * this.fadeTime);
				this.env1_cricket.audio.volume = 0.15f * (float)window_options.optionsSound * 0.01f * this.soundVolume;
				this.env2_mech.audio.volume = 0.6f * (float)window_options.optionsSound * 0.01f * this.soundVolume;
				this.env3_water.audio.volume = 0.7f * (float)window_options.optionsSound * 0.01f * this.soundVolume;
				this.env4_wind.audio.volume = (float)window_options.optionsSound * 0.01f * this.soundVolume;
				this.env5_storm.audio.volume = (float)window_options.optionsSound * 0.01f * this.soundVolume;
				// The three storm layers take sVolume, the storm-fade level, instead of
				// soundVolume.
				this.env5_storm2.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
				this.env5_storm3.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
				this.env5_storm4.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
				this.env6_wood.audio.volume = (float)window_options.optionsSound * 0.01f * this.soundVolume;
				this.music.audio.volume = (float)window_options.optionsMusic * 0.01f * this.soundVolume;
			} else if (this.fadeMode && this.fadeRequest == 2) {
				this.soundVolume = Mathf.Lerp(this.fadeAmpl.x, this.fadeAmpl.y, 0.75f * this.fadeTime);
				this.music.audio.volume = (float)window_options.optionsMusic * 0.01f * this.soundVolume;
			}
		}
		if (this.fadeTime > 2) {
			this.fadeMode = false;
		}
	}
		
	/// <summary>
	/// Started by code 12, it lowers every ambient and storm channel, but not the music, from full
	/// to silent over about 1.33 s. It stops writing after 2 s, leaving sVolume at 0.
	/// </summary>
	public virtual void stormFade()
	{
		if (this.stormFading) {
			this.fadeStormTime += Time.deltaTime;
			this.sVolume = Mathf.Lerp(1f, 0f, 0.75f * this.fadeStormTime);
			this.env1_cricket.audio.volume = 0.15f * (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env2_mech.audio.volume = 0.6f * (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env3_water.audio.volume = 0.7f * (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env4_wind.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env5_storm.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env5_storm2.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env5_storm3.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env5_storm4.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
			this.env6_wood.audio.volume = (float)window_options.optionsSound * 0.01f * this.sVolume;
			if (this.fadeStormTime > 2) {
				this.stormFading = false;
			}
		}
	}
		
	/// <summary>
	/// While stormRND is set, replays audio10 on storm3 once the clip's length plus a random gap
	/// has passed. With a 3 s clip and rnd.x 1.2, the next play starts 4.2 s after the timer reset,
	/// at rnd.y times the sound setting. The timer then resets and new random values are drawn.
	/// </summary>
	public virtual void stormSound()
	{
		if (this.stormRND) {
			this.stormRNDtime += Time.deltaTime;
			if (this.RNDonce) {
				this.rnd.x = UnityEngine.Random.Range(0f, 2.5f);
				this.rnd.y = UnityEngine.Random.Range(0.4f, 1f);
				this.RNDonce = false;
			}
			if (this.stormRNDtime > this.audio10.length + this.rnd.x) {
				this.SoundPlay(this.env5_storm3, this.audio10, this.rnd.y, 1);
				this.stormRNDtime = 0f;
				this.RNDonce = true;
			}
		}
	}
		
	public virtual void Update()
	{
		this.sFade();
		this.stormSound();
		this.stormFade();
		// Because the first chain resets the code to 0, the second chain below never sees a code
		// that was already handled here.
		if (music_sounds_story.numSoundStory == 1) {
			this.SoundPlay(this.buttons, this.audio1, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 2) {
			this.SoundPlay(this.buttons, this.audio2, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 3) {
			this.SoundPlay(this.env2_mech, this.audio3, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 4) {
			this.SoundPlay(this.env1_cricket, this.audio4, 0.3f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 5) {
			this.SoundPlay(this.env3_water, this.audio5, 0.7f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 6) {
			// Also switches on the random storm repeats in stormSound. Code 11 turns the repeats
			// off without stopping a clip that is already playing.
			this.SoundPlay(this.env4_wind, this.audio6, 1f, 1);
			this.SoundPlay(this.env5_storm4, this.audio10, 0.7f, 1);
			this.stormRND = true;
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 7) {
			this.SoundPlay(this.env5_storm, this.audio7, 1f, 1);
			this.SoundPlay(this.env5_storm2, this.audio9, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 8) {
			this.SoundPlay(this.env6_wood, this.audio8, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 11) {
			this.stormRND = false;
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 12) {
			// Resetting fadeStormTime makes a repeated code 12 restart the storm fade from full
			// volume.
			this.stormFading = true;
			this.fadeStormTime = 0f;
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 13) {
			this.SoundPlay(this.other, this.audio11, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 14) {
			this.SoundPlay(this.other, this.audio12, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 15) {
			this.SoundPlay(this.castWiz, this.audio13, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		}
		if (music_sounds_story.numSoundStory == 20) {
			this.SoundPlay(this.castWiz, this.audio13, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 21) {
			this.SoundPlay(this.other, this.audio8, 1f, 1);
			this.SoundPlay(this.castWiz, this.audio10, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 22) {
			this.castWiz.audio.Stop();
			this.SoundPlay(this.other, this.audio9, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 23) {
			this.env5_storm3.audio.Stop();
			this.SoundPlay(this.env5_storm4, this.audio12, 1f, 1);
			this.SoundPlay(this.env5_storm3, this.audio14, 1f, 1);
			this.env2_mech.audio.Stop();
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 24) {
			this.waterFades = 1f;
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 25) {
			this.SoundPlay(this.env5_storm3, this.audio15, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		} else if (music_sounds_story.numSoundStory == 26) {
			this.SoundPlay(this.env5_storm4, this.audio16, 1f, 1);
			music_sounds_story.numSoundStory = 0;
		}
		// The water volume starts at the sound setting times 0.7 and drops by 1 per second. With
		// optionsSound 100 it is 0.6 after 0.1 s and reaches 0 after 0.7 s, when the loop is
		// stopped and the timer cleared. With optionsSound 50 this takes 0.35 s.
		if (this.waterFades > 0) {
			this.waterFades -= Time.deltaTime;
			float num = (float)window_options.optionsSound * 0.01f * 0.7f - (1 - this.waterFades);
			if (num > 0) {
				this.env3_water.audio.volume = num;
			} else {
				this.env3_water.audio.Stop();
				this.waterFades = 0f;
			}
		}
	}
		
	public virtual void Main()
	{
	}
}
