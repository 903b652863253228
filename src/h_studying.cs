/*
 * Shows one tutorial hint at a time: a window with an arrow, a darkened highlight, an OK button
 * and sometimes a power-up icon. Other code asks for a hint by setting the static request number
 * study, or a second number, study2. Every frame Update reads the mouse ray, lets btnOK handle
 * hover, press and release on the OK button, and then starts ActiveStudy again. ActiveStudy
 * matches the request, lays out and animates the window, loads its text texture, sets the lock and
 * sound flags, and parks study at a value no branch matches, so each hint is built only once.
 * Releasing on OK sets study to -1 or -3, and the next coroutine plays the closing animations,
 * moves the window away and clears the locks and studyNow.
 */
using System;
using UnityEngine;

[Serializable]
public class h_studying : MonoBehaviour
{
    [NonSerialized]
    public static bool studyNow;

    [NonSerialized]
    public static int study;

    [NonSerialized]
    public static int study2;

    [NonSerialized]
    public static Vector2 studyPos;

    [NonSerialized]
    public static Vector2 studyPosFreeze;

    [NonSerialized]
    public static Vector2 studyPosBright;

    /// <summary>
    /// Mouse ray, refreshed at the start of each Update. btnOK compares only the x and y of its
    /// origin with the OK button box.
    /// </summary>
    private Ray ray1;

    /// <summary>
    /// Set when the mouse is pressed inside the OK box and cleared on any release. A press that
    /// leaves the box before release therefore does nothing. While it is set, the hover texture is
    /// not updated.
    /// </summary>
    private bool click;

    private Transform windowText;

    private Transform arrow;

    private Transform dark;

    private Transform buttonOK;

    private Transform powerUpIcon;

    /// <summary>
    /// Reset to 0 whenever a hint opens and set to 1 by the first closing pass, so the closing
    /// sounds fire once per close.
    /// </summary>
    private int sOnce;

    /// <summary>
    /// Stays 0 until the bonus hint (requests 10, 11 or 13) opens and sets it to 1. That hint's OK
    /// closes with -3 and raises it to 2, and after that every OK closes with -1.
    /// </summary>
    private int howPlaySummon;

    /// <summary>
    /// Limits the bonus hint to the first request for each instance of this component. Later
    /// requests 10, 11 or 13 fall through and stay set.
    /// </summary>
    private int bonusStudyOnce;

    /// <summary>
    /// Keeps the hover sound from repeating every frame while the mouse stays over OK. It is
    /// cleared when the mouse leaves the box.
    /// </summary>
    private int soundOnce;

    public h_studying()
    {
    }

    static h_studying()
    {
    }

    /// <summary>
    /// Caches the child transforms by name. Every branch of ActiveStudy and btnOK dereferences
    /// them, so a missing child makes those calls throw. It also clears studyNow and hides the
    /// icon, which only the power-up hints 20 to 22 show again.
    /// </summary>
    public virtual void Start()
    {
        windowText = transform.Find("window");
        arrow = transform.Find("pointer_grp");
        dark = transform.Find("dark");
        buttonOK = transform.Find("OK");
        powerUpIcon = transform.Find("icon");
        studyNow = false;
        powerUpIcon.renderer.enabled = false;
    }

    /// <summary>
    /// Update starts this anew every frame, so each call does at most one step: it opens the hint
    /// the request names, or it runs a closing pass. Opening arms park study or study2 at a value
    /// no arm matches, which keeps the window from being rebuilt on the following frames. Only the
    /// power-up arm and the closing arms yield; every other arm finishes within the call.
    /// </summary>
    public virtual System.Collections.IEnumerator ActiveStudy()
    {
        // Hints 1 to 3 open only when gameModeCrystals is 0. Otherwise study keeps its value, no
        // later arm matches 1, 2 or 3, and the request waits and is retried each frame.
        if (study == 1 && gameMode_crystals.gameModeCrystals == 0)
        {
            animation.Play("studying_1");
            // The window uses fixed world coordinates for each hint. The arrow and the dark
            // highlight use local positions, so they move with the window.
            transform.position = new Vector3(-215, -130, 50);
            arrow.transform.localPosition = new Vector3(-210, -93, -5);
            arrow.transform.eulerAngles = new Vector3(0, 0, 338);
            // Unlike hints 4 onward, hints 1 to 3 move the OK button to world y 999 instead of
            // placing it under the text at a local offset.
            buttonOK.transform.position = new Vector3(0, 999, 0);
            dark.transform.localPosition = new Vector3(-220, -95, 20);
            dark.animation.Play("study_darkScreen_1");
            windowText.transform.localScale = new Vector3(526, 1, 114);
            windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_fw");
            powerUpIcon.renderer.enabled = false;
            // The shop and the door are locked while this hint is up. Closing with -1 releases the
            // shop lock. btnOK clears the door lock only when study is 400, 111 or 121, not when
            // it is 100.
            h_menu_shop.menuShopLock = true;
            door.LockDoor = true;
            // 100 matches no arm, so later frames leave the window in place until btnOK sets -1 or
            // -3.
            study = 100;
            // Most opening arms write these sound numbers. The closing arms write 10, 9 and 4
            // instead.
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            // sOnce goes back to 0 so that the next close plays its sounds.
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 2 && gameMode_crystals.gameModeCrystals == 0)
        {
            float k = Camera.main.pixelWidth / Camera.main.pixelHeight * 9 / 16;
            animation.Play("studying_1");
            transform.position = new Vector3(240 * k, 220, 50);
            arrow.transform.localPosition = new Vector3(240, 40, -5);
            arrow.transform.eulerAngles = new Vector3(0, 0, 120);
            buttonOK.transform.position = new Vector3(0, 999, 0);
            dark.transform.localPosition = new Vector3(270, 105, 20);
            dark.animation.Play("study_darkScreen_1");
            windowText.transform.localScale = new Vector3(526, 1, 114);
            windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_toFountain");
            powerUpIcon.renderer.enabled = false;
            h_menu_shop.menuShopLock = true;
            door.LockDoor = true;
            // 200 is a parked value, like 100.
            study = 200;
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 3 && gameMode_crystals.gameModeCrystals == 0)
        {
            animation.Play("studying_1");
            transform.position = new Vector3(100, 50, 50);
            arrow.transform.localPosition = new Vector3(-180, -88, -5);
            arrow.transform.eulerAngles = new Vector3(0, 0, -30);
            buttonOK.transform.position = new Vector3(0, 999, 0);
            dark.transform.localPosition = new Vector3(-220, -120, 20);
            dark.animation.Play("study_darkScreen_1");
            windowText.transform.localScale = new Vector3(526, 1, 114);
            windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_trophy");
            powerUpIcon.renderer.enabled = false;
            // This hint locks only the shop, not the door, and parks at 300.
            h_menu_shop.menuShopLock = true;
            study = 300;
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 4)
        {
            animation.Play("studying_1");
            transform.position = new Vector3(32, 190, 50);
            arrow.transform.localPosition = new Vector3(36, -138, -5);
            arrow.transform.eulerAngles = new Vector3(0, 0, -30);
            // From hint 4 on, OK sits under the text at a local offset. Setting study to 0 rather
            // than 100 ends the request without locking the shop or the door.
            buttonOK.transform.localPosition = new Vector3(0, -60, -10);
            dark.transform.localPosition = new Vector3(0, -120, 20);
            dark.animation.Play("study_darkScreen_1");
            windowText.transform.localScale = new Vector3(526, 1, 114);
            windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_elemChanged");
            powerUpIcon.renderer.enabled = false;
            study = 0;
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 5)
        {
            float y;
            int posArrow = default(int);
            int ArrowDirect = default(int);
            y = default(float);
            // Picks the side of the window from the target's y. For studyPos (100, 50): y = -70,
            // the arrow sits at local (60, 70) turned 180 degrees, and the window lies below the
            // target. For (100, -100): y = 80, the arrow sits at (60, -110) at 0 degrees, and the
            // window lies above. If y is NaN, neither test passes, and y, posArrow and ArrowDirect
            // stay 0.
            if (!(studyPos.y < 0))
                {
                    y = studyPos.y - 120;
                    posArrow = 70;
                    ArrowDirect = 180;
                }
            else if (!(studyPos.y >= 0))
                {
                    y = studyPos.y + 180;
                    posArrow = -110;
                    ArrowDirect = 0;
                }
            animation.Play("studying_1");
            transform.position = new Vector3(40, y, 50);
            arrow.transform.localPosition = new Vector3(studyPos.x - 40, posArrow, 45);
            arrow.transform.eulerAngles = new Vector3(0, 0, ArrowDirect);
            buttonOK.transform.localPosition = new Vector3(0, -60, -10);
            // The highlight's local y subtracts the window's y, so it follows studyPos.y rather
            // than the window. For (100, 50) the local y is 50 - (-70) + 15 = 135.
            dark.transform.localPosition = new Vector3(studyPos.x - 40, studyPos.y - y + 15, 70);
            dark.animation.Play("study_darkScreen_1");
            windowText.transform.localScale = new Vector3(526, 1, 114);
            windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_newCell");
            // The overlay switches to the circle texture. Nothing here resets it on close, so
            // later hints that load no dark texture keep the last one loaded.
            dark.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/dark_screen_circle");
            powerUpIcon.renderer.enabled = false;
            study = 0;
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 6)
        {
            animation.Play("studying_1");
            transform.position = new Vector3(32, 220, 50);
            arrow.transform.localPosition = new Vector3(35, -185, -5);
            arrow.transform.eulerAngles = new Vector3(0, 0, -30);
            buttonOK.transform.localPosition = new Vector3(0, -88, -10);
            dark.transform.localPosition = new Vector3(0, -205, 20);
            dark.animation.Play("study_darkScreen_1");
            windowText.transform.localScale = new Vector3(526, 1, 172);
            windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_makeRow");
            powerUpIcon.renderer.enabled = false;
            study = 0;
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 7)
        {
            // Waits until 1.5 seconds after the level loaded. Before that, only the shop lock,
            // sOnce and studyNow are set and study stays 7, so the arm is retried every frame
            // until the window opens and study is parked at 100.
            if (!(Time.timeSinceLevelLoad <= 1.5f))
                {
                    animation.Play("studying_1");
                    transform.position = new Vector3(0, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 20);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -150, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(774, 1, 314);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_needEnergy");
                    powerUpIcon.renderer.enabled = false;
                    study = 100;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                }
            h_menu_shop.menuShopLock = true;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 8)
        {
            animation.Play("studying_1");
            transform.position = new Vector3(145, -133, 50);
            arrow.transform.localPosition = new Vector3(103, -143, -5);
            arrow.transform.eulerAngles = new Vector3(0, 0, -30);
            buttonOK.transform.localPosition = new Vector3(0, -88, -10);
            dark.transform.localPosition = new Vector3(0, -215, 20);
            dark.animation.Play("study_darkScreen_1");
            // Uses the second circle texture for the highlight overlay.
            dark.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/dark_screen_circle2");
            windowText.transform.localScale = new Vector3(526, 1, 172);
            powerUpIcon.renderer.enabled = false;
            study = 0;
            music_sounds.numSound = 9;
            music_sounds_match3.numSoundM3 = 8;
            sOnce = 0;
            studyNow = true;
        }
        else if (study == 9)
        {
            // Like hint 7, this hint waits until 1.5 seconds have passed, but it sets nothing at
            // all before then. It also writes the room sound number 3.
            if (!(Time.timeSinceLevelLoad <= 1.5f))
                {
                    animation.Play("studying_1");
                    transform.position = new Vector3(100, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 20);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -144, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(620, 1, 301);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_trophyRoom");
                    powerUpIcon.renderer.enabled = false;
                    study = 100;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    music_sounds_room.numSoundR = 3;
                    sOnce = 0;
                    studyNow = true;
                }
        }
        else 
        {
            // The bonus hint opens only once. When bonusStudyOnce is already 1, study keeps 10, 11
            // or 13, none of the study arms below match it, and only the study2 tests can still
            // fire.
            if (study == 10 || study == 11 || study == 13)
                {
                    if (bonusStudyOnce == 0)
                    {
                        // The three requests differ only in window height (y 88, 173 or 5). The
                        // arrow and the highlight keep the same local layout.
                        if (study == 10)
                            transform.position = new Vector3(-20, 88, 50);
                        else if (study == 11)
                            transform.position = new Vector3(-20, 173, 50);
                        else if (study == 13)
                            transform.position = new Vector3(-20, 5, 50);
                        animation.Play("studying_1");
                        dark.transform.localPosition = new Vector3(-372, 22, 20);
                        arrow.transform.localPosition = new Vector3(-293, 0, -5);
                        arrow.transform.eulerAngles = new Vector3(0, 0, -90);
                        buttonOK.transform.localPosition = new Vector3(0, -60, -10);
                        dark.animation.Play("study_darkScreen_1");
                        dark.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/dark_screen_circle");
                        windowText.transform.localScale = new Vector3(526, 1, 114);
                        windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_bonus");
                        powerUpIcon.renderer.enabled = false;
                        // 222 is a parked value. With howPlaySummon at 1, the OK for this hint
                        // closes with -3 and raises the how-to-play hint.
                        study = 222;
                        music_sounds.numSound = 9;
                        music_sounds_match3.numSoundM3 = 8;
                        sOnce = 0;
                        studyNow = true;
                        howPlaySummon = 1;
                        bonusStudyOnce = 1;
                        // Ends the coroutine here, so the study2 arms below are not also tried in
                        // this frame.
                        yield break;
                    }
                }
            if (study == 12)
                {
                    // Locks the shop and the door and parks at 400, a value on which btnOK's OK
                    // releases the door. This arm writes no match-3 sound number.
                    animation.Play("studying_1");
                    transform.position = new Vector3(100, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 20);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -144, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(620, 1, 301);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_houseComplete");
                    powerUpIcon.renderer.enabled = false;
                    h_menu_shop.menuShopLock = true;
                    door.LockDoor = true;
                    study = 400;
                    music_sounds.numSound = 9;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study == 14)
                {
                    float y;
                    int posArrow = default(int);
                    int ArrowDirect = default(int);
                    y = default(float);
                    // Same rule as hint 5 with larger offsets. For studyPosFreeze (0, 60): y =
                    // -89, the arrow sits at local (-40, 90) at 180 degrees. For (0, -60): y =
                    // 149, the arrow sits at (-40, -130) at 0 degrees. The window here is taller,
                    // with scale z 172 against 114.
                    if (!(studyPosFreeze.y < 0))
                        {
                            y = studyPosFreeze.y - 149;
                            posArrow = 90;
                            ArrowDirect = 180;
                        }
                    else if (!(studyPosFreeze.y >= 0))
                        {
                            y = studyPosFreeze.y + 209;
                            posArrow = -130;
                            ArrowDirect = 0;
                        }
                    animation.Play("studying_1");
                    transform.position = new Vector3(40, y, 50);
                    arrow.transform.localPosition = new Vector3(studyPosFreeze.x - 40, posArrow, -5);
                    arrow.transform.eulerAngles = new Vector3(0, 0, ArrowDirect);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    // For studyPosFreeze (0, 60), the highlight's local y is 60 - (-89) + 15 =
                    // 164.
                    dark.transform.localPosition = new Vector3(studyPosFreeze.x - 40, studyPosFreeze.y - y + 15, 70);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_freezeGem");
                    dark.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/dark_screen_circle");
                    powerUpIcon.renderer.enabled = false;
                    study = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                studyNow = true;
                }
            else if (study2 == 15)
                {
                    // Shown only when study matched none of the earlier arms. Only study2 is
                    // reset, and study is left untouched.
                    animation.Play("studying_1");
                    transform.position = new Vector3(32, 170, 50);
                    arrow.transform.localPosition = new Vector3(-21, -165, -5);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    dark.transform.localPosition = new Vector3(-21, -200, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_blocks1");
                    powerUpIcon.renderer.enabled = false;
                    study2 = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study2 == 16)
                {
                    animation.Play("studying_1");
                    transform.position = new Vector3(32, 155, 50);
                    arrow.transform.localPosition = new Vector3(-70, -157, -5);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    dark.transform.localPosition = new Vector3(-80, -150, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_blocks2");
                    powerUpIcon.renderer.enabled = false;
                    study2 = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study2 == 17)
                {
                    animation.Play("studying_1");
                    transform.position = new Vector3(30, 100, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 55);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    dark.transform.localPosition = new Vector3(0, -150, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_darkSquares");
                    powerUpIcon.renderer.enabled = false;
                    study2 = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study == 18)
                {
                    float y;
                    int posArrow = default(int);
                    int ArrowDirect = default(int);
                    y = default(float);
                    // Same arithmetic as hint 14, applied to studyPosBright. For (20, -30): y =
                    // 179, the arrow sits at (-20, -130), and the highlight's local y is -30 - 179
                    // + 15 = -194. The window and OK offset are the short ones, 114 and -60.
                    if (!(studyPosBright.y < 0))
                        {
                            y = studyPosBright.y - 149;
                            posArrow = 90;
                            ArrowDirect = 180;
                        }
                    else if (!(studyPosBright.y >= 0))
                        {
                            y = studyPosBright.y + 209;
                            posArrow = -130;
                            ArrowDirect = 0;
                        }
                    animation.Play("studying_1");
                    transform.position = new Vector3(40, y, 50);
                    arrow.transform.localPosition = new Vector3(studyPosBright.x - 40, posArrow, -5);
                    arrow.transform.eulerAngles = new Vector3(0, 0, ArrowDirect);
                    buttonOK.transform.localPosition = new Vector3(0, -60, -10);
                    dark.transform.localPosition = new Vector3(studyPosBright.x - 40, studyPosBright.y - y + 15, 70);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 114);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_brightElements");
                    dark.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/dark_screen_circle");
                    powerUpIcon.renderer.enabled = false;
                    study = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study == 19)
                {
                    // Parks at 100 and locks the shop, which the -1 close releases. The door is
                    // left alone.
                    animation.Play("studying_1");
                    transform.position = new Vector3(0, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 55);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_fallCrystals");
                    powerUpIcon.renderer.enabled = false;
                    study = 100;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                    h_menu_shop.menuShopLock = true;
                }
            else if (study == 20 || study == 21 || study == 22)
                {
                    // Power-up hint. studyRem keeps the request because study is set to 111 before
                    // the first yield. Coroutines started on the following frames see 111 and skip
                    // this arm, so only this copy runs it.
                    animation.Play("studying_1");
                    transform.position = new Vector3(0, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 55);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_PowerUp");
                    powerUpIcon.renderer.enabled = false;
                    int studyRem = study;
                    study = 111;
                    music_sounds.numSound = 9;
                    sOnce = 0;
                    studyNow = true;
                    h_menu_shop.menuShopLock = true;
                    door.LockDoor = true;
                    // The request picks the icon texture: 20 loads the B icon, 21 the S icon and
                    // 22 the L icon.
                    if (studyRem == 20)
                        powerUpIcon.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/powerUp_study_B");
                    else if (studyRem == 21)
                        powerUpIcon.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/powerUp_study_S");
                    else if (studyRem == 22)
                        powerUpIcon.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/powerUp_study_L");
                    // 0.3 seconds after opening, the icon appears and plays its default animation.
                    // 0.1 seconds later, particles spawn at its position. For request 21, that
                    // means p_btnBonus1 and sound 29.
                    yield return new WaitForSeconds(0.3f);
                    {
                        powerUpIcon.renderer.enabled = true;
                        powerUpIcon.animation.Play();
                        yield return new WaitForSeconds(0.1f);
                    }
                    if (studyRem == 20)
                                        {
                            // The cast truncates the icon's coordinates to int before createSmth
                            // places the effect at z 30.
                            createSmth("particles/match3/p_btnBonus3", (int)powerUpIcon.transform.position.x, (int)powerUpIcon.transform.position.y); 
                            music_sounds.numSound = 28;
                        }
                    else if (studyRem == 21)
                                            {
                            createSmth("particles/match3/p_btnBonus1", (int)powerUpIcon.transform.position.x, (int)powerUpIcon.transform.position.y); 
                            music_sounds.numSound = 29;
                        }
                    else if (studyRem == 22)
                                            {
                            createSmth("particles/match3/p_btnBonus2", (int)powerUpIcon.transform.position.x, (int)powerUpIcon.transform.position.y); 
                            music_sounds.numSound = 30;
                        }
                }
            else if (study2 == 23)
                {
                    // Another study2 hint, shown once and then cleared by resetting study2 to 0.
                    animation.Play("studying_1");
                    transform.position = new Vector3(32, 6, 50);
                    arrow.transform.localPosition = new Vector3(25, 105, -5);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 180);
                    buttonOK.transform.localPosition = new Vector3(0, -88, -10);
                    dark.transform.localPosition = new Vector3(25, 125, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 172);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_cell_ice");
                    powerUpIcon.renderer.enabled = false;
                    study2 = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study2 == 24)
                {
                    animation.Play("studying_1");
                    transform.position = new Vector3(32, 170, 50);
                    arrow.transform.localPosition = new Vector3(-21, -210, -5);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -105, -10);
                    dark.transform.localPosition = new Vector3(-35, -200, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 206);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_cell_clouds");
                    powerUpIcon.renderer.enabled = false;
                    study2 = 0;
                    music_sounds.numSound = 9;
                    music_sounds_match3.numSoundM3 = 8;
                    sOnce = 0;
                    studyNow = true;
                }
            else if (study == 25)
                {
                    // Parks at 121. The OK on 121 releases the door and sets
                    // wizPowerUp_study.lastBuyStudy to 99.
                    animation.Play("studying_1");
                    transform.position = new Vector3(0, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 55);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -105, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 206);
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_continue");
                    powerUpIcon.renderer.enabled = false;
                    study = 121;
                    music_sounds.numSound = 9;
                    sOnce = 0;
                    studyNow = true;
                    h_menu_shop.menuShopLock = true;
                    door.LockDoor = true;
                }
            else if (study == 26)
                {
                    // Hints 26 and 27 both park at 111, like the power-up hints, so their OK
                    // releases the door. The text texture is loaded last, but still within the
                    // same call.
                    animation.Play("studying_1");
                    transform.position = new Vector3(0, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 55);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -105, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 206);
                    powerUpIcon.renderer.enabled = false;
                    study = 111;
                    music_sounds.numSound = 9;
                    sOnce = 0;
                    studyNow = true;
                    h_menu_shop.menuShopLock = true;
                    door.LockDoor = true;
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_disasterSnow");
                }
            else if (study == 27)
                {
                    animation.Play("studying_1");
                    transform.position = new Vector3(0, 50, 50);
                    arrow.transform.localPosition = new Vector3(0, 0, 55);
                    arrow.transform.eulerAngles = new Vector3(0, 0, 0);
                    buttonOK.transform.localPosition = new Vector3(0, -118, -10);
                    dark.transform.localPosition = new Vector3(0, 0, 20);
                    dark.animation.Play("study_darkScreen_1");
                    windowText.transform.localScale = new Vector3(526, 1, 231);
                    powerUpIcon.renderer.enabled = false;
                    study = 111;
                    music_sounds.numSound = 9;
                    sOnce = 0;
                    studyNow = true;
                    h_menu_shop.menuShopLock = true;
                    door.LockDoor = true;
                    windowText.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/study_disasterRain");
                }
            else if (study == -1)
                {
                    // Closing branch. It starts the closing clips on the window and on the
                    // overlay.
                    animation.Play("studying_2");
                    dark.animation.Play("study_darkScreen_2");
                    // The closing sounds for all three sound players are written once per close,
                    // through sOnce.
                    if (sOnce == 0)
                        {
                            music_sounds.numSound = 10;
                            music_sounds_match3.numSoundM3 = 9;
                            music_sounds_room.numSoundR = 4;
                            sOnce = 1;
                        }
                    // This pauses for the length of the clip on the root animation. Because Update
                    // restarts the coroutine every frame while study is still -1, -2 or -3,
                    // several copies can be waiting at once. sOnce makes the closing sounds play
                    // only on the first of them, and only the first to wake finds study still -1
                    // and hides the window, so a later copy leaves a hint opened since alone.
                    yield return new WaitForSeconds(animation.clip.length);
                    if (study != -1) yield break;
                    {
                        // Moves the window to y 2222 instead of disabling it. The opening arms set
                        // its position again, and btnOK keeps running against the moved OK button.
                        Vector3 temp = transform.position;
                        temp.y = 2222;
                        transform.position = temp;
                    }
                    // -1 is the full close: it releases both the match-3 dark-screen lock and the
                    // shop lock.
                    match3.darkScreenLock = false;
                    h_menu_shop.menuShopLock = false;
                    study = 0;
                    studyNow = false;
                }
            else if (study == -2)
                {
                    // -2 closes the same way as -1 but leaves h_menu_shop.menuShopLock as it is.
                    animation.Play("studying_2");
                    dark.animation.Play("study_darkScreen_2");
                    if (sOnce == 0)
                        {
                            music_sounds.numSound = 10;
                            music_sounds_match3.numSoundM3 = 9;
                            music_sounds_room.numSoundR = 4;
                            sOnce = 1;
                        }
                    yield return new WaitForSeconds(animation.clip.length);
                    if (study != -2) yield break;
                    {
                        Vector3 temp = transform.position;
                        temp.y = 2222;
                        transform.position = temp;
                    }
                    match3.darkScreenLock = false;
                    study = 0;
                    studyNow = false;
                }
            else if (study == -3)
                {
                    // -3, set by the bonus hint's OK, releases the shop lock but not
                    // match3.darkScreenLock.
                    animation.Play("studying_2");
                    dark.animation.Play("study_darkScreen_2");
                    if (sOnce == 0)
                        {
                            music_sounds.numSound = 10;
                            music_sounds_match3.numSoundM3 = 9;
                            music_sounds_room.numSoundR = 4;
                            sOnce = 1;
                        }
                    yield return new WaitForSeconds(animation.clip.length);
                    if (study != -3) yield break;
                    {
                        Vector3 temp = transform.position;
                        temp.y = 2222;
                        transform.position = temp;
                    }
                    h_menu_shop.menuShopLock = false;
                    study = 0;
                    studyNow = false;
                }
        }
    }

    /// <summary>
    /// Runs every frame, whether or not a window is visible, and handles the OK button in three
    /// steps: hover, press and release. All three steps use the same box, 50 either side of the
    /// button's x and 25 either side of its y, tested against the origin of ray1.
    /// </summary>
    public virtual void btnOK()
    {
        if (!click)
            {
                // The bounds are strict. With the button at (0, -60), an origin at (49, -40)
                // counts as hovering. An origin exactly at x 50 matches neither this test nor the
                // else test below, so the texture stays as it was.
                if (!(ray1.origin.x <= buttonOK.transform.position.x - 50)
                    && !(ray1.origin.x >= buttonOK.transform.position.x + 50)
                    && !(ray1.origin.y <= buttonOK.transform.position.y - 25)
                    && !(ray1.origin.y >= buttonOK.transform.position.y + 25))
                    {
                        buttonOK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_active");
                        // The hover sound plays once on entering the box. Leaving the box resets
                        // soundOnce.
                        if (soundOnce != 1)
                            {
                                music_sounds.numSound = 1;
                                music_sounds_match3.numSoundM3 = 1;
                                music_sounds_room.numSoundR = 1;
                                soundOnce = 1;
                            }
                    }
                else if (ray1.origin.x < buttonOK.transform.position.x - 50 || (ray1.origin.x > buttonOK.transform.position.x + 50 || (ray1.origin.y < buttonOK.transform.position.y - 25 || !(ray1.origin.y <= buttonOK.transform.position.y + 25))))
                    {
                        buttonOK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK");
                        soundOnce = 0;
                    }
            }

        // A press inside the box loads the pressed texture, sets click and writes sound 2 to all
        // three sound players.
        if (Input.GetMouseButtonDown(0))
            if (!(ray1.origin.x <= buttonOK.transform.position.x - 50))
                if (!(ray1.origin.x >= buttonOK.transform.position.x + 50))
                    if (!(ray1.origin.y <= buttonOK.transform.position.y - 25))
                        if (!(ray1.origin.y >= buttonOK.transform.position.y + 25))
                            {
                                buttonOK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_pressed");
                                click = true;
                                music_sounds.numSound = 2;
                                music_sounds_match3.numSoundM3 = 2;
                                music_sounds_room.numSoundR = 2;
                            }

        // click is always cleared on release, but the request changes only when the release is
        // still inside the box.
        if (Input.GetMouseButtonUp(0) && click)
            {
                if (!(ray1.origin.x <= buttonOK.transform.position.x - 50))
                    if (!(ray1.origin.x >= buttonOK.transform.position.x + 50))
                        if (!(ray1.origin.y <= buttonOK.transform.position.y - 25))
                            if (!(ray1.origin.y >= buttonOK.transform.position.y + 25))
                                {
                                    // The door is released only for 400, 111 and 121. Hints parked
                                    // at 100 or 200 leave door.LockDoor set.
                                    if (study == 400 || study == 111 || study == 121)
                                        door.LockDoor = false;
                                    if (study == 121)
                                        wizPowerUp_study.lastBuyStudy = 99;
                                    // After the bonus hint, closing with -3 also turns on the
                                    // how-to-play hint with HPopacityOne 11. Setting howPlaySummon
                                    // to 2 keeps this to a single time.
                                    if (howPlaySummon == 1)
                                        {
                                            m3_window_howPlay.howPlayHint = true;
                                            m3_window_howPlay.HPopacityOne = 11;
                                            study = -3;
                                            howPlaySummon = 2;
                                        }
                                    else
                                        study = -1;
                                    // On any OK release inside the box, cloudDisaster 21 becomes
                                    // 11 and 22 becomes 12. Other values are left as they are.
                                    if (h_wizard.cloudDisaster == 21)
                                        h_wizard.cloudDisaster = 11;
                                    else if (h_wizard.cloudDisaster == 22)
                                        h_wizard.cloudDisaster = 12;
                                }

                click = false;
            }
    }

    /// <summary>
    /// Loads a prefab from Resources by its path and clones it at (x, y, 30) with no rotation. The
    /// clone is neither kept nor parented here.
    /// </summary>
    public virtual void createSmth(string s, int x, int y)
    {
        GameObject v = (GameObject)Resources.Load(s);
        UnityEngine.Object.Instantiate(v, new Vector3(x, y, 30), Quaternion.Euler(0, 0, 0));
    }

    /// <summary>
    /// The order matters. The ray is taken before btnOK, so the button sees this frame's mouse.
    /// btnOK runs before the coroutine starts, so a -1 or -3 set on release is acted on in the same
    /// frame.
    /// </summary>
    public virtual void Update()
    {
        ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
        btnOK();
        // A new coroutine starts each frame. Most return at once, but the closing arms and the
        // power-up arm leave copies waiting on their timers.
        StartCoroutine(ActiveStudy());
    }

    public virtual void Main()
    {
    }
}
