/*
 * Runs the pause window of the match-3 scene: an exit panel with resume, restart, mode and exit
 * buttons, a mode panel with relaxed, timed and cancel buttons, and a panel with chain, mixed and
 * swap buttons. Writing 1 or 11 to the static wExitMatch3 opens it. Update turns that value into
 * the open animation and then 2, and every close path writes 0 back. Each frame Update builds a
 * ray from the mouse and starts BtnClick, which hit-tests fixed rectangles around each button to
 * swap hover and pressed textures, request sounds through music_sounds_match3.numSoundM3, and act
 * on mouse release. A release either plays the close animation, swaps panels in place, or saves,
 * fades and loads another scene after two seconds. The click, btnPressed and closing flags keep a
 * single press from acting twice.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class m3_window_Exit : MonoBehaviour
{
    [System.NonSerialized]
    static public int wExitMatch3 = 0;
    /// <summary>
    /// The child transforms below are looked up by path in Start. transform.Find returns null for a
    /// path that does not exist, so a renamed child makes Start throw when it first reads that
    /// transform.
    /// </summary>
    Transform exitObj;
    Transform restart;
    Transform resume;
    Transform mode;
    Transform modeG;
    Transform darkBack;
    Transform exitWindow;
    Transform modeWindow;
    Transform btnCancel;
    Transform btnRelaxed;
    Transform btnTimed;
    Transform warningText;
    Transform gModeWindow;
    Transform btnChain;
    Transform btnMixed;
    Transform btnSwap;
    Transform wLocked;
    /// <summary>
    /// Cached in Start and read by Update to place the whole window at world y 80 and to detect
    /// when the close animation has carried it above y 500.
    /// </summary>
    Transform myTransform;
    /// <summary>
    /// Rebuilt at the start of every Update, before BtnClick runs. Only its origin's x and y are
    /// used, and they are compared with each button's world position.
    /// </summary>
    Ray ray1;
    /// <summary>
    /// click is true from mouse down to mouse up and blocks hover changes in between. closing
    /// marks that a close animation is running and that input should be given back once it ends.
    /// </summary>
    bool click = false, closing = false;
    /// <summary>
    /// Set when a release commits to an action. While it is true, the hover pass and the release
    /// pass skip every button. Update clears it when closing ends; the scene-load branches leave it
    /// set until the new scene loads.
    /// </summary>
    bool btnPressed = false;
    /// <summary>
    /// 0 means no warning. A refused timed choice sets 1, which runs the timer in Update. After the
    /// text animation has played, it becomes 2.
    /// </summary>
    private int warning = 0;
    /// <summary>
    /// Seconds since the timeout warning was last shown. Update adds Time.deltaTime while warning
    /// is 1.
    /// </summary>
    private float warningTime = 0;
    /// <summary>
    /// Assigned once, on the first Update, from the level number.
    /// </summary>
    private int changeMode = 0;
    /// <summary>
    /// Id of the last button the cursor entered: 1 resume, 2 restart, 3 exit, 4 mode, 5 relaxed, 6
    /// timed, 7 cancel, 8 chain, 9 mixed, 10 swap. 0 means no mode-panel button is lit.
    /// </summary>
    private int soundOnce = 0;

    /// <summary>
    /// Runs before the first Update, so the first hit tests already see the initial layout set
    /// here.
    /// </summary>
    public virtual void Start()
    {
        exitObj = transform.Find("window_Exit/exit");
        restart = transform.Find("window_Exit/restart");
        resume = transform.Find("window_Exit/resume");
        mode = transform.Find("window_Exit/mode");
        darkBack = transform.Find("darkBack");
        exitWindow = transform.Find("window_Exit");
        modeWindow = transform.Find("window_Modes");
        btnCancel = transform.Find("window_Modes/cancel");
        btnRelaxed = transform.Find("window_Modes/relaxed");
        btnTimed = transform.Find("window_Modes/timed");
        warningText = transform.Find("timeOut_text");
        gModeWindow = transform.Find("window_GameModes");
        btnChain = transform.Find("window_GameModes/chain");
        btnMixed = transform.Find("window_GameModes/mixed");
        btnSwap = transform.Find("window_GameModes/swap");
        myTransform = transform;
        // Exit, restart and resume start at local z 5, their resting depth. Hover pulls a button
        // to z -5 and leaving pushes it back. Mode keeps whatever depth the scene gives it until
        // it is first hovered.
        Vector3 exitPos = exitObj.transform.localPosition;
        exitPos.z = 5;
        exitObj.transform.localPosition = exitPos;
        Vector3 restartPos = restart.transform.localPosition;
        restartPos.z = 5;
        restart.transform.localPosition = restartPos;
        Vector3 resumePos = resume.transform.localPosition;
        resumePos.z = 5;
        resume.transform.localPosition = resumePos;
        // Only the exit panel starts at local y 0. Both mode panels and the timeout text are
        // parked at local y 999. This class hides a panel by moving it, not by disabling it, and
        // Update and BtnClick switch panels by moving them between 0 and 999.
        Vector3 exitWindowPos = exitWindow.transform.localPosition;
        exitWindowPos.y = 0;
        exitWindow.transform.localPosition = exitWindowPos;
        Vector3 modeWindowPos = modeWindow.transform.localPosition;
        modeWindowPos.y = 999;
        modeWindow.transform.localPosition = modeWindowPos;
        Vector3 gModeWindowPos = gModeWindow.transform.localPosition;
        gModeWindowPos.y = 999;
        gModeWindow.transform.localPosition = gModeWindowPos;
        Vector3 warningPos = warningText.transform.localPosition;
        warningPos.y = 999;
        warningText.transform.localPosition = warningPos;
        // Sets the backdrop material's _Color to white at half alpha.
        darkBack.renderer.material.SetVector("_Color", new Vector4(1, 1, 1, 0.5f));
        // Clears any open request still held in the static, because a static field keeps its value
        // across scene loads.
        wExitMatch3 = 0;
    }

    /// <summary>
    /// Update starts this again every frame, so each run does one frame of work in three passes:
    /// hover, press, then release. A button's box is its world position plus or minus a fixed half
    /// width and half height. For resume that is 94 and 32, so with resume at (0, 100) the box
    /// spans x -94..94 and y 68..132. Boxes of hidden panels are tested too, because hiding only
    /// moves them. Only the scene-loading release branches yield; everything else finishes inside
    /// the StartCoroutine call.
    /// </summary>
    public virtual IEnumerator BtnClick()
    {
        // **************************************** RESUME **************************************** 
        if ((ray1.origin.x > resume.transform.position.x - 94) &&						// запасас на смещение
            (ray1.origin.x < resume.transform.position.x + 94) &&
            (ray1.origin.y > resume.transform.position.y - 32) &&						// запасас на смещение
            (ray1.origin.y < resume.transform.position.y + 32) && !click && !btnPressed)
        {
            // soundOnce stops the texture load and the hover sound (numSoundM3 = 1) from repeating
            // every frame while the cursor stays inside. They happen once when the cursor enters.
            if (soundOnce != 1) 
            {
                resume.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_resume_active");
                // A hovered exit-panel button is brought forward to z -5, in front of the resting
                // z 5.
                int depth = -5;
                Vector3 pos = resume.transform.localPosition;
                pos.z = depth;
                resume.transform.localPosition = pos;   
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 1;
            }
        }
        else
        {
            // This inclusive re-test with an empty body catches two cases: the cursor is inside
            // while click or btnPressed is true, or it lies exactly on the edge. In both the
            // button is left as it is, so a pressed texture survives the hover pass. Only a cursor
            // truly outside pushes the button back to z 5.
            if((ray1.origin.x >= resume.transform.position.x - 94) &&						// запасас на смещение
               (ray1.origin.x <= resume.transform.position.x + 94) &&
               (ray1.origin.y >= resume.transform.position.y - 32) &&						// запасас на смещение
               (ray1.origin.y <= resume.transform.position.y + 32)) {}
            else
            {
                int depth = 5;
                Vector3 pos = resume.transform.localPosition;
                pos.z = depth;
                resume.transform.localPosition = pos;   
            }
        }
        // **************************************** RESTART **************************************** 
        if ((ray1.origin.x > restart.transform.position.x - 94) &&						// запасас на смещение
            (ray1.origin.x < restart.transform.position.x + 94) &&
            (ray1.origin.y > restart.transform.position.y - 32) &&						// запасас на смещение
            (ray1.origin.y < restart.transform.position.y + 32) && !click && !btnPressed)
        {
            // Same hover rule as resume, with id 2 and the same 94 by 32 half size.
            if (soundOnce != 2) 
            {
                restart.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_restart_active");		// active restart	
                int depth = -5;
                Vector3 pos = restart.transform.localPosition;
                pos.z = depth;
                restart.transform.localPosition = pos;   
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 2;
            }
        }
        else
        {
            if((ray1.origin.x >= restart.transform.position.x - 94) &&						// запасас на смещение
               (ray1.origin.x <= restart.transform.position.x + 94) &&
               (ray1.origin.y >= restart.transform.position.y - 32) &&						// запасас на смещение
               (ray1.origin.y <= restart.transform.position.y + 32)) {}
            else
            {
                // Leaving an exit-panel button resets only its depth; soundOnce keeps its id. If
                // the cursor leaves restart and comes straight back without entering another
                // button, no hover sound or texture change happens.
                int depth = 5;
                Vector3 pos = restart.transform.localPosition;
                pos.z = depth;
                restart.transform.localPosition = pos;   
            }
        }
        // **************************************** MODE **************************************** 
        if ((ray1.origin.x > mode.transform.position.x - 94) &&						// запасас на смещение
            (ray1.origin.x < mode.transform.position.x + 94) &&
            (ray1.origin.y > mode.transform.position.y - 32) &&						// запасас на смещение
            (ray1.origin.y < mode.transform.position.y + 32) && !click && !btnPressed)
        {
            // Mode uses id 4 and exit uses 3. The ids only have to differ from one another.
            if (soundOnce != 4) 
            {
                mode.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_mode_active");		// active mode	
                int depth = -5;
                Vector3 pos = mode.transform.localPosition;
                pos.z = depth;
                mode.transform.localPosition = pos;   
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 4;
            }
        }
        else
        {
            if((ray1.origin.x >= mode.transform.position.x - 94) &&						// запасас на смещение
               (ray1.origin.x <= mode.transform.position.x + 94) &&
               (ray1.origin.y >= mode.transform.position.y - 32) &&						// запасас на смещение
               (ray1.origin.y <= mode.transform.position.y + 32)) {}
            else
            {
                int depth = 5;
                Vector3 pos = mode.transform.localPosition;
                pos.z = depth;
                mode.transform.localPosition = pos;   
            }
        }
        // **************************************** EXIT  **************************************** 
        if ((ray1.origin.x > exitObj.transform.position.x - 74) &&						// запасас на смещение
            (ray1.origin.x < exitObj.transform.position.x + 74) &&
            (ray1.origin.y > exitObj.transform.position.y - 35) &&						// запасас на смещение
            (ray1.origin.y < exitObj.transform.position.y + 35) && !click && !btnPressed)
        {
            // Exit's box is 148 by 70 in all. With exit at x 400, that is x 326..474.
            if (soundOnce != 3) 
            {
                exitObj.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_exit_active");		// active EXIT	
                int depth = -5;
                Vector3 pos = exitObj.transform.localPosition;
                pos.z = depth;
                exitObj.transform.localPosition = pos;   
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 3;
            }
        }
        else
        {
            if((ray1.origin.x >= exitObj.transform.position.x - 74) &&						// запасас на смещение
               (ray1.origin.x <= exitObj.transform.position.x + 74) &&
               (ray1.origin.y >= exitObj.transform.position.y - 35) &&						// запасас на смещение
               (ray1.origin.y <= exitObj.transform.position.y + 35)) {}
            else
            {
                // Same depth reset as the other exit-panel buttons.
                int depth = 5;
                Vector3 pos = exitObj.transform.localPosition;
                pos.z = depth;
                exitObj.transform.localPosition = pos;   
            }
        }
        // **************************************** RELAXED **************************************** 
        if ((ray1.origin.x > btnRelaxed.transform.position.x - 70) &&						// запасас на смещение
            (ray1.origin.x < btnRelaxed.transform.position.x + 70) &&
            (ray1.origin.y > btnRelaxed.transform.position.y - 55) &&						// запасас на смещение
            (ray1.origin.y < btnRelaxed.transform.position.y + 55) && !click && !btnPressed)
        {
            // Mode-panel buttons only swap textures and never change depth. Their box is 140 by
            // 110 in all, from the 70 and 55 half sizes.
            if (soundOnce != 5) 
            {
                btnRelaxed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/mode_btn_relaxed_active");
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 5;
            }
        }
        else
        {
            if((ray1.origin.x >= btnRelaxed.transform.position.x - 70) &&						// запасас на смещение
               (ray1.origin.x <= btnRelaxed.transform.position.x + 70) &&
               (ray1.origin.y >= btnRelaxed.transform.position.y - 55) &&						// запасас на смещение
               (ray1.origin.y <= btnRelaxed.transform.position.y + 55)) {}
            else
            {
                // Unlike the exit panel, leaving a mode-panel button restores its normal texture
                // and clears soundOnce to 0. This happens only while soundOnce still holds this
                // button's id 5. If the cursor entered another button first, this texture is not
                // restored here.
                if (soundOnce == 5)
                {
                    btnRelaxed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/mode_btn_relaxed");
                    soundOnce = 0;
                }
            }
        }
        // **************************************** TIMED **************************************** 
        if ((ray1.origin.x > btnTimed.transform.position.x - 70) &&						// запасас на смещение
            (ray1.origin.x < btnTimed.transform.position.x + 70) &&
            (ray1.origin.y > btnTimed.transform.position.y - 55) &&						// запасас на смещение
            (ray1.origin.y < btnTimed.transform.position.y + 55) && !click && !btnPressed)
        {
            // Same hover rule as relaxed, with id 6.
            if (soundOnce != 6) 
            {          
                btnTimed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/mode_btn_timed_active");
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 6;
            }
        }
        else
        {
            if((ray1.origin.x >= btnTimed.transform.position.x - 70) &&						// запасас на смещение
               (ray1.origin.x <= btnTimed.transform.position.x + 70) &&
               (ray1.origin.y >= btnTimed.transform.position.y - 55) &&						// запасас на смещение
               (ray1.origin.y <= btnTimed.transform.position.y + 55)) {}
            else
            {
                // Restores the timed texture only if timed was the last button entered.
                if (soundOnce == 6)
                {
                    btnTimed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/mode_btn_timed");
                    soundOnce = 0;
                }
            }
        }
        // **************************************** CANCEL **************************************** 
        if ((ray1.origin.x > btnCancel.transform.position.x - 50) &&						// запасас на смещение
            (ray1.origin.x < btnCancel.transform.position.x + 50) &&
            (ray1.origin.y > btnCancel.transform.position.y - 25) &&						// запасас на смещение
            (ray1.origin.y < btnCancel.transform.position.y + 25) && !click && !btnPressed)
        {
            // Cancel has the smallest box, 100 by 50 in all, and takes its textures from the
            // options window folder.
            if (soundOnce != 7) 
            {
                btnCancel.renderer.material.mainTexture = (Texture2D)Resources.Load("windows_options/button_Cancel_active");
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 7;

            }
        }
        else
        {
            if((ray1.origin.x >= btnCancel.transform.position.x - 50) &&						// запасас на смещение
               (ray1.origin.x <= btnCancel.transform.position.x + 50) &&
               (ray1.origin.y >= btnCancel.transform.position.y - 25) &&						// запасас на смещение
               (ray1.origin.y <= btnCancel.transform.position.y + 25)) {}
            else
            {
                // Same restore rule, keyed on id 7.
                if (soundOnce == 7)
                {
                    btnCancel.renderer.material.mainTexture = (Texture2D)Resources.Load("windows_options/button_Cancel");
                    soundOnce = 0;
                }

            }
        }
        // **************************************** CHAIN **************************************** 
        if ((ray1.origin.x > btnChain.transform.position.x - 70) &&						// запасас на смещение
            (ray1.origin.x < btnChain.transform.position.x + 70) &&
            (ray1.origin.y > btnChain.transform.position.y - 55) &&						// запасас на смещение
            (ray1.origin.y < btnChain.transform.position.y + 55) && !click && !btnPressed)
        {
            if (soundOnce != 8) 
            {
                // Chain uses the tM3_btn3 textures, mixed btn1 and swap btn2. These match the
                // values 3, 1 and 2 that their release branches store in PlayerOptions[22].
                btnChain.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn3_active");
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 8;

            }
        }
        else
        {
            if((ray1.origin.x >= btnChain.transform.position.x - 70) &&						// запасас на смещение
               (ray1.origin.x <= btnChain.transform.position.x + 70) &&
               (ray1.origin.y >= btnChain.transform.position.y - 55) &&						// запасас на смещение
               (ray1.origin.y <= btnChain.transform.position.y + 55)) {}
            else
            {
                // Restores chain only while soundOnce is still 8.
                if (soundOnce == 8)
                {
                    btnChain.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn3");
                    soundOnce = 0;
                }
            }
        }
        // **************************************** MIXED **************************************** 
        if ((ray1.origin.x > btnMixed.transform.position.x - 70) &&						// запасас на смещение
            (ray1.origin.x < btnMixed.transform.position.x + 70) &&
            (ray1.origin.y > btnMixed.transform.position.y - 55) &&						// запасас на смещение
            (ray1.origin.y < btnMixed.transform.position.y + 55) && !click && !btnPressed)
        {
            if (soundOnce != 9) 
            {
                btnMixed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn1_active");
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 9;

            }
        }
        else
        {
            if((ray1.origin.x >= btnMixed.transform.position.x - 70) &&						// запасас на смещение
               (ray1.origin.x <= btnMixed.transform.position.x + 70) &&
               (ray1.origin.y >= btnMixed.transform.position.y - 55) &&						// запасас на смещение
               (ray1.origin.y <= btnMixed.transform.position.y + 55)) {}
            else
            {
                // Restores mixed only while soundOnce is still 9.
                if (soundOnce == 9)
                {
                    btnMixed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn1");
                    soundOnce = 0;
                }
            }
        }
        // **************************************** SWAP **************************************** 
        if ((ray1.origin.x > btnSwap.transform.position.x - 70) &&						// запасас на смещение
            (ray1.origin.x < btnSwap.transform.position.x + 70) &&
            (ray1.origin.y > btnSwap.transform.position.y - 55) &&						// запасас на смещение
            (ray1.origin.y < btnSwap.transform.position.y + 55) && !click && !btnPressed)
        {
            if (soundOnce != 10) 
            {
                btnSwap.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn2_active");
                music_sounds_match3.numSoundM3 = 1;
                soundOnce = 10;

            }
        }
        else
        {
            if((ray1.origin.x >= btnSwap.transform.position.x - 70) &&						// запасас на смещение
               (ray1.origin.x <= btnSwap.transform.position.x + 70) &&
               (ray1.origin.y >= btnSwap.transform.position.y - 55) &&						// запасас на смещение
               (ray1.origin.y <= btnSwap.transform.position.y + 55)) {}
            else
            {
                // Restores swap only while soundOnce is still 10.
                if (soundOnce == 10)
                {
                    btnSwap.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn2");
                    soundOnce = 0;
                }
            }
        }

        // **************************************** CLICK DOWN **************************************** 
        if (Input.GetMouseButtonDown(0))
        {
            // On press, the first box in this else-if order that contains the cursor gets its
            // pressed texture, sets click and requests sound 2. A press outside every box leaves
            // click false, so the release pass ignores it. btnPressed is not checked here, so a
            // press still shows its texture while an action is running; the release pass then
            // skips it.
            if ((ray1.origin.x > resume.transform.position.x - 94) &&						// запасас на смещение
                (ray1.origin.x < resume.transform.position.x + 94) &&
                (ray1.origin.y > resume.transform.position.y - 32) &&						// запасас на смещение
                (ray1.origin.y < resume.transform.position.y + 32))
            {
                resume.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_resume_pressed");	// pressed resume
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > restart.transform.position.x - 94) &&					// запасас на смещение
                     (ray1.origin.x < restart.transform.position.x + 94) &&
                     (ray1.origin.y > restart.transform.position.y - 32) &&					// запасас на смещение
                     (ray1.origin.y < restart.transform.position.y + 32))
            {
                // Restart is tested after resume, so if the two boxes ever overlap, resume wins.
                restart.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_restart_pressed");	// pressed restart	
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > mode.transform.position.x - 94) &&					// запасас на смещение
                     (ray1.origin.x < mode.transform.position.x + 94) &&
                     (ray1.origin.y > mode.transform.position.y - 32) &&					// запасас на смещение
                     (ray1.origin.y < mode.transform.position.y + 32))
            {
                mode.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_mode_pressed");	// pressed mode	
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > exitObj.transform.position.x - 74) &&					// запасас на смещение
                     (ray1.origin.x < exitObj.transform.position.x + 74) &&
                     (ray1.origin.y > exitObj.transform.position.y - 35) &&					// запасас на смещение
                     (ray1.origin.y < exitObj.transform.position.y + 35))
            {
                // Exit's pressed state uses its own 74 by 35 half size, the same as in its hover
                // test.
                exitObj.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/exit_match3_exit_pressed");	// pressed EXIT	
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > btnRelaxed.transform.position.x - 70) &&					// запасас на смещение
                     (ray1.origin.x < btnRelaxed.transform.position.x + 70) &&
                     (ray1.origin.y > btnRelaxed.transform.position.y - 55) &&					// запасас на смещение
                     (ray1.origin.y < btnRelaxed.transform.position.y + 55))
            {
                btnRelaxed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/mode_btn_relaxed_pressed");
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > btnTimed.transform.position.x - 70) &&					// запасас на смещение
                     (ray1.origin.x < btnTimed.transform.position.x + 70) &&
                     (ray1.origin.y > btnTimed.transform.position.y - 55) &&					// запасас на смещение
                     (ray1.origin.y < btnTimed.transform.position.y + 55))
            {
                btnTimed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/mode_btn_timed_pressed");
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > btnCancel.transform.position.x - 50) &&					// запасас на смещение
                     (ray1.origin.x < btnCancel.transform.position.x + 50) &&
                     (ray1.origin.y > btnCancel.transform.position.y - 25) &&					// запасас на смещение
                     (ray1.origin.y < btnCancel.transform.position.y + 25))
            {
                // Cancel comes after relaxed and timed in the press order but is tested last on
                // release.
                btnCancel.renderer.material.mainTexture = (Texture2D)Resources.Load("windows_options/button_Cancel_pressed");
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > btnChain.transform.position.x - 70) &&					// запасас на смещение
                (ray1.origin.x < btnChain.transform.position.x + 70) &&
                (ray1.origin.y > btnChain.transform.position.y - 55) &&					// запасас на смещение
                (ray1.origin.y < btnChain.transform.position.y + 55))
            {
                // The game-mode panel buttons are tested last on press, so any overlapping box
                // earlier in the chain takes the press.
                btnChain.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn3_pressed");
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > btnMixed.transform.position.x - 70) &&					// запасас на смещение
                (ray1.origin.x < btnMixed.transform.position.x + 70) &&
                (ray1.origin.y > btnMixed.transform.position.y - 55) &&					// запасас на смещение
                (ray1.origin.y < btnMixed.transform.position.y + 55))
            {
                btnMixed.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn1_pressed");
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }
            else if ((ray1.origin.x > btnSwap.transform.position.x - 70) &&					// запасас на смещение
                (ray1.origin.x < btnSwap.transform.position.x + 70) &&
                (ray1.origin.y > btnSwap.transform.position.y - 55) &&					// запасас на смещение
                (ray1.origin.y < btnSwap.transform.position.y + 55))
            {
                btnSwap.renderer.material.mainTexture = (Texture2D)Resources.Load("match3/gui/tM3_btn2_pressed");
                click = true;
                music_sounds_match3.numSoundM3 = 2;
            }

        }
        // **************************************** CLICK UP **************************************** 
        if (Input.GetMouseButtonUp(0) && (!btnPressed) && click)
        {
            // click is cleared before any box is tested, so a release outside every box cancels
            // the press with no action. The release order puts mode before restart and cancel
            // last; the order matters only where boxes overlap.
            click = false;
            if ((ray1.origin.x > resume.transform.position.x - 94) &&						// запасас на смещение
                (ray1.origin.x < resume.transform.position.x + 94) &&
                (ray1.origin.y > resume.transform.position.y - 32) &&						// запасас на смещение
                (ray1.origin.y < resume.transform.position.y + 32))
            {
                // Resume closes by animation. closing and btnPressed stay set until Update sees
                // the window above y 500, while wExitMatch3 = 0 marks it closed immediately.
                int depth = 5;
                Vector3 pos = resume.transform.localPosition;
                pos.z = depth;
                resume.transform.localPosition = pos;   
                animation.Play("wExit_2");
                darkBack.animation.Play("wExit_back_2");
                closing = true;
                btnPressed = true;
                music_sounds_match3.numSoundM3 = 5;
                wExitMatch3 = 0;
            }
            else if ((ray1.origin.x > mode.transform.position.x - 94) &&					// запасас на смещение
                     (ray1.origin.x < mode.transform.position.x + 94) &&
                     (ray1.origin.y > mode.transform.position.y - 32) &&					// запасас на смещение
                     (ray1.origin.y < mode.transform.position.y + 32))
            {
                // Mode switches panels in place without closing: the exit panel goes to 999 and
                // the mode panel to 0, then the mode panel's entry animation plays. btnPressed
                // stays false, so the mode panel's buttons respond at once.
                int depth = 5;
                Vector3 pos = mode.transform.localPosition;
                pos.z = depth;
                mode.transform.localPosition = pos;   
                int hiddenY = 999;
                Vector3 exitWindowPos = exitWindow.transform.localPosition;
                exitWindowPos.y = hiddenY;
                exitWindow.transform.localPosition = exitWindowPos;
                int shownY = 0;
                Vector3 modeWindowPos = modeWindow.transform.localPosition;
                modeWindowPos.y = shownY;
                modeWindow.transform.localPosition = modeWindowPos;
                modeWindow.animation.Play("studying_1");
            }
            else if ((ray1.origin.x > restart.transform.position.x - 94) &&				// запасас на смещение
                     (ray1.origin.x < restart.transform.position.x + 94) &&
                     (ray1.origin.y > restart.transform.position.y - 32) &&				// запасас на смещение
                     (ray1.origin.y < restart.transform.position.y + 32))
            {
                int depth = 5;
                Vector3 pos = restart.transform.localPosition;
                pos.z = depth;
                restart.transform.localPosition = pos;  
                // Restart raises the save request, the scene-exit flag, hint removal and a music
                // fade, then waits two seconds before loading. btnPressed is set before the yield,
                // so the BtnClick runs that Update starts during the wait skip every hover and
                // release branch and cannot start a second load.
                saveGame.mustSave = 4;
                h_darkScreen.sceneExit = true;
                match3.hintDelete = true;
                btnPressed = true;
                music_sounds.soundFade = 2;
                // This yield is what makes BtnClick a coroutine. The frames keep running during
                // the wait, so the fade and scene-exit flags set above can take effect first.
                yield return new WaitForSeconds(2);
                Application.LoadLevel("nextLevel_scene");
            }
            else if ((ray1.origin.x > exitObj.transform.position.x - 74) &&				// запасас на смещение
                     (ray1.origin.x < exitObj.transform.position.x + 74) &&
                     (ray1.origin.y > exitObj.transform.position.y - 35) &&				// запасас на смещение
                     (ray1.origin.y < exitObj.transform.position.y + 35))
            {
                int depth = 5;
                Vector3 pos = exitObj.transform.localPosition;
                pos.z = depth;
                exitObj.transform.localPosition = pos;  
                // Exit follows the same save, flag, fade and two-second wait as restart, but loads
                // house_loc_scene.
                saveGame.mustSave = 4;
                h_darkScreen.sceneExit = true;
                match3.hintDelete = true;
                btnPressed = true;
                music_sounds.soundFade = 2;
                yield return new WaitForSeconds(2);
                Application.LoadLevel("house_loc_scene");
            }
            else if ((ray1.origin.x > btnRelaxed.transform.position.x - 70) &&				// запасас на смещение
                     (ray1.origin.x < btnRelaxed.transform.position.x + 70) &&
                     (ray1.origin.y > btnRelaxed.transform.position.y - 55) &&				// запасас на смещение
                     (ray1.origin.y < btnRelaxed.transform.position.y + 55))
            {
                animation.Play("wExit_2");
                darkBack.animation.Play("wExit_back_2");
                closing = true;
                btnPressed = true;
                music_sounds_match3.numSoundM3 = 5;
                wExitMatch3 = 0;
                // Relaxed writes 0 into element 1 of PlayerOptions[20] through Boo's late-bound
                // slice setter. Timed sets the same slot to 1. The window closes with no reload.
                Boo.Lang.Runtime.RuntimeServices.SetSlice(saveGame.PlayerOptions[20], string.Empty, new object[]{1, 0});	
                m3_timeLine.timeGameMode = 0;						// устанавливаем режим timeLine на стандартный для работы attached objects с файла
                // Only a numSoundM3t value of 1 is reset to 0 when relaxed is chosen; any other
                // value is left as it is.
                if (music_sounds_match3.numSoundM3t == 1)
                    music_sounds_match3.numSoundM3t = 0;
            }
            else if ((ray1.origin.x > btnTimed.transform.position.x - 70) &&				// запасас на смещение
                     (ray1.origin.x < btnTimed.transform.position.x + 70) &&
                     (ray1.origin.y > btnTimed.transform.position.y - 55) &&				// запасас на смещение
                     (ray1.origin.y < btnTimed.transform.position.y + 55))
            {
                // Timed is accepted when timeLevelOut is false. When timeLevelOut is true, it is
                // accepted only if MoveCountMode is true. Both accepting branches do the same
                // things.
                if (!darkScreen.timeLevelOut)
                {
                    animation.Play("wExit_2");
                    darkBack.animation.Play("wExit_back_2");
                    closing = true;
                    btnPressed = true;
                    music_sounds_match3.numSoundM3 = 5;
                    wExitMatch3 = 0;
                    // Stores 1 in element 1 of PlayerOptions[20], then sets the time line mode to
                    // 1 as well.
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(saveGame.PlayerOptions[20], string.Empty, new object[]{1, 1});	
                    m3_timeLine.timeGameMode = 1;
                }
                else if ((darkScreen.timeLevelOut == true) && (match3.MoveCountMode == true))
                {
                    animation.Play("wExit_2");
                    darkBack.animation.Play("wExit_back_2");
                    closing = true;
                    btnPressed = true;
                    music_sounds_match3.numSoundM3 = 5;
                    wExitMatch3 = 0;
                    // Same writes as the branch above, reached only when timeLevelOut and
                    // MoveCountMode are both true.
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(saveGame.PlayerOptions[20], string.Empty, new object[]{1, 1});	
                    m3_timeLine.timeGameMode = 1;
                }
                else
                {
                    // Refused timed choice: restarts the three-second timer in Update, moves the
                    // text from 999 to y -314 and sets its color to opaque (1, 0.25, 0).
                    // btnPressed stays false, so the panel stays usable, and another press of
                    // timed restarts the timer.
                    warning = 1;
                    warningTime = 0;
                    int warningY = -314;
                    Vector3 warningPos = warningText.transform.localPosition;
                    warningPos.y = warningY;
                    warningText.transform.localPosition = warningPos;
                    warningText.renderer.material.SetVector("_Color", new Vector4(1, 0.25f, 0, 1));
                }
            }
            // **************************************** CHAIN **************************************** 
            else if ((ray1.origin.x > btnChain.transform.position.x - 70) &&					// запасас на смещение
                (ray1.origin.x < btnChain.transform.position.x + 70) &&
                (ray1.origin.y > btnChain.transform.position.y - 55) &&					// запасас на смещение
                (ray1.origin.y < btnChain.transform.position.y + 55))
            {
                // Set before the check so both branches lock input, including the reload branch
                // during its two-second wait.
                btnPressed = true;
                // If chain (value 3) is already the saved mode, the window only closes. Otherwise chain
                // is stored in PlayerOptions[22] and the level reloads so the new mode takes effect.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(saveGame.PlayerOptions[22], string.Empty, new object[]{1}), 3))
                {
                    animation.Play("wExit_2");
                    darkBack.animation.Play("wExit_back_2");
                    closing = true;
                    btnPressed = true;
                    music_sounds_match3.numSoundM3 = 5;
                    wExitMatch3 = 0;

                }
                else
                {
                    // Element 1 of PlayerOptions[22] holds the choice made in this panel: 3 for
                    // chain, 2 for swap, 1 for mixed, as these branches write them.
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(saveGame.PlayerOptions[22], string.Empty, new object[]{1, 3});
                    saveGame.mustSave = 4;
                    h_darkScreen.sceneExit = true;
                    match3.hintDelete = true;
                    music_sounds.soundFade = 2;
                    yield return new WaitForSeconds(2);
                    Application.LoadLevel("nextLevel_scene");
                }
            }
            // **************************************** MIXED **************************************** 
            else if ((ray1.origin.x > btnMixed.transform.position.x - 70) &&				// запасас на смещение
                (ray1.origin.x < btnMixed.transform.position.x + 70) &&
                (ray1.origin.y > btnMixed.transform.position.y - 55) &&				// запасас на смещение
                (ray1.origin.y < btnMixed.transform.position.y + 55))
            {				
                // Mixed always saves 1 and closes. It does no equality check and no reload, unlike
                // chain and swap.
                animation.Play("wExit_2");
                darkBack.animation.Play("wExit_back_2");
                closing = true;
                btnPressed = true;
                music_sounds_match3.numSoundM3 = 5;
                wExitMatch3 = 0;
                Boo.Lang.Runtime.RuntimeServices.SetSlice(saveGame.PlayerOptions[22], string.Empty, new object[]{1, 1});
                saveGame.mustSave = 4;				
            }
            // **************************************** SWAP **************************************** 
            else if ((ray1.origin.x > btnSwap.transform.position.x - 70) &&				// запасас на смещение
                (ray1.origin.x < btnSwap.transform.position.x + 70) &&
                (ray1.origin.y > btnSwap.transform.position.y - 55) &&				// запасас на смещение
                (ray1.origin.y < btnSwap.transform.position.y + 55))
            { 
                // Set before the check, as in chain, so the wait in the reload branch cannot be
                // entered twice.
                btnPressed = true;
                // If swap (value 2) is already the saved mode, the window only closes. Otherwise, mixed
                // included, swap is saved and the level reloads.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(saveGame.PlayerOptions[22], string.Empty, new object[]{1}), 2))
                {
                    animation.Play("wExit_2");
                    darkBack.animation.Play("wExit_back_2");
                    closing = true;
                    btnPressed = true;
                    music_sounds_match3.numSoundM3 = 5;
                    wExitMatch3 = 0;

                }
                else
                {
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(saveGame.PlayerOptions[22], string.Empty, new object[]{1, 2});
                    saveGame.mustSave = 4;
                    h_darkScreen.sceneExit = true;
                    match3.hintDelete = true;
                    music_sounds.soundFade = 2;
                    yield return new WaitForSeconds(2);
                    // The late-bound <= compares element 1 of PlayerOptions[32] with 0. A value of
                    // 0 or less loads survey_scene; any larger value loads nextLevel_scene.
                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", Boo.Lang.Runtime.RuntimeServices.GetSlice(saveGame.PlayerOptions[32], string.Empty, new object[]{1}), 0)))					// когда выходим - проверяем не пройден ли был первый LVL
                        Application.LoadLevel("survey_scene");
                    else
                        Application.LoadLevel("nextLevel_scene");
                }
            }
            // **************************************** BTN CANCEL **************************************** 
            else if ((ray1.origin.x > btnCancel.transform.position.x - 50) &&				// запасас на смещение
                     (ray1.origin.x < btnCancel.transform.position.x + 50) &&
                     (ray1.origin.y > btnCancel.transform.position.y - 25) &&				// запасас на смещение
                     (ray1.origin.y < btnCancel.transform.position.y + 25))
            {
                // Cancel only closes, with the same sequence as resume but without touching any
                // depth.
                animation.Play("wExit_2");
                darkBack.animation.Play("wExit_back_2");
                closing = true;
                btnPressed = true;
                music_sounds_match3.numSoundM3 = 5;
                wExitMatch3 = 0;
            }
        }
    }

    /// <summary>
    /// Each frame: refresh the ray, handle open requests, detect the end of a close, start this
    /// frame's BtnClick, then advance the warning timer. The ray is set first so BtnClick tests
    /// this frame's cursor.
    /// </summary>
    public virtual void Update() 
    {
        ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Both branches require changeMode to be 0, so it is fixed on the first frame: 1 above
        // level 10, -1 at level 10 or below. It is never re-evaluated.
        if((levels.Level > 10) && (changeMode == 0))
            changeMode = 1;
        else if ((levels.Level <= 10) && (changeMode == 0))
            changeMode = -1;

        // Open request for the exit panel. Setting 2 right away makes this block run once per
        // request. The exit panel is placed at 0 and both mode panels at 999, so the window opens
        // on the exit panel even if it last closed from the mode panel. Sound 4 is requested.
        if (wExitMatch3 == 1)
        {
            animation.Play("wExit_1");
            darkBack.animation.Play("wExit_back_1");
            wExitMatch3 = 2;
            {
                int shownY = 0;
                Vector3 exitWindowPos = exitWindow.transform.localPosition;
                exitWindowPos.y = shownY;
                exitWindow.transform.localPosition = exitWindowPos;
                int hiddenY = 999;
                Vector3 modeWindowPos = modeWindow.transform.localPosition;
                modeWindowPos.y = hiddenY;
                modeWindow.transform.localPosition = modeWindowPos;
                int gModeHiddenY = 999;
                Vector3 gModeWindowPos = gModeWindow.transform.localPosition;
                gModeWindowPos.y = gModeHiddenY;
                gModeWindow.transform.localPosition = gModeWindowPos;
            }
            music_sounds_match3.numSoundM3 = 4;
        }   
        // Open request straight to the mode panel. The whole window is placed at world y 80 and
        // only the backdrop animates in. The exit panel is hidden and the mode panel is shown at
        // 0, then plays its entry animation with sound 5.
        if (wExitMatch3 == 11)
        {
            int windowY = 80;
            Vector3 myPos = myTransform.position;
            myPos.y = windowY;
            myTransform.position = myPos;
            darkBack.animation.Play("wExit_back_1");
            wExitMatch3 = 2;
            {
                int hiddenY = 999;
                Vector3 exitWindowPos = exitWindow.transform.localPosition;
                exitWindowPos.y = hiddenY;
                exitWindow.transform.localPosition = exitWindowPos;
                int shownY = 0;
                Vector3 modeWindowPos = modeWindow.transform.localPosition;
                modeWindowPos.y = shownY;
                modeWindow.transform.localPosition = modeWindowPos;
            }
            modeWindow.animation.Play("studying_1");
            music_sounds_match3.numSoundM3 = 5;
        }   
        // A close ends only when the window's world y exceeds 500, so the wExit_2 animation must
        // carry it there. Until it does, btnPressed keeps input blocked. When it does,
        // match3.darkScreenLock is released and both flags clear. Because this runs before
        // StartCoroutine, the same frame's BtnClick already accepts input.
        if ((myTransform.position.y > 500) && closing)
        {
            match3.darkScreenLock = false;
            closing = false;
            btnPressed = false;
        }
        
        // A new BtnClick coroutine starts every frame. Most return within this call; only the
        // scene-load branches stay alive through their two-second wait.
        StartCoroutine(BtnClick());
        if (warning == 1)
        {
            warningTime += Time.deltaTime;
            // Three seconds after a refused timed choice, the warning text's default animation
            // plays. warning then moves to 2, so it plays once per refusal.
            if (warningTime >= 3)
            {
                warningText.animation.Play();
                warning = 2;
            }
        }
    }
}
