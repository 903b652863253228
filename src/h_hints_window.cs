/*
 * Runs a pop-up window that pages through nine fixed tips of up to four lines with left and right
 * arrows and closes with an OK button. Each frame Update runs four steps in order. buttons reads
 * the pointer and mouse, windowAnim slides the window to match the static hintsWindow flag,
 * hintsList writes the chosen tip into the text lines, and textAnim fades those lines in one after
 * another. The steps pass work through fields rather than calls: an arrow press sets changeHint
 * and moves numHint, hintsList consumes changeHint and sets animTextOnce, and textAnim consumes
 * animTextOnce. Each text line has a shadow copy that always receives the same string and fades
 * with its own clip.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class h_hints_window : MonoBehaviour
{
	/// <summary>
	/// Nothing in this class sets it to true. windowAnim plays the open or close clip when it
	/// differs from animWindow, and releasing the mouse over OK clears it.
	/// </summary>
	[NonSerialized]
	public static bool hintsWindow;

	/// <summary>
	/// Index of the current tip, kept in 0 to 8 by wrapping in buttons: decrementing from 0 gives
	/// 8, and incrementing from 8 gives 0.
	/// </summary>
	private int numHint;

	private Transform OK;

	private Transform Left;

	private Transform Right;

	private Transform text01;

	private Transform text02;

	private Transform text03;

	private Transform text04;

	private Transform text01_shad;

	private Transform text02_shad;

	private Transform text03_shad;

	private Transform text04_shad;

	/// <summary>
	/// Set when a press lands on any of the three buttons. While it is set, hover textures are not
	/// updated and no further press is handled. Any mouse release clears it.
	/// </summary>
	private bool click;

	/// <summary>
	/// Records whether the window was last sent down. It is compared with hintsWindow so each open
	/// or close clip starts only on the frame the flag changes, not on every frame.
	/// </summary>
	private bool animWindow;

	/// <summary>
	/// Seconds accumulated since the current text fade began, clamped per frame. It is reset to 0
	/// when the fourth line starts.
	/// </summary>
	private float animTime;

	/// <summary>
	/// Requests a text fade run. hintsList sets it after writing a tip, and textAnim clears it when
	/// the last line starts.
	/// </summary>
	private bool animTextOnce;

	/// <summary>
	/// True on the first frame of a fade run, when textAnim stops every line and moves them all
	/// back before fading any in. It starts true so the first run does this too.
	/// </summary>
	private bool animTextStop = true;

	/// <summary>
	/// Set by an arrow press and cleared by hintsList once it has written the new tip, so the text
	/// meshes are rewritten once per press rather than every frame.
	/// </summary>
	private bool changeHint;

	private bool soundOnce = true;

	/// <summary>
	/// Hover state per button: index 0 is OK, 1 is Left, 2 is Right. A value of 1 means the hover
	/// texture is applied, 2 the normal texture, and 0 neither, which lets the next hover check
	/// apply whichever fits. Tracking this keeps textures from reloading and the hover sound from
	/// repeating every frame.
	/// </summary>
	private global::UnityScript.Lang.Array prevCheck;

	public h_hints_window()
	{
		// All three start at 0 so the first hover check sets a texture on every button.
		prevCheck = new global::UnityScript.Lang.Array(new object[3]
		{
			0,
			0,
			0
		});
	}

	/// <summary>
	/// Looks up the buttons, the four text lines and their shadows among the direct children by
	/// name. Transform.Find returns null for a missing child, so each of these names must exist for
	/// the other methods to work.
	/// </summary>
	public virtual void Start()
	{
		OK = transform.Find("OK");
		Left = transform.Find("buttonL");
		Right = transform.Find("buttonR");
		text01 = transform.Find("text_line1");
		text02 = transform.Find("text_line2");
		text03 = transform.Find("text_line3");
		text04 = transform.Find("text_line4");
		text01_shad = transform.Find("text_line1_shad");
		text02_shad = transform.Find("text_line2_shad");
		text03_shad = transform.Find("text_line3_shad");
		text04_shad = transform.Find("text_line4_shad");
	}

	public virtual void windowAnim()
	{
		// Acts only when the flag and animWindow disagree, then brings animWindow in line, so a
		// clip and its sound request fire once per change.
		if (hintsWindow && !animWindow)
		{
			animWindow = true;
			animation.Play("w_hints_down");
			// Sound is requested by writing a number to music_sounds.numSound rather than by
			// playing audio here.
			music_sounds.numSound = 7;
		}
		else if (!hintsWindow && animWindow)
		{
			animWindow = false;
			animation.Play("w_hints_up");
			music_sounds.numSound = 8;
		}
	}

	/// <summary>
	/// Fades the lines in at 0.1 s steps of accumulated time: line 1 below 0.1, line 2 from 0.1 to
	/// 0.2, line 3 from 0.2 to 0.3, and line 4 from 0.3 to 0.4. Play is called on every frame that
	/// falls inside a band. A frame adds at most 0.05 s, so a slow frame skips no band.
	/// </summary>
	public virtual void textAnim()
	{
		if (animTextOnce)
		{
			animTime += Math.Min(Time.deltaTime, 0.05f);
			// Before any line fades in, every clip is stopped and all eight lines are set to z 20.
			// Every line therefore starts the run from the same depth, whatever the previous run
			// left.
			if (animTextStop)
			{
				text01.animation.Stop();
				text02.animation.Stop();
				text03.animation.Stop();
				text04.animation.Stop();
				text01_shad.animation.Stop();
				text02_shad.animation.Stop();
				text03_shad.animation.Stop();
				text04_shad.animation.Stop();
				Vector3 localPosition = text01.transform.localPosition;
				localPosition.z = 20;
				text01.transform.localPosition = localPosition;
				Vector3 localPosition2 = text02.transform.localPosition;
				localPosition2.z = 20;
				text02.transform.localPosition = localPosition2;
				Vector3 localPosition3 = text03.transform.localPosition;
				localPosition3.z = 20;
				text03.transform.localPosition = localPosition3;
				Vector3 localPosition4 = text04.transform.localPosition;
				localPosition4.z = 20;
				text04.transform.localPosition = localPosition4;
				Vector3 localPosition5 = text01_shad.transform.localPosition;
				localPosition5.z = 20;
				text01_shad.transform.localPosition = localPosition5;
				Vector3 localPosition6 = text02_shad.transform.localPosition;
				localPosition6.z = 20;
				text02_shad.transform.localPosition = localPosition6;
				Vector3 localPosition7 = text03_shad.transform.localPosition;
				localPosition7.z = 20;
				text03_shad.transform.localPosition = localPosition7;
				Vector3 localPosition8 = text04_shad.transform.localPosition;
				localPosition8.z = 20;
				text04_shad.transform.localPosition = localPosition8;
				animTextStop = false;
			}
			// Each band moves its text line to z -20 and its shadow to z -15, keeping line and
			// shadow at distinct depths. A time of exactly 0.1, 0.2 or 0.3 matches no band, so
			// such a frame plays nothing.
			if (animTime < 0.1f)
			{
				text01.animation.Play("text_fadeIn");
				text01_shad.animation.Play("text_fadeIn_half");
				Vector3 localPosition9 = text01.transform.localPosition;
				localPosition9.z = -20;
				text01.transform.localPosition = localPosition9;
				Vector3 localPosition10 = text01_shad.transform.localPosition;
				localPosition10.z = -15;
				text01_shad.transform.localPosition = localPosition10;
			}
			else if (animTime > 0.1f && animTime < 0.2f)
			{
				text02.animation.Play("text_fadeIn");
				text02_shad.animation.Play("text_fadeIn_half");
				Vector3 localPosition11 = text02.transform.localPosition;
				localPosition11.z = -20;
				text02.transform.localPosition = localPosition11;
				Vector3 localPosition12 = text02_shad.transform.localPosition;
				localPosition12.z = -15;
				text02_shad.transform.localPosition = localPosition12;
			}
			else if (animTime > 0.2f && animTime < 0.3f)
			{
				text03.animation.Play("text_fadeIn");
				text03_shad.animation.Play("text_fadeIn_half");
				Vector3 localPosition13 = text03.transform.localPosition;
				localPosition13.z = -20;
				text03.transform.localPosition = localPosition13;
				Vector3 localPosition14 = text03_shad.transform.localPosition;
				localPosition14.z = -15;
				text03_shad.transform.localPosition = localPosition14;
			}
			else if (animTime > 0.3f && animTime < 0.4f)
			{
				text04.animation.Play("text_fadeIn");
				text04_shad.animation.Play("text_fadeIn_half");
				Vector3 localPosition15 = text04.transform.localPosition;
				localPosition15.z = -20;
				text04.transform.localPosition = localPosition15;
				Vector3 localPosition16 = text04_shad.transform.localPosition;
				localPosition16.z = -15;
				text04_shad.transform.localPosition = localPosition16;
				animTextOnce = false;
				animTextStop = true;
				animTime = 0f;
			}
		}
	}

	public virtual void hintsList()
	{
		if (numHint == 0 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "You can see all";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "achievements and";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "their descriptions";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = "in the trophy room.";
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "You can see all";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "achievements and";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "their descriptions";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = "in the trophy room.";
			// The fade is requested only after the text is written, so textAnim stops and fades
			// lines that already show the new tip.
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 1 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "You can set off";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "fireworks if you have";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "enough points.";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "You can set off";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "fireworks if you have";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "enough points.";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = string.Empty;
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 2 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "You can change";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "the cursor in the options";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "menu.";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "You can change";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "the cursor in the options";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "menu.";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = string.Empty;
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 3 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "After you renovate";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "the first house";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "you can choose another one";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = "in the main menu.";
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "After you renovate";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "the first house";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "you can choose another one";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = "in the main menu.";
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 4 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "The wizard will";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "make crystals fall";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "from the sky";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = "sometimes.";
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "The wizard will";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "make crystals fall";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "from the sky";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = "sometimes.";
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 5 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "Sometimes you need";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "to find strange objects";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "around the house.";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "Sometimes you need";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "to find strange objects";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "around the house.";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = string.Empty;
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 6 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "You can";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "skip mini-games.";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "You can";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "skip mini-games.";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = string.Empty;
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 7 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "When you earn";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "a new achievement";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "the door will turn";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = "magic blue.";
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "When you earn";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "a new achievement";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "the door will turn";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = "magic blue.";
			animTextOnce = true;
			changeHint = false;
		}
		else if (numHint == 8 && changeHint)
		{
			((TextMesh)text01.GetComponent(typeof(TextMesh))).text = "You can hide the menu";
			((TextMesh)text02.GetComponent(typeof(TextMesh))).text = "for a better view";
			((TextMesh)text03.GetComponent(typeof(TextMesh))).text = "of the house.";
			((TextMesh)text04.GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh)text01_shad.GetComponent(typeof(TextMesh))).text = "You can hide the menu";
			((TextMesh)text02_shad.GetComponent(typeof(TextMesh))).text = "for a better view";
			((TextMesh)text03_shad.GetComponent(typeof(TextMesh))).text = "of the house.";
			((TextMesh)text04_shad.GetComponent(typeof(TextMesh))).text = string.Empty;
			animTextOnce = true;
			changeHint = false;
		}
	}

	/// <summary>
	/// Handles pointer input for the three buttons, using changeElements.rayHouse.origin as the
	/// pointer position. A button is hit when that point lies strictly inside a 100 by 50 box
	/// centred on the button's world position. For a button at (200, -100), x must be between 150
	/// and 250 and y between -125 and -75. Hover, press and release are checked in that order
	/// within one call.
	/// </summary>
	public virtual void buttons()
	{
		if (!click)
		{
			// Entering the box swaps in the active texture and requests sound 1 once; prevCheck
			// blocks a repeat until the pointer has left. A point exactly on an edge matches
			// neither branch and keeps the current texture.
			if (changeElements.rayHouse.origin.x > OK.transform.position.x - 50f && changeElements.rayHouse.origin.x < OK.transform.position.x + 50f && changeElements.rayHouse.origin.y > OK.transform.position.y - 25f && changeElements.rayHouse.origin.y < OK.transform.position.y + 25f && !RuntimeServices.EqualityOperator(prevCheck[0], 1))
			{
				OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_active");
				music_sounds.numSound = 1;
				prevCheck[0] = 1;
			}
			else if ((changeElements.rayHouse.origin.x < OK.transform.position.x - 50f || changeElements.rayHouse.origin.x > OK.transform.position.x + 50f || changeElements.rayHouse.origin.y < OK.transform.position.y - 25f || changeElements.rayHouse.origin.y > OK.transform.position.y + 25f) && !RuntimeServices.EqualityOperator(prevCheck[0], 2))
			{
				OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK");
				prevCheck[0] = 2;
			}
			if (changeElements.rayHouse.origin.x > Left.transform.position.x - 50f && changeElements.rayHouse.origin.x < Left.transform.position.x + 50f && changeElements.rayHouse.origin.y > Left.transform.position.y - 25f && changeElements.rayHouse.origin.y < Left.transform.position.y + 25f && !RuntimeServices.EqualityOperator(prevCheck[1], 1))
			{
				Left.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/window_hints_btn_L_active");
				music_sounds.numSound = 1;
				prevCheck[1] = 1;
			}
			else if ((changeElements.rayHouse.origin.x < Left.transform.position.x - 50f || changeElements.rayHouse.origin.x > Left.transform.position.x + 50f || changeElements.rayHouse.origin.y < Left.transform.position.y - 25f || changeElements.rayHouse.origin.y > Left.transform.position.y + 25f) && !RuntimeServices.EqualityOperator(prevCheck[1], 2))
			{
				Left.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/window_hints_btn_L");
				prevCheck[1] = 2;
			}
			if (changeElements.rayHouse.origin.x > Right.transform.position.x - 50f && changeElements.rayHouse.origin.x < Right.transform.position.x + 50f && changeElements.rayHouse.origin.y > Right.transform.position.y - 25f && changeElements.rayHouse.origin.y < Right.transform.position.y + 25f && !RuntimeServices.EqualityOperator(prevCheck[2], 1))
			{
				Right.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/window_hints_btn_R_active");
				music_sounds.numSound = 1;
				prevCheck[2] = 1;
			}
			else if ((changeElements.rayHouse.origin.x < Right.transform.position.x - 50f || changeElements.rayHouse.origin.x > Right.transform.position.x + 50f || changeElements.rayHouse.origin.y < Right.transform.position.y - 25f || changeElements.rayHouse.origin.y > Right.transform.position.y + 25f) && !RuntimeServices.EqualityOperator(prevCheck[2], 2))
			{
				Right.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/window_hints_btn_R");
				prevCheck[2] = 2;
			}
		}
		// Boxes are tested OK, then Left, then Right, so if they overlap only the first match
		// reacts. The pressed texture stays because click then blocks the hover step until
		// release.
		if (Input.GetMouseButtonDown(0) && !click)
		{
			if (changeElements.rayHouse.origin.x > OK.transform.position.x - 50f && changeElements.rayHouse.origin.x < OK.transform.position.x + 50f && changeElements.rayHouse.origin.y > OK.transform.position.y - 25f && changeElements.rayHouse.origin.y < OK.transform.position.y + 25f)
			{
				OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_pressed");
				click = true;
				music_sounds.numSound = 2;
			}
			else if (changeElements.rayHouse.origin.x > Left.transform.position.x - 50f && changeElements.rayHouse.origin.x < Left.transform.position.x + 50f && changeElements.rayHouse.origin.y > Left.transform.position.y - 25f && changeElements.rayHouse.origin.y < Left.transform.position.y + 25f)
			{
				Left.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/window_hints_btn_L_pressed");
				click = true;
				changeHint = true;
				// Wraps backwards: from tip 0 the left arrow goes to tip 8.
				numHint--;
				if (numHint < 0)
				{
					numHint = 8;
				}
				// Resetting to 0 makes the hover step repaint this arrow after release, replacing
				// the pressed texture.
				prevCheck[1] = 0;
				music_sounds.numSound = 11;
			}
			else if (changeElements.rayHouse.origin.x > Right.transform.position.x - 50f && changeElements.rayHouse.origin.x < Right.transform.position.x + 50f && changeElements.rayHouse.origin.y > Right.transform.position.y - 25f && changeElements.rayHouse.origin.y < Right.transform.position.y + 25f)
			{
				Right.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/window_hints_btn_R_pressed");
				click = true;
				changeHint = true;
				// Wraps forwards: from tip 8 the right arrow goes to tip 0.
				numHint++;
				if (numHint > 8)
				{
					numHint = 0;
				}
				prevCheck[2] = 0;
				music_sounds.numSound = 11;
			}
		}
		// A release over OK closes the window and clears h_menu_shop.menuShopLock whether or not
		// the press began on OK. A release anywhere ends the click.
		if (Input.GetMouseButtonUp(0))
		{
			if (changeElements.rayHouse.origin.x > OK.transform.position.x - 50f && changeElements.rayHouse.origin.x < OK.transform.position.x + 50f && changeElements.rayHouse.origin.y > OK.transform.position.y - 25f && changeElements.rayHouse.origin.y < OK.transform.position.y + 25f)
			{
				hintsWindow = false;
				h_menu_shop.menuShopLock = false;
			}
			click = false;
		}
	}

	/// <summary>
	/// The order matters within a frame. An arrow press in buttons sets changeHint, hintsList
	/// writes the tip in the same frame and sets animTextOnce, and textAnim begins the fade before
	/// the frame ends, so a new tip starts appearing on the frame of the press.
	/// </summary>
	public virtual void Update()
	{
		buttons();
		windowAnim();
		hintsList();
		textAnim();
	}

	public virtual void Main()
	{
	}

	static h_hints_window()
	{
	}
}
