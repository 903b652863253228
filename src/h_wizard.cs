/*
 * Drives an on-screen wizard drawn as a textured quad. Start loads numbered frame textures into
 * one array per clip, and FixedUpdate runs a state machine keyed on the static wizardAnims code,
 * which other classes also write. Each state picks a clip by filling animOpt, often along with a
 * glow animation, a sound or a spawned effect. animTexture then steps the material texture through
 * the chosen range at 20 frames per second, and at the end of the range it clears wizardAnimWhole
 * and can move on to a follow-up state. The speech bubble, the clock effect and the storm sphere
 * field advance in the same fixed step, while Update and OnMouseDown handle clicks.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// The AudioSource this attribute guarantees is the one SoundPlay uses; SoundPlayW plays through
/// the AudioSource of the Wizard child instead.
/// </summary>
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class h_wizard : MonoBehaviour
{
  /// <summary>
  /// The state branches play these clips through SoundPlay or SoundPlayW. audio1_in and audio2_out
  /// go to this object's source, and the other clips played in this class go through SoundPlayW.
  /// </summary>
  public AudioClip audio1_in;
  public AudioClip audio2_out;
  public AudioClip audio3_fw1;
  public AudioClip audio4_fw2;
  public AudioClip audio5_fw3;
  public AudioClip audio6_happy1;
  public AudioClip audio7_happy2;
  public AudioClip audio8_happy3;
  public AudioClip audio9_idle01;
  public AudioClip audio10_idle02;
  public AudioClip audio11_idle04;
  public AudioClip audio12_afraid;
  public AudioClip audio13_dream;
  public AudioClip audio14_fw4;
  public AudioClip audio15_sphereField;
  /// <summary>
  /// Storm flag read by sphereFirst and sphereFieldOnOff. 10 asks for the field to be raised, and
  /// sphereFirst turns it into 1 at once. 1 means the field is up, and 0 lets a raised field be
  /// taken down.
  /// </summary>
  [NonSerialized]
  public static int cloudDisaster;
  /// <summary>
  /// True while a clip must play without interruption. OnMouseDown ignores clicks while it is set,
  /// and animTexture clears it when the running clip leaves its frame range.
  /// </summary>
  [NonSerialized]
  public static bool wizardAnimWhole;
  /// <summary>
  /// State code that FixedUpdate dispatches on. Most one-shot states set it back to 0 (idle) in the
  /// same step. Codes with no branch, such as -1, 77 or 88, leave the wizard in whatever pose it
  /// was left in.
  /// </summary>
  [NonSerialized]
  public static int wizardAnims;
  /// <summary>
  /// Speech request. Values 1 to 11 choose a message in speakingText, which then sets 99 while the
  /// bubble stays up and 0 when it closes.
  /// </summary>
  [NonSerialized]
  public static int wizardSpeak;
  /// <summary>
  /// The start value of -5 lets the first click pass OnMouseDown's 3-second gate: just after load,
  /// 0 &lt;= -5 + 3 is false.
  /// </summary>
  private float afraidTime = -5f;
  private float outTime;
  private float inTime;
  /// <summary>
  /// Set when the idle timeout sends the wizard to sleep. The afraid state and the crystal state
  /// (9) choose their wake-up variants from it.
  /// </summary>
  private bool dream;
  /// <summary>
  /// fxOnceIn and fxOnceOut let the fade-in and fade-out branches run their setup only on their
  /// first step. Each flag is re-armed while the opposite state runs.
  /// </summary>
  private bool fxOnceIn = true;
  private bool fxOnceOut = true;
  /// <summary>
  /// 99 matches no frame index, so the first frame computed by animTexture is always applied.
  /// </summary>
  private int prevNum = 99;
  /// <summary>
  /// Set while the dream loop emits its particles, so the end of FixedUpdate turns that emission
  /// off only once after the wizard leaves state 4.
  /// </summary>
  private bool snoreZZZ = true;
  /// <summary>
  /// One texture list per clip, filled in frame order by resourceTextures and indexed by frame
  /// number in animTexture.
  /// </summary>
  private UnityScript.Lang.Array afraidFrames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array dreamFrames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array happy01Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array happy02Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array happy03Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array idle01Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array idle02Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array idle03Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array idle04Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array magicFadeInFrames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array magic01Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array magic02Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array magic03Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array magic05Frames = new UnityScript.Lang.Array();
  private UnityScript.Lang.Array magic06Frames = new UnityScript.Lang.Array();
  /// <summary>
  /// Clip descriptor read by animTexture: [0] first frame, [1] last frame, [2] playing when 1, [3]
  /// 0 for forward and otherwise backward from [1], [4] hide the renderer at the end when 1, [5]
  /// clip name. [2] starts at 0, so nothing animates until a state fills this array.
  /// </summary>
  private UnityScript.Lang.Array animOpt = new UnityScript.Lang.Array(new object[6]
  {
    0,
    0,
    0,
    0,
    0,
    "Idle03"
  });
  /// <summary>
  /// Time of the last activity. The idle state puts the wizard to sleep 50 s after it, and clicks
  /// in Update or most states push it forward.
  /// </summary>
  private float dreamTime;
  /// <summary>
  /// beardRnd and beardTime form a one-shot timer. While idle, a moment 15 to 34 s ahead is drawn;
  /// passing it triggers state 11, which clears beardRnd so a new moment is drawn.
  /// </summary>
  private bool beardRnd;
  private int beardTime;
  private Transform wizard;
  private Transform shadow;
  private Transform fxGlow1;
  private Transform fxGlow2;
  private Transform fxGlow3;
  private Transform clock1;
  private Transform clock2;
  private Transform clockFX1;
  private Transform clockFX2;
  private Transform clockFX3;
  private Transform speakCloud;
  private Transform text01;
  private Transform text02;
  private Transform text03;
  private Transform text04;
  private Transform dreamFX;
  /// <summary>
  /// The idle branch (state 0) waits until this time. Most states set it 2 s ahead so their clip is
  /// not at once replaced by Idle03.
  /// </summary>
  private float delay;
  /// <summary>
  /// moving and movingTime run the clock effect in clockFXAnim. State 9 sets moving, and
  /// clockFXAnim clears it after 1.2 s.
  /// </summary>
  private float movingTime;
  private bool moving;
  private bool levelFirst;
  /// <summary>
  /// Seconds the current speech bubble has been up, counted by speakingText.
  /// </summary>
  private float speakTime;
  /// <summary>
  /// Makes state 9 reset inTime only the first time that state runs in this component's lifetime.
  /// </summary>
  private int crystalModeStart;
  /// <summary>
  /// Set to 10 when state 10 starts Idle02 and reset to 0 by animTexture when any clip ends, so
  /// repeated requests for state 10 during that clip do not restart it.
  /// </summary>
  private int animWcur;
  private Transform myTransform;
  private Ray ray1;
  private float animTime;
  /// <summary>
  /// Set to 1 by states 15 and 16 and to 0 by state 17, and read by animTexture when a clip ends.
  /// </summary>
  private int magic06Chain;
  private GameObject magicFX;
  /// <summary>
  /// Storm field progress in sphereFirst: 1 while the field is up, and 2 once its take-down has
  /// begun, so only one coroutine runs that sequence.
  /// </summary>
  private int sphereOff;
  private int sOnce;
  /// <summary>
  /// hAchieve and hAchieveTime time the achievement celebration. 1 or 10 means waiting, 2 or 20
  /// means the fireworks have fired, and after 12 s the state is cleared.
  /// </summary>
  private int hAchieve;
  private float hAchieveTime;
  /// <summary>
  /// Remembers which sound branch played last, so a branch re-entered in a row does not replay its
  /// sound, while a different branch still plays.
  /// </summary>
  private int soundOnce;
  /// <summary>
  /// Makes the hidden-game-mode parking in FixedUpdate happen only once.
  /// </summary>
  private int hiddenWizard;
  /// <summary>
  /// One-shot guard holding the code of the last setup branch run (1 to 12 and 22). A branch runs
  /// only while this differs from its own code.
  /// </summary>
  private int animOnce;
  /// <summary>
  /// Set in the story scene so that fade-in ends in state 19 instead of the idle sequence.
  /// </summary>
  private int anim2Once;
  /// <summary>
  /// Magic05 chain: 1 makes the clip's end start state 21 (Idle01), then 2 makes that clip's end
  /// start state 5 (happy).
  /// </summary>
  private int animMagic05;
  private Transform sphereFieldgrp;
  private Transform sphereField;

  // set up textures, position and disable FX
  public virtual void Start()
  {
    // Cached child transforms that the rest of the class uses.
    this.wizard = this.transform.Find("Wizard");
    this.shadow = this.transform.Find("shadow");
    this.fxGlow1 = this.transform.Find("Wizard/fx_glow/p_glow");
    this.fxGlow2 = this.transform.Find("Wizard/fx_glow/p_glow/p_aura");
    this.fxGlow3 = this.transform.Find("Wizard/fx_glow/p_glow/p_shine");
    this.clock1 = this.transform.Find("clockFX_move");
    this.clock2 = this.transform.Find("clockFX_move/rot");
    this.clockFX1 = this.transform.Find("clockFX_move/rot/p_points");
    this.clockFX2 = this.transform.Find("clockFX_move/rot/p_points/p_glow");
    this.clockFX3 = this.transform.Find("clockFX_move/rot/p_points/p_rings");
    this.speakCloud = this.transform.Find("speak_cloud");
    this.text01 = this.transform.Find("speak_cloud/text1");
    this.text02 = this.transform.Find("speak_cloud/text2");
    this.text03 = this.transform.Find("speak_cloud/text3");
    this.text04 = this.transform.Find("speak_cloud/text4");
    this.dreamFX = this.transform.Find("p_dream");
    this.sphereFieldgrp = this.transform.Find("sphereField");
    this.sphereField = this.transform.Find("sphereField/sphere_field");
    this.myTransform = this.transform;
    // The static fields keep their values across scene loads, so a message left over from an
    // earlier scene is cleared here.
    h_wizard.wizardSpeak = 0;
    // State 1 means a fade-in is coming, so the wizard is parked far off-screen at x = 2222. The
    // fade-in branch later moves it to a scene position.
    if (h_wizard.wizardAnims == 1)
    {
      Vector3 position = this.myTransform.position;
      position.x = 2222f;
      this.myTransform.position = position;
    }
    this.sphereFieldOnOff(1);
    h_wizard.wizardAnimWhole = false;
    // The speech bubble starts far above the view. speakingText and Update park it again at local
    // y 1999 when it closes.
    Vector3 position1 = this.speakCloud.transform.position;
    position1.y = 999f;
    this.speakCloud.transform.position = position1;
    this.dreamFX.particleSystem.enableEmission = false;
    this.clockFX1.particleSystem.enableEmission = false;
    this.clockFX2.particleSystem.enableEmission = false;
    this.clockFX3.particleSystem.enableEmission = false;
    // levelFirst is set when element 1 of PlayerOptions[8] equals 1.
    if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.PlayerOptions[8], string.Empty, new object[1]{ 1 }), 1))
      this.levelFirst = true;
    // The number passed is the last frame index, so 39 loads 40 frames, Dream 50, Magic_fadeIn 13,
    // and Magic05 and Magic06 35 each. Every range written to animOpt must stay inside these.
    this.resourceTextures(39, "Afraid");
    this.resourceTextures(49, "Dream");
    this.resourceTextures(39, "Happy01");
    this.resourceTextures(39, "Happy02");
    this.resourceTextures(39, "Happy03");
    this.resourceTextures(39, "Idle01");
    this.resourceTextures(39, "Idle02");
    this.resourceTextures(39, "Idle03");
    this.resourceTextures(39, "Idle04");
    this.resourceTextures(12, "Magic_fadeIn");
    this.resourceTextures(39, "Magic01");
    this.resourceTextures(39, "Magic02");
    this.resourceTextures(39, "Magic03");
    this.resourceTextures(34, "Magic05");
    this.resourceTextures(34, "Magic06");
  }

  // load textures to UnityScript.Lang.Array()
  public virtual void resourceTextures(int a, string s)
  {
    // Loads frames 0 to a inclusive, so the clip holds a + 1 textures.
    for (int index = 0; index <= a; ++index)
    {
      // The index is padded to five digits for indices below 100. For example, s = "Idle01" with
      // index 7 gives house_location/textures/wizard/Idle01/Idle01_00007, and index 12 gives
      // Idle01_00012.
      string path = index >= 10 ? RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("house_location/textures/wizard/", s), "/"), s), "_000"), index) : RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("house_location/textures/wizard/", s), "/"), s), "_0000"), index);
      Texture2D texture2D = (Texture2D) Resources.Load(path);
      // A name that matches none of the branches still loads its textures but stores them nowhere.
      if (s == "Afraid")
        this.afraidFrames.push(texture2D);
      else if (s == "Dream")
        this.dreamFrames.push(texture2D);
      else if (s == "Happy01")
        this.happy01Frames.push(texture2D);
      else if (s == "Happy02")
        this.happy02Frames.push(texture2D);
      else if (s == "Happy03")
        this.happy03Frames.push(texture2D);
      else if (s == "Idle01")
        this.idle01Frames.push(texture2D);
      else if (s == "Idle02")
        this.idle02Frames.push(texture2D);
      else if (s == "Idle03")
        this.idle03Frames.push(texture2D);
      else if (s == "Idle04")
        this.idle04Frames.push(texture2D);
      else if (s == "Magic_fadeIn")
        this.magicFadeInFrames.push(texture2D);
      else if (s == "Magic01")
        this.magic01Frames.push(texture2D);
      else if (s == "Magic02")
        this.magic02Frames.push(texture2D);
      else if (s == "Magic03")
        this.magic03Frames.push(texture2D);
      else if (s == "Magic05")
        this.magic05Frames.push(texture2D);
      else if (s == "Magic06")
        this.magic06Frames.push(texture2D);
    }
  }

  // animation of wizard
  public virtual void animTexture()
  {
    // Runs only while animOpt[2] is 1. The states that start a clip also reset animTime, so the
    // frame count starts from the clip's first frame.
    if (RuntimeServices.EqualityOperator(this.animOpt[2], 1))
    {
      this.animTime += Time.deltaTime;
      // Frame = first + 20 × elapsed seconds going forward, or last − 20 × elapsed going backward.
      // Example: forward Idle03 (0 to 39) after 0.5 s gives 0 + 10 = frame 10, so 40 frames last
      // about 2 s.
      int num = RuntimeServices.EqualityOperator(this.animOpt[3], 0) ? RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", 20f * this.animTime, this.animOpt[0])) : RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.animOpt[1], 20f * this.animTime));
      // A new texture is set only when the frame is in range and differs from the last one shown.
      if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", num, this.animOpt[0])) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", num, this.animOpt[1])) && this.prevNum != num)
      {
        if (RuntimeServices.EqualityOperator(this.animOpt[5], "Afraid"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.afraidFrames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Dream"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.dreamFrames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Happy01"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.happy01Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Happy02"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.happy02Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Happy03"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.happy03Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Idle01"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.idle01Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Idle02"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.idle02Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Idle03"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.idle03Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Idle04"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.idle04Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Magic_fadeIn"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magicFadeInFrames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Magic01"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magic01Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Magic02"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magic02Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Magic03"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magic03Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Magic05"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magic05Frames[num], typeof (Texture));
        else if (RuntimeServices.EqualityOperator(this.animOpt[5], "Magic06"))
          this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magic06Frames[num], typeof (Texture));
        // Recorded so the same frame is not set again on the next fixed step.
        this.prevNum = num;
      }
      else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", num, this.animOpt[0])) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", num, this.animOpt[1])))
      {
        // Backward clips with this flag, the fade-out ones, leave the wizard invisible when they
        // finish.
        if (RuntimeServices.EqualityOperator(this.animOpt[4], 1))
          this.wizard.renderer.enabled = false;
        // Stopping here and zeroing animTime is what lets the idle state restart Idle03 from frame
        // 0 on the next step, which makes the idle loop.
        this.animOpt[2] = 0;
        this.animTime = 0.0f;
        // Clears state 10's guard, so Idle02 can be requested again once any clip has ended.
        this.animWcur = 0;
        // Runs the Magic05 chain, 20 → Magic05 → 21 (Idle01) → 5 (happy), one link each time a
        // clip ends.
        if (this.animMagic05 == 1)
        {
          h_wizard.wizardAnims = 21;
          this.animMagic05 = 2;
        }
        else if (this.animMagic05 == 2)
        {
          h_wizard.wizardAnims = 5;
          this.animMagic05 = 0;
        }
        // magic06Chain links the Magic06 parts: start (15) and cast (16) each lead on to 16, and a
        // value of 2 leads to fade-out (state 2). This runs after the Magic05 chain, so it can
        // override the state set there.
        if (this.magic06Chain == 1)
          h_wizard.wizardAnims = 16;
        else if (this.magic06Chain == 2)
          h_wizard.wizardAnims = 2;
        h_wizard.wizardAnimWhole = false;
      }
    }
  }

  // sound
  public virtual void SoundPlay(AudioClip c, float a)
  {
    // A sound setting of 0 or less mutes everything this component plays.
    if (window_options.optionsSound <= 0)
      return;
    this.audio.clip = c;
    // Volume = setting × 0.01 × a. For example, setting 80 with a = 0.5 gives 0.4.
    this.audio.volume = (float) ((double) window_options.optionsSound * 0.0099999997764825821 * (double) a);
    // Stopping first makes a repeated call restart the clip from its beginning.
    this.audio.Stop();
    this.audio.Play();
  }

  // sound if wizard is visible
  public virtual void SoundPlayW(AudioClip c, float a)
  {
    // Skipped while the wizard is parked off-screen (x of 999 or more) as well as when sound is
    // off.
    if (this.myTransform.position.x >= 999f || window_options.optionsSound <= 0)
      return;
    this.wizard.audio.clip = c;
    this.wizard.audio.volume = (float) ((double) window_options.optionsSound * 0.0099999997764825821 * (double) a);
    this.wizard.audio.Stop();
    this.wizard.audio.Play();
  }

  // on click show us some animation
  public virtual void OnMouseDown()
  {
    // A click is ignored within 3 s of the last afraid start unless the wizard is dreaming (state
    // 4), and always ignored during a locked clip or while the shop menu is locked.
    if ((double) Time.timeSinceLevelLoad <= (double) this.afraidTime + 3.0 && h_wizard.wizardAnims != 4 || h_wizard.wizardAnimWhole || h_menu_shop.menuShopLock)
      return;
    this.afraidTime = Time.timeSinceLevelLoad;
    // State 3 plays the afraid clip. inTime is reset so the dream timing starts fresh after the
    // scare.
    h_wizard.wizardAnims = 3;
    this.animTime = 0.0f;
    this.fxGlow1.animation.Stop();
    this.inTime = 0.0f;
    this.dreamFX.particleSystem.enableEmission = false;
  }

  // clock animation
  public virtual void clockFXAnim()
  {
    if (!this.moving)
      return;
    // The points swing along x by 77 × sin(t × 0.8333 × π). That reaches 77 at t = 0.6 s and
    // returns to 0 at t = 1.2 s, when the effect stops.
    float num = 77f * Mathf.Sin(this.movingTime * 0.8333f * 3.1415927f);
    Vector3 localPosition = this.clockFX1.transform.localPosition;
    localPosition.x = num;
    this.clockFX1.transform.localPosition = localPosition;
    // The legacy animation is started and the rotation applied on every step while moving, before
    // the emission windows are checked.
    this.movingTime += Time.deltaTime;
    this.clock1.animation.Play("clockFX");
    this.clock2.transform.Rotate(0.0f, 0.0f, Time.deltaTime * 300f);
    // All three emitters turn on between 0.05 and 0.2 s, and the rings turn off between 0.2 and
    // 0.5 s. At other times below 1.2 s the method returns early.
    if (this.movingTime > 0.05f && this.movingTime < 0.2f)
    {
      this.clockFX1.particleSystem.enableEmission = true;
      this.clockFX2.particleSystem.enableEmission = true;
      this.clockFX3.particleSystem.enableEmission = true;
    }
    else if (this.movingTime > 0.2f && this.movingTime < 0.5f)
      this.clockFX3.particleSystem.enableEmission = false;
    else
    {
      // From 1.2 s the run ends and resets, so the next time state 9 sets moving the effect plays
      // again from t = 0.
      if (this.movingTime < 1.2f)
        return;
      this.moving = false;
      this.movingTime = 0.0f;
      this.clockFX1.particleSystem.enableEmission = false;
      this.clockFX2.particleSystem.enableEmission = false;
    }
  }

  // fireworks
  public virtual void fw(string path, int posX, int posY, int posZ)
  {
    this.magicFX = (GameObject) Resources.Load(RuntimeServices.op_Addition("house_location/", path));
    // Effect prefabs are loaded from house_location and spawned at the given integer position,
    // turned 270° about x.
    UnityEngine.Object.Instantiate(this.magicFX, new Vector3(posX, posY, posZ), Quaternion.Euler(270f, 0.0f, 0.0f));
  }

  // speak
  public virtual void speakingText()
  {
    // A value of 0 means no bubble. Any positive value, including 99, keeps the timer running.
    if (h_wizard.wizardSpeak <= 0)
      return;
    // The start animation is played on each step during the first 0.1 s. After 4.5 s the bubble is
    // parked and the request cleared.
    this.speakTime += Time.deltaTime;
    if (this.speakTime < 0.1f)
      this.speakCloud.animation.Play("speakCloud_start");
    else if (this.speakTime > 4.5f)
    {
      Vector3 localPosition = this.speakCloud.transform.localPosition;
      localPosition.y = 1999f;
      this.speakCloud.transform.localPosition = localPosition;
      h_wizard.wizardSpeak = 0;
      this.speakTime = 0.0f;
    }
    // Each message writes its four text lines once and then sets 99. That stops the text being
    // rewritten while the bubble stays up until it times out.
    if (h_wizard.wizardSpeak == 1)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = string.Empty;
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "You need";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "more points.";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = string.Empty;
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 2)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "You need";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "more points to";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "set off the";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = "fireworks.";
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 3)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "Now you can";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "choose a new house";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "for reconstruction";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = "in the main menu.";
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 4)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = string.Empty;
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "You have earned";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "a new achievement!";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = string.Empty;
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 5)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "New items are";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "available for";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "purchase!";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = string.Empty;
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 6)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = string.Empty;
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "It's time";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "to play!";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = string.Empty;
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 7)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "You have enough";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "points to";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "set off beautiful";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = "fireworks.";
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 8)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "You need to";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "clean up here";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "first.";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = string.Empty;
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 9)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "You already";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "have this";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "element.";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = string.Empty;
      h_wizard.wizardSpeak = 99;
    }
    else if (h_wizard.wizardSpeak == 10)
    {
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "Congratulations!";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "Well done!";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "The house is better than";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = "ever before!";
      h_wizard.wizardSpeak = 99;
    }
    else
    {
      // Values other than 1 to 11, such as 99, return here without touching the text.
      if (h_wizard.wizardSpeak != 11)
        return;
      ((TextMesh) this.text01.GetComponent(typeof (TextMesh))).text = "It's so wet";
      ((TextMesh) this.text02.GetComponent(typeof (TextMesh))).text = "and cold!";
      ((TextMesh) this.text03.GetComponent(typeof (TextMesh))).text = "Where is my";
      ((TextMesh) this.text04.GetComponent(typeof (TextMesh))).text = "umbrella?";
      h_wizard.wizardSpeak = 99;
    }
  }

  // turn ON/OFF sphereField
  public virtual void sphereFieldOnOff(int on)
  {
    // Turning on plays the start animation only during a storm; otherwise the sphere is just
    // hidden.
    if (on == 1)
    {
      if (h_wizard.cloudDisaster == 1)
        this.sphereFieldgrp.animation.Play("sphereField_start");
      else
        this.sphereField.renderer.enabled = false;
    }
    else
    {
      // Turning off plays the end animation only while the storm flag is 1.
      if (h_wizard.cloudDisaster != 1)
        return;
      this.sphereFieldgrp.animation.Play("sphereField_end");
    }
  }

  // sphere field animation during the storm
  public virtual IEnumerator sphereFirst()
  {
    // Started on every fixed step, so the 10 → 1 change at once keeps later starts from repeating
    // the raising sequence.
    if (h_wizard.cloudDisaster == 10)
    {
      h_wizard.wizardAnimWhole = true;
      // wizardAnimWhole locks out clicks, and message 11 shows while the field comes up.
      h_wizard.cloudDisaster = 1;
      h_wizard.wizardSpeak = 11;
      // After 2 s the wizard plays Magic05 (frames 0 to 34). State 0 with delay 2 s ahead keeps
      // idle from replacing it, and the field starts 1 s later.
      yield return new WaitForSeconds(2f);
      this.animTime = 0.0f;
      this.fxGlow1.animation.Stop();
      this.animOpt = new UnityScript.Lang.Array(new object[6]
      {
        0,
        34,
        1,
        0,
        0,
        "Magic05"
      });
      this.fxGlow1.animation.Play("wizard_glow_magic5");
      h_wizard.wizardAnims = 0;
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
      yield return new WaitForSeconds(1f);
      this.sphereFieldgrp.animation.Play("sphereField_start");
      this.SoundPlayW(this.audio15_sphereField, 1f);
    }
    // While the storm lasts, each coroutine start just marks the field as up.
    if (h_wizard.cloudDisaster == 1)
    {
      this.sphereOff = 1;
    }
    else
    {
      // Only the first coroutine to see the storm over (flag 0) with the field up goes on. Setting
      // 2 shuts out the coroutines started on later steps.
      if (h_wizard.cloudDisaster != 0 || this.sphereOff != 1)
        yield break;
      this.sphereOff = 2;
      // About 4.5 s later the wizard is locked, then after 2 s more Magic05 plays, and after
      // another second the field's end animation and sound play.
      yield return new WaitForSeconds(4.5f);
      h_wizard.wizardAnimWhole = true;
      yield return new WaitForSeconds(2f);
      this.animTime = 0.0f;
      this.fxGlow1.animation.Stop();
      this.animOpt = new UnityScript.Lang.Array(new object[6]
      {
        0,
        34,
        1,
        0,
        0,
        "Magic05"
      });
      this.fxGlow1.animation.Play("wizard_glow_magic5");
      h_wizard.wizardAnims = 0;
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
      yield return new WaitForSeconds(1f);
      this.sphereFieldgrp.animation.Play("sphereField_end");
      this.SoundPlayW(this.audio15_sphereField, 1f);
    }
  }

  // wizard animation
  public virtual void FixedUpdate()
  {
    // In hidden game mode the wizard is parked off-screen once. State 1 also refuses to fade in
    // while that mode is on.
    if (this.hiddenWizard != 1 && gameMode_hidden.gameModeHidden > 0)
    {
      Vector3 position = this.myTransform.position;
      position.x = 2222f;
      this.myTransform.position = position;
      this.hiddenWizard = 1;
    }
    // A new coroutine is started every fixed step; each one ends at once unless the storm flag or
    // sphereOff calls for a transition.
    this.StartCoroutine_Auto(this.sphereFirst());
    // Idle. The Idle03 descriptor is rebuilt on every step but animTime is not reset, so the clip
    // plays through. Once animTexture stops it, the next rebuild restarts it from frame 0.
    if (h_wizard.wizardAnims == 0 && Time.timeSinceLevelLoad > this.delay)
    {
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle03" });
      this.fxGlow1.animation.Play("wizard_glow_idle3");
      if (!this.beardRnd)
      {
        this.beardRnd = true;
        // Random.Range with ints excludes its maximum, so the beard idle (state 11) comes 15 to 34
        // s after this moment.
        this.beardTime = (int) ((float) UnityEngine.Random.Range(15, 35) + Time.timeSinceLevelLoad);
      }
      if (Time.timeSinceLevelLoad > (float) this.beardTime)
        h_wizard.wizardAnims = 11;
      // 50 s with no click or other activity moves the wizard to the dream state.
      if (Time.timeSinceLevelLoad > this.dreamTime + 50f)
      {
        h_wizard.wizardAnims = 4;
        this.dream = true;
      }
      this.inTime = 0.0f;
    }
    // Fade-in waits 1.4 s after level load. inTime then drives the stages: setup, Idle01 at 0.5 s,
    // and the hand-off at 2.5 s.
    if (h_wizard.wizardAnims == 1 && gameMode_hidden.gameModeHidden == 0 && Time.timeSinceLevelLoad > 1.4f)
    {
      this.inTime += Time.deltaTime;
      h_wizard.wizardAnimWhole = true;
      if (this.fxOnceIn && this.animOnce != 1)
      {
        // Each scene gets its own spot for the wizard and the fade-in effect. The sphere field is
        // switched on only in the house scene.
        if (Application.loadedLevelName == "house_loc_scene")
        {
          this.fw("wiz_fadeIn", 237, -170, 200);
          Vector3 position = this.myTransform.position;
          position.x = -15f;
          this.myTransform.position = position;
          this.sphereFieldOnOff(1);
        }
        else if (Application.loadedLevelName == "fountain_scene")
        {
          this.fw("wiz_fadeIn", 383, -207, 200);
          Vector3 position = this.myTransform.position;
          position.x = 130f;
          this.myTransform.position = position;
        }
        else if (Application.loadedLevelName == "story_scene")
        {
          this.fw("wiz_fadeIn", -143, -207, 200);
          Vector3 position = this.myTransform.position;
          position.x = -380f;
          this.myTransform.position = position;
          this.anim2Once = 1;
        }
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        // Frames 0 to 12 forward take about 0.65 s at 20 per second, inside the 0.5 s wait before
        // Idle01 is set up.
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 12, 1, 0, 0, "Magic_fadeIn" });
        this.shadow.animation.Play("wizard_shadowIn");
        this.fxGlow1.animation.Play("wizard_glow_fadeIn");
        this.SoundPlay(this.audio1_in, 1f);
        this.fxOnceIn = false;
        this.fxGlow1.particleSystem.enableEmission = true;
        this.fxGlow2.particleSystem.enableEmission = true;
        this.fxGlow3.particleSystem.enableEmission = true;
        this.animOnce = 1;
      }
      else if (this.inTime > 0.5f && this.anim2Once == 1)
      {
        // In the story scene, fade-in ends in state 19, a still flipped pose, instead of the idle
        // sequence.
        h_wizard.wizardAnims = 19;
        this.animOpt[2] = 0;
        this.inTime = 0.0f;
        this.fxOnceIn = true;
        this.anim2Once = 0;
      }
      else if (this.inTime > 0.5f && this.animOnce != 2)
      {
        // animOnce = 2 lets this Idle01 setup run once; the next stage waits until inTime passes
        // 2.5 s.
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle01" });
        this.fxGlow1.animation.Play("wizard_glow_idle1");
        if (this.soundOnce != 1)
        {
          this.SoundPlayW(this.audio9_idle01, 1f);
          this.soundOnce = 1;
        }
        this.animOnce = 2;
      }
      else if (this.inTime > 2.5f)
      {
        // A fountain crystal count of 1 is consumed here and turned into a happy reaction; a count
        // of 0 returns the wizard to idle.
        if (fountain_crystals.nCrystalsFountain == 0)
          h_wizard.wizardAnims = 0;
        else if (fountain_crystals.nCrystalsFountain == 1)
        {
          h_wizard.wizardAnims = 5;
          fountain_crystals.nCrystalsFountain = 0;
        }
        this.inTime = 0.0f;
        this.fxOnceIn = true;
      }
      // Keeping these timers at the current time during fade-in stops the idle branch from sending
      // the wizard to sleep right after it appears.
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.fxOnceOut = true;
    }
    else if (h_wizard.wizardAnims == 2)
    {
      h_wizard.wizardAnimWhole = true;
      this.outTime += Time.deltaTime;
      // Fade-out reuses the Magic_fadeIn frames played backward, 12 down to 0, with hiding at the
      // end.
      if (this.fxOnceOut && this.animOnce != 3)
      {
        if (Application.loadedLevelName == "house_loc_scene")
        {
          this.fw("wiz_fadeOut", 237, -170, 200);
          Vector3 position = this.myTransform.position;
          position.x = -15f;
          this.myTransform.position = position;
        }
        else if (Application.loadedLevelName == "fountain_scene")
        {
          this.fw("wiz_fadeOut", 383, -207, 200);
          Vector3 position = this.myTransform.position;
          position.x = 130f;
          this.myTransform.position = position;
        }
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 12, 1, 1, 1, "Magic_fadeIn" });
        this.shadow.animation.Play("wizard_shadowOut");
        this.fxGlow1.animation.Play("wizard_glow_fadeOut");
        // In crystal mode the fade-out sound plays at 0.3 of the normal volume.
        if (gameMode_crystals.gameModeCrystals == 0)
          this.SoundPlay(this.audio2_out, 1f);
        else
          this.SoundPlay(this.audio2_out, 0.3f);
        this.fxOnceOut = false;
        this.fxGlow1.particleSystem.enableEmission = false;
        this.fxGlow2.particleSystem.enableEmission = false;
        this.fxGlow3.particleSystem.enableEmission = false;
        this.sphereFieldOnOff(0);
        this.animOnce = 3;
      }
      else if (this.outTime > 1f)
      {
        // After 1 s the 13 backward frames (about 0.65 s) have ended. The wizard is parked at x =
        // 2222 and set to -1, a code with no branch, so it stays put.
        h_wizard.wizardAnims = -1;
        Vector3 position = this.myTransform.position;
        position.x = 2222f;
        this.myTransform.position = position;
        this.outTime = 0.0f;
        this.fxOnceOut = true;
      }
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.fxOnceIn = true;
    }
    else if (h_wizard.wizardAnims == 3)
    {
      h_wizard.wizardAnimWhole = true;
      // Within 1 s of the click the afraid clip starts, from frame 3 if the wizard was dreaming.
      // About 2 s, or 1.8 s after a dream, it returns to Idle01 and state 0.
      if (Time.timeSinceLevelLoad < this.afraidTime + 1f && !this.dream && this.animOnce != 4)
      {
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Afraid" });
        this.fxGlow1.animation.Play("wizard_glow_afraid1");
        if (this.soundOnce != 5)
        {
          this.SoundPlayW(this.audio12_afraid, 1f);
          this.soundOnce = 5;
        }
        this.animOnce = 4;
      }
      else if (Time.timeSinceLevelLoad < this.afraidTime + 1f && this.dream && this.animOnce != 5)
      {
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 3, 39, 1, 0, 0, "Afraid" });
        this.fxGlow1.animation.Play("wizard_glow_afraid2");
        if (this.soundOnce != 6)
        {
          this.SoundPlayW(this.audio12_afraid, 1f);
          this.soundOnce = 6;
        }
        this.animOnce = 5;
      }
      else if (Time.timeSinceLevelLoad >= this.afraidTime + 2f && !this.dream && this.animOnce != 6)
      {
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle01" });
        this.fxGlow1.animation.Play("wizard_glow_idle1");
        h_wizard.wizardAnims = 0;
        this.afraidTime = Time.timeSinceLevelLoad;
        this.delay = Time.timeSinceLevelLoad + 2f;
        if (this.soundOnce != 2)
        {
          this.SoundPlayW(this.audio9_idle01, 1f);
          this.soundOnce = 2;
        }
        this.animOnce = 6;
      }
      else if (Time.timeSinceLevelLoad >= this.afraidTime + 1.8f && this.dream && this.animOnce != 7)
      {
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle01" });
        this.fxGlow1.animation.Play("wizard_glow_idle1");
        h_wizard.wizardAnims = 0;
        this.afraidTime = Time.timeSinceLevelLoad;
        this.dream = false;
        this.delay = Time.timeSinceLevelLoad + 2f;
        if (this.soundOnce != 3)
        {
          this.SoundPlayW(this.audio9_idle01, 1f);
          this.soundOnce = 3;
        }
        this.animOnce = 7;
      }
      // Refreshed on every afraid step so the sleep timeout counts from the end of the scare.
      this.dreamTime = Time.timeSinceLevelLoad;
    }
    else if (h_wizard.wizardAnims == 4)
    {
      this.inTime += Time.deltaTime;
      // Dream first plays frames 0 to 19 (falling asleep). After 1 s it switches to the loop,
      // frames 20 to 49, with snore particles.
      if (this.animOnce != 8 && this.animOnce != 22)
      {
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 19, 1, 0, 0, "Dream" });
        this.fxGlow1.animation.Stop();
        this.fxGlow1.animation.Play("wizard_glow_dreamStart");
        this.animOnce = 8;
      }
      else if (this.inTime > 1f && this.animOnce != 22)
      {
        this.dreamFX.particleSystem.enableEmission = true;
        this.snoreZZZ = true;
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 20, 49, 1, 0, 0, "Dream" });
        this.fxGlow1.animation.Stop();
        this.fxGlow1.animation.Play("wizard_glow_dream");
        this.animOnce = 22;
        // The snore sound starts only if the wizard's source is silent, so it is not cut off and
        // restarted on each loop.
        if (!this.wizard.audio.isPlaying)
          this.SoundPlayW(this.audio13_dream, 1f);
      }
      // At 2.5 s inTime goes back to 1 and the guard to 8, so the next step restarts frames 20 to
      // 49. Those 30 frames last 1.5 s, matching the 1.0 to 2.5 s window.
      if (this.inTime > 2.5f)
      {
        this.animOnce = 8;
        this.inTime = 1f;
      }
      this.afraidTime = Time.timeSinceLevelLoad;
    }
    else if (h_wizard.wizardAnims == 5)
    {
      this.fxGlow1.animation.Stop();
      h_wizard.wizardAnimWhole = true;
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      // The float draw is truncated to 1, 2 or 3. Values 1 and 2 each cover 1.0 of the 2.3 range
      // and 3 covers only 0.3, so happy 3 comes up about 13% of the time.
      int num = (int) UnityEngine.Random.Range(1f, 3.3f);
      if (num == 1)
      {
        this.fxGlow1.animation.Play("wizard_glow_happy1");
        this.SoundPlayW(this.audio6_happy1, 1f);
      }
      else if (num == 2)
      {
        this.fxGlow1.animation.Play("wizard_glow_happy2");
        this.SoundPlayW(this.audio7_happy2, 1f);
      }
      else if (num == 3)
      {
        this.fxGlow1.animation.Play("wizard_glow_happy3");
        this.SoundPlayW(this.audio8_happy3, 1f);
      }
      // The clip name is built from the number, for example 2 gives "Happy02".
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, RuntimeServices.op_Addition("Happy0", num) });
      h_wizard.wizardAnims = 0;
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
    }
    else if (h_wizard.wizardAnims == 6)
    {
      this.fxGlow1.animation.Stop();
      h_wizard.wizardAnimWhole = true;
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Magic01" });
      this.fxGlow1.animation.Play("wizard_glow_magic1");
      this.SoundPlayW(this.audio3_fw1, 1f);
      h_wizard.wizardAnims = 0;
      // States 6, 7, 8 and 14 are one-shot firework casts: each sets a Magic clip, spawns its
      // effect and returns to idle with a 2 s hold.
      this.fw("fw_01_wizard", 215, -188, 200);
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
      this.dream = false;
    }
    else if (h_wizard.wizardAnims == 7)
    {
      this.fxGlow1.animation.Stop();
      h_wizard.wizardAnimWhole = true;
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Magic02" });
      this.fxGlow1.animation.Play("wizard_glow_magic2");
      this.SoundPlayW(this.audio4_fw2, 1f);
      h_wizard.wizardAnims = 0;
      this.fw("fw_02_wizard", 215, -188, 200);
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
    }
    else if (h_wizard.wizardAnims == 8)
    {
      this.fxGlow1.animation.Stop();
      h_wizard.wizardAnimWhole = true;
      // Unlike the other casts, Magic03 also plays legacy animations on the wizard and its shadow.
      this.wizard.animation.Play("wizard_Magic_03");
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Magic03" });
      this.shadow.animation.Play("wizard_shadow_magic03");
      this.fxGlow1.animation.Play("wizard_glow_magic3");
      this.SoundPlayW(this.audio5_fw3, 1f);
      h_wizard.wizardAnims = 0;
      this.fw("fw_03_wizard", 240, -75, 200);
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
    }
    else if (h_wizard.wizardAnims == 9)
    {
      h_wizard.wizardAnimWhole = true;
      // Crystal-mode intro timed by inTime: a greeting at once, Idle01 at 0.8 s, Magic02 and a
      // sound at 2.8 s, the clock effect between 3.6 and 4.0 s, and fade-out (state 2) after 4.6
      // s.
      if (this.crystalModeStart == 0)
      {
        this.inTime = 0.0f;
        this.crystalModeStart = 1;
      }
      this.inTime += Time.deltaTime;
      // A sleeping wizard first gets the Dream frames played backward, 19 down to 0. A wizard that
      // is awake gets Idle03. Both show message 6.
      if (this.dream && this.animOnce != 9)
      {
        h_wizard.wizardSpeak = 6;
        this.wizard.renderer.enabled = true;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 19, 1, 1, 0, "Dream" });
        this.fxGlow1.animation.Play("wizard_glow_dreamEnd");
        this.dream = false;
        this.animOnce = 9;
      }
      else if (!this.dream && this.animOnce != 10 && this.animOnce < 11)
      {
        this.fxGlow1.animation.Stop();
        h_wizard.wizardSpeak = 6;
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle03" });
        this.fxGlow1.animation.Play("wizard_glow_idle3");
        this.animOnce = 10;
      }
      if (this.inTime > 0.8f && this.animOnce == 10)
      {
        this.fxGlow1.animation.Stop();
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle01" });
        this.fxGlow1.animation.Play("wizard_glow_idle1");
        this.sOnce = 0;
        if (this.soundOnce != 4)
        {
          this.SoundPlayW(this.audio9_idle01, 1f);
          this.soundOnce = 4;
          // soundFade and numSound are static requests to music_sounds; they are set only once per
          // sequence through the soundOnce and sOnce guards.
          music_sounds.soundFade = 4;
        }
        this.animOnce = 11;
      }
      else if (this.inTime > 2.8f && this.animOnce == 11)
      {
        this.fxGlow1.animation.Stop();
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Magic02" });
        this.fxGlow1.animation.Play("wizard_glow_magic2");
        if (this.sOnce == 0)
        {
          music_sounds.numSound = 20;
          this.sOnce = 1;
        }
        this.animOnce = 12;
      }
      else if (this.inTime > 3.6f && this.inTime < 4f)
        this.moving = true;
      else if (this.inTime > 4.6f)
      {
        h_wizard.wizardAnims = 2;
        this.inTime = 0.0f;
        this.delay = Time.timeSinceLevelLoad + 2f;
      }
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
    }
    else if (h_wizard.wizardAnims == 10)
    {
      // Idle02 starts only if it is not already the current clip; the request is cleared either
      // way.
      if (this.animWcur != 10)
      {
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle02" });
        this.fxGlow1.animation.Play("wizard_glow_idle2");
        this.delay = Time.timeSinceLevelLoad + 2f;
        this.dreamTime = Time.timeSinceLevelLoad;
        this.SoundPlayW(this.audio10_idle02, 1f);
      }
      h_wizard.wizardAnims = 0;
      this.animWcur = 10;
    }
    else if (h_wizard.wizardAnims == 11)
    {
      this.fxGlow1.animation.Stop();
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle04" });
      this.fxGlow1.animation.Play("wizard_glow_idle4");
      this.delay = Time.timeSinceLevelLoad + 2f;
      h_wizard.wizardAnims = 0;
      // Re-arms the beard timer so the idle branch draws a new moment.
      this.beardRnd = false;
      this.SoundPlayW(this.audio11_idle04, 1f);
    }
    else if (h_wizard.wizardAnims == 12)
      this.hAchieve = 1;
    else if (h_wizard.wizardAnims == 13)
      this.hAchieve = 10;
    else if (h_wizard.wizardAnims == 14)
    {
      this.fxGlow1.animation.Stop();
      h_wizard.wizardAnimWhole = true;
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Magic01" });
      this.fxGlow1.animation.Play("wizard_glow_magic1");
      music_sounds.numSound = 27;
      h_wizard.wizardAnims = 0;
      this.fw("fw_04_wizard", 215, -188, 300);
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
      this.dream = false;
    }
    else if (h_wizard.wizardAnims == 15)
    {
      this.fxGlow1.animation.Stop();
      // A negative x scale mirrors the quad. States 15, 17 and 19 set it, and nothing in this
      // class sets it back.
      Vector3 localScale = this.wizard.transform.localScale;
      localScale.x = -192f;
      this.wizard.transform.localScale = localScale;
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 7, 1, 0, 0, "Magic06" });
      h_wizard.wizardAnimWhole = true;
      this.fxGlow1.animation.Play("wizard_glow_magic6_start");
      this.delay = Time.timeSinceLevelLoad + 2f;
      h_wizard.wizardAnims = 0;
      // Frames 0 to 7 last about 0.4 s. Through magic06Chain, the end of this clip starts state
      // 16, well before the 2 s idle hold expires.
      this.magic06Chain = 1;
    }
    else if (h_wizard.wizardAnims == 16)
    {
      this.fxGlow1.animation.Stop();
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 7, 24, 1, 0, 0, "Magic06" });
      h_wizard.wizardAnimWhole = true;
      this.fxGlow1.animation.Play("wizard_glow_magic6_cast");
      this.delay = Time.timeSinceLevelLoad + 2f;
      h_wizard.wizardAnims = 0;
      // Frames 7 to 24 (about 0.9 s). The chain value stays 1, so this cast repeats until another
      // state changes magic06Chain.
      this.magic06Chain = 1;
    }
    else if (h_wizard.wizardAnims == 17)
    {
      this.fxGlow1.animation.Stop();
      Vector3 localScale = this.wizard.transform.localScale;
      localScale.x = -192f;
      this.wizard.transform.localScale = localScale;
      this.wizard.renderer.enabled = true;
      this.animTime = 0.0f;
      // The closing frames 24 to 34 run with the chain cleared. State 77 has no branch, so the
      // wizard holds whatever pose the clip leaves.
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 24, 34, 1, 0, 0, "Magic06" });
      h_wizard.wizardAnimWhole = true;
      this.fxGlow1.animation.Play("wizard_glow_magic6_end");
      this.delay = Time.timeSinceLevelLoad + 2f;
      this.SoundPlayW(this.audio12_afraid, 1f);
      this.magic06Chain = 0;
      h_wizard.wizardAnims = 77;
    }
    else if (h_wizard.wizardAnims == 18)
    {
      this.animTime = 0.0f;
      h_wizard.wizardAnimWhole = true;
      // A short backward fade (frames 8 to 0) that hides the wizard at the end. The effect uses
      // the story-scene position.
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 8, 1, 1, 1, "Magic_fadeIn" });
      this.shadow.animation.Play("wizard_shadowOut");
      this.fw("wiz_fadeOut", -143, -170, 200);
      h_wizard.wizardAnims = 88;
      this.fxGlow1.particleSystem.enableEmission = false;
      this.fxGlow2.particleSystem.enableEmission = false;
      this.fxGlow3.particleSystem.enableEmission = false;
      this.SoundPlay(this.audio2_out, 0.5f);
    }
    else if (h_wizard.wizardAnims == 19)
    {
      Vector3 localScale = this.wizard.transform.localScale;
      localScale.x = -192f;
      this.wizard.transform.localScale = localScale;
      // Shows only the first Magic06 frame with no animation; state 88 then leaves it as a still
      // pose.
      this.wizard.renderer.material.mainTexture = (Texture) RuntimeServices.Coerce(this.magic06Frames[0], typeof (Texture));
      h_wizard.wizardAnims = 88;
    }
    else if (h_wizard.wizardAnims == 20)
    {
      this.animTime = 0.0f;
      h_wizard.wizardAnimWhole = true;
      this.fxGlow1.animation.Stop();
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 34, 1, 0, 0, "Magic05" });
      this.fxGlow1.animation.Play("wizard_glow_magic5");
      h_wizard.wizardAnims = 0;
      // Starts the Magic05 → Idle01 → happy chain run by animTexture.
      this.animMagic05 = 1;
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
    }
    else if (h_wizard.wizardAnims == 21)
    {
      this.animTime = 0.0f;
      this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Idle01" });
      this.fxGlow1.animation.Play("wizard_glow_idle1");
      h_wizard.wizardAnims = 0;
      this.afraidTime = Time.timeSinceLevelLoad;
      this.dreamTime = Time.timeSinceLevelLoad;
      this.delay = Time.timeSinceLevelLoad + 2f;
      this.dream = false;
      this.SoundPlayW(this.audio9_idle01, 1f);
    }
    // States 12 and 13 keep rewriting hAchieve to 1 or 10 until the 3 s branch below sets
    // wizardAnims to 0. That branch then moves hAchieve to 2 or 20, so it fires once.
    if (this.hAchieve > 0)
    {
      this.hAchieveTime += Time.deltaTime;
      // After 12 s the celebration ends; only path 2 (from state 12) passes study code 12 to
      // h_studying.
      if (this.hAchieveTime > 12f)
      {
        if (this.hAchieve == 2)
          h_studying.study = 12;
        this.hAchieve = 0;
        this.hAchieveTime = 0.0f;
      }
      else if (this.hAchieveTime > 3f && (this.hAchieve == 1 || this.hAchieve == 10))
      {
        // At 3 s a Magic02 cast plays with two firework effects. The second, fw_02, is spawned at
        // the origin rather than at the wizard.
        this.fxGlow1.animation.Stop();
        this.wizard.renderer.enabled = true;
        this.animTime = 0.0f;
        this.animOpt = new UnityScript.Lang.Array(new object[6] { 0, 39, 1, 0, 0, "Magic02" });
        this.fxGlow1.animation.Play("wizard_glow_magic2");
        this.SoundPlayW(this.audio4_fw2, 1f);
        h_wizard.wizardAnims = 0;
        this.fw("fw_02_wizard", 215, -188, 200);
        this.afraidTime = Time.timeSinceLevelLoad;
        this.dreamTime = Time.timeSinceLevelLoad;
        this.delay = Time.timeSinceLevelLoad + 2f;
        h_studying.study = 100;
        if (this.hAchieve == 1)
          this.hAchieve = 2;
        else if (this.hAchieve == 10)
          this.hAchieve = 20;
        GameObject fireworks = (GameObject) Resources.Load("house_location/fw_02");
        UnityEngine.Object.Instantiate(fireworks, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(0.0f, 0.0f, 0.0f));
      }
    }
    // Stops the snore particles once when the wizard leaves the dream state for any reason.
    if (h_wizard.wizardAnims != 4 && this.snoreZZZ)
    {
      this.dreamFX.particleSystem.enableEmission = false;
      this.snoreZZZ = false;
    }
    // Frame stepping runs after the state code, so a clip chosen on this step shows its first
    // frame at once.
    this.animTexture();
    this.speakingText();
    this.clockFXAnim();
  }

  // on mouse click wake him up
  public virtual void Update()
  {
    if (Input.GetMouseButtonDown(0))
    {
      // Any left click resets the sleep timer, wherever it lands.
      this.dreamTime = Time.timeSinceLevelLoad;
      this.ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
      // A click whose ray origin falls within ±110 in x and ±60 in y of the bubble's centre closes
      // the bubble at once.
      if ((double) this.ray1.origin.x > (double) this.speakCloud.transform.position.x - 110.0 && (double) this.ray1.origin.x < (double) this.speakCloud.transform.position.x + 110.0 && ((double) this.ray1.origin.y > (double) this.speakCloud.transform.position.y - 60.0 && (double) this.ray1.origin.y < (double) this.speakCloud.transform.position.y + 60.0))
      {
        Vector3 localPosition = this.speakCloud.transform.localPosition;
        localPosition.y = 1999f;
        this.speakCloud.transform.localPosition = localPosition;
        h_wizard.wizardSpeak = 0;
        this.speakTime = 0.0f;
      }
    }
  }

  public virtual void Main()
  {
  }
}
