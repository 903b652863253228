/*
 * Drives a shop panel: Start caches child transforms by name and reads counters from saveGame
 * lists, where the value sits at index 1 of each option list. After that, Update runs every frame.
 * It moves the panel in response to static flags, redraws the points counter, grants two
 * achievements from saved data, and sets particle emission and the darkening of locked buttons.
 * Other scripts talk to it through the public static fields, and several of those are reset here
 * once acted on. Changes go back into the saveGame lists and are followed by setting
 * saveGame.mustSave.
 */
using System;
[System.Serializable]
public class h_menu_shop : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// One-shot request: Update plays the panel's down animation and clears the flag in the same
    /// frame.
    /// </summary>
    [System.NonSerialized]
    public static bool menuMoveDown;
    [System.NonSerialized]
    public static bool menuMoveUp;
    /// <summary>
    /// While true, lockedBtn fades the buttons (except the return button) to a darker tint; when
    /// false it fades them back.
    /// </summary>
    [System.NonSerialized]
    public static bool menuShopLock;
    [System.NonSerialized]
    public static bool newAcheve;
    /// <summary>
    /// Amount shown as "+ N" by pointsText; while it is non-zero the main counter is not redrawn,
    /// and it is cleared 0.5 s after it is first seen.
    /// </summary>
    [System.NonSerialized]
    public static int moneyPlus;
    [System.NonSerialized]
    public static bool newBuying;
    /// <summary>
    /// Set to 1 to bring the panel back up; honoured only after animOnce has been cleared by
    /// crystal or hidden mode.
    /// </summary>
    [System.NonSerialized]
    public static int menuShopUp;
    private UnityEngine.Transform buttonReturn;
    private UnityEngine.Transform buttonDown;
    private UnityEngine.Transform buttonFireworks;
    private UnityEngine.Transform buttonHelp;
    private UnityEngine.Transform buttonMenu;
    private UnityEngine.Transform buttonPointerL;
    private UnityEngine.Transform buttonPointerR;
    private UnityEngine.Transform buttonStart;
    private UnityEngine.Transform pCountText;
    private UnityEngine.Transform pCountText2;
    private UnityEngine.Transform pCText_plus;
    private UnityEngine.Transform fwBtnFX1;
    private UnityEngine.Transform fwBtnFX2;
    private UnityEngine.Transform arrowBtnFX1;
    private UnityEngine.Transform arrowBtnFX2;
    /// <summary>
    /// True while the panel is in its normal up state; the crystal-mode branches and hidden mode
    /// clear it, and the return-up branch sets it again.
    /// </summary>
    private bool animOnce;
    private int pCount;
    /// <summary>
    /// True until the 75000-points achievement is granted; Start sets it false if achOptions[9]
    /// already holds a value above 0.
    /// </summary>
    private bool pCountNon;
    private bool achHouseNon;
    /// <summary>
    /// Coordinates the wizard's speech between the two achievements: 0 none yet, 1 house first, 10
    /// points first, 2 and 11 both granted.
    /// </summary>
    private int speakOnce;
    private bool checkAcheve;
    /// <summary>
    /// Lets the "+ N" animation start only once per moneyPlus cycle.
    /// </summary>
    private bool changeTextCount;
    private float changeTime;
    private int studyCount;
    private int newCrystals;
    private int soundOnce;
    private UnityEngine.Transform myTransform;
    private int studyOnce;
    private int disasterOnce;
    /// <summary>
    /// Elapsed time fed into animBlocked's Lerp; reset whenever the fade direction changes.
    /// </summary>
    private float blockedTime;
    /// <summary>
    /// Fade direction last started: 0 none, 1 darkening, 2 brightening; a change resets blockedTime
    /// so each fade starts from its own beginning.
    /// </summary>
    private int timeOnce;
    private UnityEngine.Vector4 darkLockedBtn;
    public h_menu_shop() {
        this.animOnce = true;
        this.pCountNon = true;
        this.achHouseNon = true;
        this.checkAcheve = true;
        this.changeTextCount = true;
        // Full white, so buttons start undarkened and lockedBtn's fade-back branch stays idle
        // until the shop has been locked.
        this.darkLockedBtn = new UnityEngine.Vector4(1f, 1f, 1f, 1f);
    }
    static h_menu_shop() {
    }
    /// <summary>
    /// Casts to IList, so a non-list value throws InvalidCastException and a bad index throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static object GetItem(object list, int index) {
        return ((System.Collections.IList)list)[index];
    }
    private static void SetItem(object list, int index, object value) {
        ((System.Collections.IList)list)[index] = value;
    }
    /// <summary>
    /// Every Find result here is used later without a null check, so each named child must exist
    /// under this object.
    /// </summary>
    public virtual void Start() {
        this.buttonReturn = this.transform.Find("button_up");
        this.buttonDown = this.transform.Find("button_down");
        this.buttonFireworks = this.transform.Find("button_fireworks");
        this.buttonHelp = this.transform.Find("button_help");
        this.buttonMenu = this.transform.Find("button_menu");
        this.buttonPointerL = this.transform.Find("button_pointerL");
        this.buttonPointerR = this.transform.Find("button_pointerR");
        this.buttonStart = this.transform.Find("button_start");
        this.pCountText = this.transform.Find("pointsCount");
        this.pCountText2 = this.transform.Find("pointsCount_shadow");
        this.pCText_plus = this.transform.Find("pC_plus");
        this.fwBtnFX1 = this.transform.Find("p_fw");
        this.fwBtnFX2 = this.transform.Find("p_fw/p_rings");
        this.arrowBtnFX1 = this.transform.Find("p_newBuying");
        this.arrowBtnFX2 = this.transform.Find("p_newBuying/p_arrow");
        // Parks the "+ N" label far below the view until pointsText plays its animation.
        var plusPosition = this.pCText_plus.transform.localPosition;
        plusPosition.y = -555;
        this.pCText_plus.transform.localPosition = plusPosition;
        this.myTransform = this.transform;
        // Loads the saved points total into the shared match3 counter, which pointsText then
        // displays.
        match3.allPointsCount = System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[7], 1));
        if (System.Convert.ToInt32(GetItem(saveGame.achOptions[9], 1)) > 0) {
            this.pCountNon = false;
        } else {
            this.pCountNon = true;
        }
        if (System.Convert.ToInt32(GetItem(saveGame.achOptions[7], 1)) > 0) {
            this.achHouseNon = false;
        } else {
            this.achHouseNon = true;
        }
        this.newCrystals = System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[17], 1));
        this.studyCount = System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[25], 1));
        // Clears any new-purchase flag left from a previous scene, so the arrow effect starts off.
        h_menu_shop.newBuying = false;
        this.arrowBtnFX1.particleSystem.enableEmission = false;
        this.arrowBtnFX2.particleSystem.enableEmission = false;
    }
    /// <summary>
    /// Shows the first hint once per scene. Each condition must hold: hints enabled, more than 2.5
    /// s since load, not in crystal mode, and fireworks enough. The hundreds digit of studyCount
    /// must also still be 0.
    /// </summary>
    public virtual void study() {
        if (window_options.optionsHints == 1 && !(UnityEngine.Time.timeSinceLevelLoad <= 2.5f) && gameMode_crystals.gameModeCrystals == 0 && this.studyOnce == 0 && h_fireworks_window.fwEnough) {
            if (this.studyCount == 1000 || this.studyCount == 1010 || this.studyCount == 1011 || this.studyCount == 1001) {
                h_studying.study = 1;
                this.saveStudy(1);
                this.studyOnce = 1;
            }
        }
    }
    /// <summary>
    /// Update starts this every frame, but the first instance that passes the gate sets
    /// disasterOnce, so any later instance exits at once. If neither stage check below matches,
    /// nothing happens for the rest of the scene.
    /// </summary>
    public virtual System.Collections.IEnumerator disasterFX() {
        if (this.disasterOnce != 1 && !(UnityEngine.Time.timeSinceLevelLoad <= 0.1f) && gameMode_hidden.gameModeHidden == 0 && h_fireworks_window.FWwindow == 0 && h_studying.study == 0 && gameMode_crystals.gameModeCrystals == 0 && gameMode_crystals.GMCrystals < 3) {
            this.disasterOnce = 1;
            // PlayerOptions[32] holds the stage (0, 1 or 2). Example: stage 0 and PlayerOptions[8]
            // at 7 gives cloudDisaster 22 after a 2 s wait, and the stage moves to 1. Stage 1 with
            // a value of 10 does nothing until the value reaches 15.
            if (System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[32], 1)) == 0 && System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[8], 1)) >= 6) {
                yield return new UnityEngine.WaitForSeconds(2);
                h_wizard.cloudDisaster = 22;
                SetItem(saveGame.PlayerOptions[32], 1, 1);
                h_studying.study = 26;
                saveGame.mustSave = 4;
            } else {
                if (System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[32], 1)) == 1 && System.Convert.ToInt32(GetItem(saveGame.PlayerOptions[8], 1)) >= 15) {
                    yield return new UnityEngine.WaitForSeconds(2);
                    h_wizard.cloudDisaster = 21;
                    SetItem(saveGame.PlayerOptions[32], 1, 2);
                    h_studying.study = 27;
                    saveGame.mustSave = 4;
                }
            }
        }
    }
    /// <summary>
    /// studyCount is a four-digit flag set built on 1000: a = 1 sets the hundreds digit, 2 the tens
    /// and 3 the units. For example, 1010 with a = 1 is stored as 1110. Values where the digit is
    /// already set, or unexpected values, leave the save unchanged.
    /// </summary>
    public virtual void saveStudy(int a) {
        // Works from studyCount as read in Start, which is not updated here, so every call in one
        // scene starts from that cached value.
        if (a == 1) {
            if (this.studyCount == 1000) {
                SetItem(saveGame.PlayerOptions[25], 1, 1100);
            } else {
                if (this.studyCount == 1010) {
                    SetItem(saveGame.PlayerOptions[25], 1, 1110);
                } else {
                    if (this.studyCount == 1001) {
                        SetItem(saveGame.PlayerOptions[25], 1, 1101);
                    } else {
                        if (this.studyCount == 1011) {
                            SetItem(saveGame.PlayerOptions[25], 1, 1111);
                        }
                    }
                }
            }
        } else {
            if (a == 2) {
                if (this.studyCount == 1000) {
                    SetItem(saveGame.PlayerOptions[25], 1, 1010);
                } else {
                    if (this.studyCount == 1100) {
                        SetItem(saveGame.PlayerOptions[25], 1, 1110);
                    } else {
                        if (this.studyCount == 1101) {
                            SetItem(saveGame.PlayerOptions[25], 1, 1111);
                        } else {
                            if (this.studyCount == 1001) {
                                SetItem(saveGame.PlayerOptions[25], 1, 1011);
                            }
                        }
                    }
                }
            } else {
                if (a == 3) {
                    if (this.studyCount == 1000) {
                        SetItem(saveGame.PlayerOptions[25], 1, 1001);
                    } else {
                        if (this.studyCount == 1100) {
                            SetItem(saveGame.PlayerOptions[25], 1, 1101);
                        } else {
                            if (this.studyCount == 1110) {
                                SetItem(saveGame.PlayerOptions[25], 1, 1111);
                            } else {
                                if (this.studyCount == 1010) {
                                    SetItem(saveGame.PlayerOptions[25], 1, 1011);
                                }
                            }
                        }
                    }
                }
            }
        }
        saveGame.mustSave = 4;
    }
    /// <summary>
    /// Sets the flags if any of the entries it scans, all but the last five, holds exactly 1 at
    /// index 1; values such as 2 do not count.
    /// </summary>
    public virtual void checkNewAcheve(string ach) {
        for (int i = 0; i < saveGame.achOptions.length - 5; i++) {
            if (System.Convert.ToInt32(GetItem(saveGame.achOptions[i], 1)) == 1) {
                h_menu_shop.newAcheve = true;
                h_wizard.wizardSpeak = 4;
            }
        }
    }
    /// <summary>
    /// Redraws only when the total has changed and no "+ N" is running. The panel must also sit
    /// above y = -10, or the scene must be under 0.1 s old. Examples: 0 shows "000", 42 shows "42",
    /// and 10000000 is capped at "9999999".
    /// </summary>
    public virtual void pointsText() {
        if (this.pCount != match3.allPointsCount) {
            if ((this.myTransform.position.y > -10) || (!(UnityEngine.Time.timeSinceLevelLoad >= 0.1f))) {
                if (h_menu_shop.moneyPlus == 0) {
                    this.pCount = match3.allPointsCount;
                    string text = null;
                    if (this.pCount == 0) {
                        text = "000";
                    } else {
                        if (this.pCount >= 9999999) {
                            text = "9999999";
                        } else {
                            text = "" + this.pCount;
                        }
                    }
                    ((UnityEngine.TextMesh)this.pCountText.GetComponent(typeof(UnityEngine.TextMesh))).text = text;
                    ((UnityEngine.TextMesh)this.pCountText2.GetComponent(typeof(UnityEngine.TextMesh))).text = text;
                }
            }
        }
        // Timeline from the first frame moneyPlus is non-zero: after 0.25 s the label animates
        // once. After 0.5 s moneyPlus returns to 0, which lets the main counter catch up on the
        // next frame.
        if (h_menu_shop.moneyPlus > 0) {
            this.changeTime += UnityEngine.Time.deltaTime;
            if (!(this.changeTime <= 0.25f) && this.changeTextCount) {
                this.changeTextCount = false;
                this.pCText_plus.animation.Play("text_plus");
                ((UnityEngine.TextMesh)this.pCText_plus.GetComponent(typeof(UnityEngine.TextMesh))).text = "+ " + h_menu_shop.moneyPlus;
                // soundOnce is never reset, so the sound plays only for the first "+ N" in this
                // component's life.
                if (this.soundOnce != 1) {
                    music_sounds.numSound = 14;
                    this.soundOnce = 1;
                }
            } else {
                if (!(this.changeTime <= 0.5f)) {
                    h_menu_shop.moneyPlus = 0;
                    this.changeTextCount = true;
                    this.changeTime = 0;
                }
            }
        }
    }
    /// <summary>
    /// Each call adds a frame's deltaTime, so lockedBtn's three calls per frame advance the timer
    /// three times. The red value reaches its target at about a third of the 0.83 s (1 / 1.2) that
    /// a single call would take.
    /// </summary>
    public virtual float animBlocked(float n, float m) {
        this.blockedTime += UnityEngine.Time.deltaTime;
        return UnityEngine.Mathf.Lerp(n, m, 1.2f * this.blockedTime);
    }
    public virtual void lockedBtn() {
        // The red channel is the end test: darkening stops once it is at or below 0.8.
        if (h_menu_shop.menuShopLock && !(this.darkLockedBtn.x <= 0.8f)) {
            if (this.timeOnce == 2 || this.timeOnce == 0) {
                this.blockedTime = 0;
                this.timeOnce = 1;
            }
            this.darkLockedBtn = new UnityEngine.Vector4(this.animBlocked(1f, 0.8f), this.animBlocked(1f, 0.8f), this.animBlocked(1f, 0.95f), 1f);
            this.buttonDown.renderer.material.SetVector("_Color", this.darkLockedBtn);
            this.buttonFireworks.renderer.material.SetVector("_Color", this.darkLockedBtn);
            this.buttonHelp.renderer.material.SetVector("_Color", this.darkLockedBtn);
            this.buttonMenu.renderer.material.SetVector("_Color", this.darkLockedBtn);
            this.buttonPointerL.renderer.material.SetVector("_Color", this.darkLockedBtn);
            this.buttonPointerR.renderer.material.SetVector("_Color", this.darkLockedBtn);
            this.buttonStart.renderer.material.SetVector("_Color", this.darkLockedBtn);
        } else {
            // Fading back stops when red reaches 1. darkLockedBtn starts at 1, so a shop locked
            // at the start fades dark and an unlocked one stays as it is.
            if (h_menu_shop.menuShopLock == false && !(this.darkLockedBtn.x >= 1f)) {
                if (this.timeOnce == 1 || this.timeOnce == 0) {
                    this.blockedTime = 0;
                    this.timeOnce = 2;
                }
                this.darkLockedBtn = new UnityEngine.Vector4(this.animBlocked(0.8f, 1f), this.animBlocked(0.8f, 1f), this.animBlocked(0.95f, 1f), 1f);
                this.buttonDown.renderer.material.SetVector("_Color", this.darkLockedBtn);
                this.buttonFireworks.renderer.material.SetVector("_Color", this.darkLockedBtn);
                this.buttonHelp.renderer.material.SetVector("_Color", this.darkLockedBtn);
                this.buttonMenu.renderer.material.SetVector("_Color", this.darkLockedBtn);
                this.buttonPointerL.renderer.material.SetVector("_Color", this.darkLockedBtn);
                this.buttonPointerR.renderer.material.SetVector("_Color", this.darkLockedBtn);
                this.buttonStart.renderer.material.SetVector("_Color", this.darkLockedBtn);
            }
        }
    }
    public virtual void Update() {
        // Grants pending achievement notices once, after the first second, outside hidden mode and
        // while GMCrystals is below 3.
        if (this.checkAcheve && gameMode_hidden.gameModeHidden == 0 && !(UnityEngine.Time.timeSinceLevelLoad <= 1) && gameMode_crystals.GMCrystals < 3) {
            this.checkNewAcheve("a");
            this.checkAcheve = false;
        }
        this.StartCoroutine(this.disasterFX());
        if (h_menu_shop.menuMoveDown) {
            this.animation.Play("GUI_shop_down");
            this.buttonReturn.animation.Play("GUI_shop_buttonUP1");
            music_sounds.numSound = 15;
            h_menu_shop.menuMoveDown = false;
        }
        if (h_menu_shop.menuMoveUp) {
            this.animation.Play("GUI_shop_up");
            this.buttonReturn.animation.Play("GUI_shop_buttonUP2");
            music_sounds.numSound = 16;
            h_menu_shop.menuMoveUp = false;
        }
        // In crystal mode the panel is sent down once if it sits exactly at y = -2. If it is
        // already lower, only the return button's animation is played. Either way animOnce is
        // cleared, so menuShopUp can later bring the panel back.
        if (gameMode_crystals.gameModeCrystals == 1 && this.myTransform.position.y == -2) {
            if (this.animOnce) {
                this.animation.Play("GUI_shop_down");
                music_sounds.numSound = 15;
                this.animOnce = false;
            }
        } else {
            if (gameMode_crystals.gameModeCrystals == 1 && !(this.myTransform.position.y >= -2)) {
                if (this.animOnce) {
                    this.buttonReturn.animation.Play("GUI_shop_buttonUP2");
                    this.animOnce = false;
                }
            } else {
                if (h_menu_shop.menuShopUp == 1 && gameMode_crystals.GMCrystals <= 2 && !this.animOnce) {
                    this.animation.Play("GUI_shop_up");
                    music_sounds.numSound = 16;
                    this.animOnce = true;
                    h_menu_shop.menuShopUp = 0;
                }
            }
        }
        // Hidden mode pins the panel out of view each frame and clears animOnce so a later
        // menuShopUp request can restore it.
        if (gameMode_hidden.gameModeHidden == 1) {
            var hiddenPosition = this.myTransform.position;
            hiddenPosition.y = -444;
            this.myTransform.position = hiddenPosition;
            this.animOnce = false;
        }
        this.pointsText();
        // The two speakOnce branches make the wizard speak whether or not the house achievement
        // came first: 0 goes to 10, and 1 goes to 11.
        if (this.pCount >= 75000 && this.pCountNon) {
            SetItem(saveGame.achOptions[9], 1, 1);
            saveGame.mustSave = 4;
            h_menu_shop.newAcheve = true;
            if (this.speakOnce == 0) {
                h_wizard.wizardSpeak = 4;
                this.speakOnce = 10;
            } else {
                if (this.speakOnce == 1) {
                    h_wizard.wizardSpeak = 4;
                    this.speakOnce = 11;
                }
            }
            this.pCountNon = false;
        }
        // Grants the house achievement when all fourteen buyElements are positive and
        // shopOptions[3] and [9] are positive for the current house. The house index is offset by
        // one because index 0 of each option list is skipped.
        if (System.Convert.ToInt32(menu_element_globals.buyElements[0]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[1]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[2]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[3]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[4]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[5]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[6]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[7]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[8]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[9]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[10]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[11]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[12]) > 0 && System.Convert.ToInt32(menu_element_globals.buyElements[13]) > 0 && System.Convert.ToInt32(GetItem(saveGame.shopOptions[3], EnterYourName.currentHouse + 1)) > 0 && System.Convert.ToInt32(GetItem(saveGame.shopOptions[9], EnterYourName.currentHouse + 1)) > 0 && this.achHouseNon) {
            SetItem(saveGame.achOptions[7], 1, 1);
            saveGame.mustSave = 4;
            h_menu_shop.newAcheve = true;
            this.achHouseNon = false;
            h_wizard.wizardAnims = 12;
            // House first moves speakOnce from 0 to 1, so the points branch still speaks later;
            // after points it moves from 10 to 2.
            if (this.speakOnce == 0) {
                this.speakOnce = 1;
            } else {
                if (this.speakOnce == 10) {
                    this.speakOnce = 2;
                }
            }
        }
        // Emission mirrors the flags every frame, so any other script's changes to these particle
        // systems are overwritten.
        if (h_fireworks_window.fwEnough) {
            this.fwBtnFX1.particleSystem.enableEmission = true;
            this.fwBtnFX2.particleSystem.enableEmission = true;
        } else {
            this.fwBtnFX1.particleSystem.enableEmission = false;
            this.fwBtnFX2.particleSystem.enableEmission = false;
        }
        if (h_menu_shop.newBuying) {
            this.arrowBtnFX1.particleSystem.enableEmission = true;
            this.arrowBtnFX2.particleSystem.enableEmission = true;
        } else {
            this.arrowBtnFX1.particleSystem.enableEmission = false;
            this.arrowBtnFX2.particleSystem.enableEmission = false;
        }
        // Runs after the achievement checks so the tint and first hint react to this frame's lock
        // and fireworks state.
        this.lockedBtn();
        this.study();
    }
    public virtual void Main() {
    }
}
