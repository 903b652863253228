using System;
using UnityEngine;

/// <summary>
/// Sound player of the match3 scene: plays each cue and resets it; numSoundM3t is a held state.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class music_sounds_match3 : MonoBehaviour
{
	/// <summary>
	/// Named after the cue that plays them: audioN for numSoundM3 = N, bombN for numSoundM3b,
	/// bonusN for numSoundM3bb, cellN for numSoundM3c; tick loops while numSoundM3t is 1.
	/// </summary>
	public AudioClip audio1;
	public AudioClip audio2;
	public AudioClip audio4;
	public AudioClip audio5;
	public AudioClip audio8;
	public AudioClip audio9;
	public AudioClip audio13;
	public AudioClip audio14;
	public AudioClip audio15;
	public AudioClip audio16;
	public AudioClip audio17;
	public AudioClip audio31;
	public AudioClip audio61;
	public AudioClip bomb1;
	public AudioClip bomb2;
	public AudioClip bomb3;
	public AudioClip bomb4;
	public AudioClip bonus56;
	public AudioClip bonus59;
	public AudioClip bonus60;
	public AudioClip bonus62;
	public AudioClip bonus64;
	public AudioClip cell1;
	public AudioClip cell2;
	public AudioClip cell3;
	public AudioClip cell4;
	public AudioClip darkCell;
	public AudioClip match;
	public AudioClip tick;
	public AudioClip Maudio1;
	[NonSerialized]
	public static int numSoundM3;
	[NonSerialized]
	public static int numSoundM3b;
	[NonSerialized]
	public static int numSoundM3bb;
	[NonSerialized]
	public static int numSoundM3c;
	[NonSerialized]
	public static int numSoundM3c2;
	[NonSerialized]
	public static int numSoundM3m;
	[NonSerialized]
	public static int numSoundM3t;
	private Transform buttons;
	private Transform gems;
	private Transform bombs;
	private Transform bonus;
	private Transform cells;
	private Transform timer;
	private Transform music;


	public music_sounds_match3() {}
		

	public virtual void Start()
	{
		this.buttons = base.transform.Find("buttons");
		this.gems = base.transform.Find("gems");
		this.bombs = base.transform.Find("bombs");
		this.bonus = base.transform.Find("bonus");
		this.cells = base.transform.Find("cells");
		this.timer = base.transform.Find("timer");
		this.music = base.transform.Find("music");
		music_sounds_match3.numSoundM3 = 0;
		music_sounds_match3.numSoundM3t = 0;
		music_sounds.SoundPlay(this.music, this.Maudio1, 1, 2);
	}
		
	public virtual void Update()
	{
		AudioClip c = null;
		switch (music_sounds_match3.numSoundM3) {
		case 1: c = this.audio1; break;
		case 2: c = this.audio2; break;
		case 4: c = this.audio4; break;
		case 5: c = this.audio5; break;
		case 8: c = this.audio8; break;
		case 9: c = this.audio9; break;
		case 13: c = this.audio13; break;
		case 14: c = this.audio14; break;
		case 15: c = this.audio15; break;
		case 16: c = this.audio16; break;
		case 17: c = this.audio17; break;
		case 31: c = this.audio31; break;
		case 61: c = this.audio61; break;
		}
		if (c != null) music_sounds.SoundPlay(music_sounds_match3.numSoundM3 < 13 ? this.buttons : this.gems, c, 1, 1);
		music_sounds_match3.numSoundM3 = 0;
		c = null;
		switch (music_sounds_match3.numSoundM3b) {
		case 1: c = this.bomb1; break;
		case 2: c = this.bomb2; break;
		case 3: c = this.bomb3; break;
		case 4: c = this.bomb4; break;
		}
		if (c != null) music_sounds.SoundPlay(this.bombs, c, 1, 1);
		music_sounds_match3.numSoundM3b = 0;
		c = null;
		switch (music_sounds_match3.numSoundM3bb) {
		case 56: c = this.bonus56; break;
		case 59: c = this.bonus59; break;
		case 60: c = this.bonus60; break;
		case 62: c = this.bonus62; break;
		case 64: c = this.bonus64; break;
		}
		if (c != null) music_sounds.SoundPlay(this.bonus, c, 1, 1);
		music_sounds_match3.numSoundM3bb = 0;
		c = null;
		switch (music_sounds_match3.numSoundM3c) {
		case 1: c = this.cell1; break;
		case 2: c = this.cell2; break;
		case 3: c = this.cell3; break;
		case 4: c = this.cell4; break;
		}
		if (c != null) music_sounds.SoundPlay(this.cells, c, 1, 1);
		music_sounds_match3.numSoundM3c = 0;
		if (music_sounds_match3.numSoundM3c2 == 1) {
			music_sounds.SoundPlay(this.cells, this.darkCell, 1, 1);
			music_sounds_match3.numSoundM3c2 = 0;
		}
		if (music_sounds_match3.numSoundM3m == 1) {
			music_sounds.SoundPlay(this.gems, this.match, 0.7f, 1);
			music_sounds_match3.numSoundM3m = 0;
		}
		// Held: the tick loops while the state is 1 and stops when it leaves 1.
		if (music_sounds_match3.numSoundM3t == 1 && !this.timer.audio.isPlaying) {
			music_sounds.SoundPlay(this.timer, this.tick, 1, 1);
		} else if (music_sounds_match3.numSoundM3t != 1 && this.timer.audio.isPlaying) {
			this.timer.audio.Stop();
		}
	}
		
	public virtual void Main()
	{
	}
}
