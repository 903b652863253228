/*
 * Runs a house-selection window with a Cancel button, three house buttons and a pop-up naming
 * window, all hit-tested against the origin of the mouse ray in world units. Update opens it when
 * wHouses is set, then each frame runs the naming window's OK button, the Cancel and house
 * buttons, and the highlight placement, in that order. Choosing house 2 or 3 whose stored name is
 * "Need Name" brings up the naming window and sets enterNameLock, which enables the OnGUI text
 * field and blocks the other buttons until OK accepts a name. Choices and names are written into
 * saveGame.PlayerOptions and flagged for saving through saveGame.mustSave.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class window_myHouses : MonoBehaviour {

[System.NonSerialized]
public static bool wHouses;

private Transform windowH;
private Transform Cancel;
private Transform darkBack;
private Transform myHouse1;
private Transform myHouse2;
private Transform myHouse3;
private Transform name02;
private Transform name03;
private Transform activeName;
private Transform windowName;
private Transform nameOK;
private Transform textWarnings;

/// <summary>
/// True while the naming window is shown: OnGUI draws the text field and buttons ignores Cancel and
/// the houses.
/// </summary>
private bool enterNameLock;

public GUIStyle textStyle2;

/// <summary>
/// Holds the typed name; "Enter Name" is the placeholder meaning nothing typed yet, which OnGUI
/// shows as an empty field and btnOK rejects.
/// </summary>
private string newName = "Enter Name";

/// <summary>
/// Rebuilt from the mouse position every Update; only its origin's x and y are used by the box hit
/// tests.
/// </summary>
private Ray ray1;
/// <summary>
/// Set when a press starts on a button and freezes the hover textures until release; clickOK does
/// the same for the OK button.
/// </summary>
private bool click;
private bool clickOK;
/// <summary>
/// Copied from PlayerOptions[6][1] by LockedTex: house 2 responds only above 0, house 3 only above
/// 1.
/// </summary>
private int haveHousesHere;
/// <summary>
/// Code of the button last hovered (1 Cancel, 2 to 4 houses, 5 OK), so the hover sound plays once
/// on entering a button and again only after leaving resets this to 0.
/// </summary>
private int soundOnce;
/// <summary>
/// Added to the text field's screen x in OnGUI; YY1 does the same for y.
/// </summary>
public int XX1 = -13;
public int YY1;
public int XX2 = -15;
public int YY2;


/// <summary>
/// Not assigned in this class, so it stays 0 and changeLength takes the plain half.
/// </summary>
private int moreLength;
private float lengthtime;

/// <summary>
/// Which warning shows: 1 for a name that exists, 3 for an unusable one, 0 for none; warningsTime
/// counts seconds since it was raised.
/// </summary>
private int warningsAnim;
private float warningsTime;

public void Start () {
// Paths are relative to this object; the naming window is a sibling of window_Houses, not a child
// of it.
windowH = transform.Find("window_Houses");
Cancel = transform.Find("window_Houses/Cancel");
darkBack = transform.Find("window_Houses/darkBack");
myHouse1 = transform.Find("window_Houses/myHouse1");
myHouse2 = transform.Find("window_Houses/myHouse2");
myHouse3 = transform.Find("window_Houses/myHouse3");
name02 = transform.Find("window_Houses/name02");
name03 = transform.Find("window_Houses/name03");
activeName = transform.Find("window_Houses/active");
windowName = transform.Find("window_name");
nameOK = transform.Find("window_name/OK");
textWarnings = transform.Find("window_name/warning");
textWarnings.renderer.material.SetVector("_Color", new Vector4(1, 0.25f, 0, 1));
textWarnings.GetComponent<TextMesh>().text = "";
}

/// <summary>
/// Normalises newName after each edit: an even-length name made of two identical halves is cut to
/// one half, then anything over 10 characters is cut to its first 10. For example "abcabc" gives
/// half 3, the pairs a/a, b/b, c/c all match, so it becomes "abc"; a 14-character name keeps
/// characters 0 to 9.
/// </summary>
public void changeLength() {
int half = (int)(newName.Length * 0.5f);
int matches = 0;
string endName = "";	string cutName = null;
int varlength;
int k;
// Odd lengths skip the halving; an empty name passes with zero matches equal to zero and stays
// empty.
if (half * 2 == newName.Length) {
	if (moreLength > 1) { 	varlength = (int)((newName.Length + moreLength) * 0.5f);
	}
	else { 					varlength = half;
	}
	for (k = 0; k < varlength; k++) {
	if (k + varlength <= newName.Length) {
		// Compares each character with the one varlength places later; the else branch counts
		// positions past the end as matches.
		if (newName[k] == newName[k + varlength]) matches++;
	}
	else matches++;
	}
	if (matches == varlength) {
	for (k = 0; k < varlength; k++) endName += newName[k];
	newName = endName;
	}
}
if (newName.Length > 10) {
	for (k = 0; k < 10; k++) {
	// cutName starts null, and concatenating a char onto a null string yields a one-character
	// string, so no empty seed is needed.
	cutName += newName[k];
	}
	newName = cutName;
}
}

/// <summary>
/// Returns false and raises the "cannot use" warning at the first character of s found in
/// blackNames; true means none was found.
/// </summary>
public bool blackList(string s) {
string blackNames = ".,\\<>/?'|;:*&^%$#@`~+-[]{}";
int letter;
int k;
for (letter = 0; letter < s.Length; letter++) {
	for (k = 0; k < blackNames.Length; k++) {
	if (s[letter] == blackNames[k]) {
		warningsAnim = 3;
		return false;
	}
	}
}
return true;
}

/// <summary>
/// Rejects "My Home" and the name stored in PlayerOptions[2][1], raising the "already exists"
/// warning; object.Equals compares the boxed entry by string value, not by reference.
/// </summary>
public bool checkFileExist(string s) {
if (s == "My Home" || object.Equals(s, ((IList)saveGame.PlayerOptions[2])[1])) {	//NAME ALREADY EXIST
warningsAnim = 1;
return false;
}
return true;
}

/// <summary>
/// Places the highlight over the current house at x -170, 0 or 170 for currentHouse 0, 1 or 2;
/// other values leave it in place. It runs every frame, so it follows changes made by buttons.
/// </summary>
public void activeNamePos() {
if (EnterYourName.currentHouse == 0) {
	Vector3 v30 = activeName.transform.localPosition; v30.x = -170; activeName.transform.localPosition = v30;
}
else if (EnterYourName.currentHouse == 1) {
	Vector3 v31 = activeName.transform.localPosition; v31.x = 0; activeName.transform.localPosition = v31;
}
else if (EnterYourName.currentHouse == 2) {
	Vector3 v32 = activeName.transform.localPosition; v32.x = 170; activeName.transform.localPosition = v32;
}
}

/// <summary>
/// Marks houses 2 and 3 from PlayerOptions[6][1]: 0 locks both, 1 locks only house 3 and labels
/// house 2 from slot 2, 2 labels both from slots 2 and 3; other values change nothing. Unlocked
/// houses get their normal texture from the hover-leave branch in buttons, which runs every frame
/// the mouse is outside them.
/// </summary>
public void LockedTex() {
haveHousesHere = Convert.ToInt32(((IList)saveGame.PlayerOptions[6])[1]);
if (haveHousesHere == 0) { 	myHouse2.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_locked");
							myHouse3.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_locked");
							name02.GetComponent<TextMesh>().text = "Locked";
							name03.GetComponent<TextMesh>().text = "Locked";
}
else if (haveHousesHere == 1) { 	myHouse3.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_locked");
									name02.GetComponent<TextMesh>().text = (string)((IList)saveGame.PlayerOptions[2])[1];
}
else if (haveHousesHere == 2) { 	name02.GetComponent<TextMesh>().text = (string)((IList)saveGame.PlayerOptions[2])[1];
								name03.GetComponent<TextMesh>().text = (string)((IList)saveGame.PlayerOptions[3])[1];
}
}

/// <summary>
/// Drives the naming window's OK button: hover and press feedback while no press is held, then on a
/// release inside its box it validates newName and, if it passes, stores it and closes the windows.
/// The box is 86 by 50 units centred on the button, so a button at x 100 accepts ray x strictly
/// between 57 and 143.
/// </summary>
public void btnOK() {
if (!clickOK) {
	if (ray1.origin.x > nameOK.transform.position.x - 43 && ray1.origin.x < nameOK.transform.position.x + 43
	 && ray1.origin.y > nameOK.transform.position.y - 25 && ray1.origin.y < nameOK.transform.position.y + 25) {
			nameOK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_active");
			if (soundOnce != 5) { music_sounds_sm.numSoundSM = 1;
			soundOnce = 5; }
		}
	else {	if (ray1.origin.x < nameOK.transform.position.x - 43 || ray1.origin.x > nameOK.transform.position.x + 43
		 || ray1.origin.y < nameOK.transform.position.y - 25 || ray1.origin.y > nameOK.transform.position.y + 25) {
			nameOK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK");
			if (soundOnce == 5) soundOnce = 0;
		}}
	if (Input.GetMouseButtonDown(0)) {	if (ray1.origin.x > nameOK.transform.position.x - 43) {	if (ray1.origin.x < nameOK.transform.position.x + 43) {	if (ray1.origin.y > nameOK.transform.position.y - 25) {	if (ray1.origin.y < nameOK.transform.position.y + 25) {
			nameOK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_pressed");
			clickOK = true;
			music_sounds_sm.numSoundSM = 2;
		}}}}}
}
// The release check ignores clickOK, so a press that started elsewhere still submits when released
// over OK.
if (Input.GetMouseButtonUp(0)) {	if (ray1.origin.x > nameOK.transform.position.x - 43) {	if (ray1.origin.x < nameOK.transform.position.x + 43) {	if (ray1.origin.y > nameOK.transform.position.y - 25) {	if (ray1.origin.y < nameOK.transform.position.y + 25) {
			bool isAlright = true;
			// Validation stops at the first failure, in this order: empty or placeholder,
			// forbidden characters, duplicate name; a failure only sets a warning and leaves the
			// naming window open.
			if (newName == String.Empty || newName == "Enter Name") { isAlright = false;
				warningsAnim = 3;
			}
			if (isAlright) isAlright = blackList(newName);
			if (isAlright) isAlright = checkFileExist(newName);
			if (isAlright) {
			windowH.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
			window_options.optionsLock = false;
			// Moves the naming window from y -210, where buttons placed it, to y 1111; with
			// enterNameLock cleared, OnGUI stops drawing the field and buttons responds again.
			Vector3 namePos = windowName.transform.position; namePos.y = 1111; windowName.transform.position = namePos;
			enterNameLock = false;
			music_sounds_sm.numSoundSM = 6;
			// The name goes to the slot of the house chosen: house 2 names slot 2, house 3 slot 3.
			// The placeholder is restored for the next entry, and the save is flagged.
			if (EnterYourName.currentHouse == 1) { name02.GetComponent<TextMesh>().text = newName;
										((IList)saveGame.PlayerOptions[2])[1] = newName;
										newName = "Enter Name";
										saveGame.mustSave = 4;
			}
			else if (EnterYourName.currentHouse == 2) { name03.GetComponent<TextMesh>().text = newName;
											((IList)saveGame.PlayerOptions[3])[1] = newName;
											newName = "Enter Name";
											saveGame.mustSave = 4;
			}
			
			}
		}}}}
	// Every release clears clickOK, whether or not it landed on OK, so hover feedback resumes on
	// the next frame.
	clickOK = false;
}
}

/// <summary>
/// Handles Cancel and the three house buttons while the naming window is closed: hover textures
/// with once-only hover sounds, a pressed texture on mouse down, and the action on release. The
/// Cancel box is 86 by 50 units and each house box 140 by 110, all centred on their buttons.
/// </summary>
public void buttons() {
if (!click && !enterNameLock) {
	if (ray1.origin.x > Cancel.transform.position.x - 43 && ray1.origin.x < Cancel.transform.position.x + 43
	 && ray1.origin.y > Cancel.transform.position.y - 25 && ray1.origin.y < Cancel.transform.position.y + 25) {
			Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel_active");
			if (soundOnce != 1) { music_sounds_sm.numSoundSM = 1;
			soundOnce = 1; }
		}
	else {	if (ray1.origin.x < Cancel.transform.position.x - 43 || ray1.origin.x > Cancel.transform.position.x + 43
		 || ray1.origin.y < Cancel.transform.position.y - 25 || ray1.origin.y > Cancel.transform.position.y + 25) {
			Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel");
			if (soundOnce == 1) soundOnce = 0;
		}}
	if (ray1.origin.x > myHouse1.transform.position.x - 70 && ray1.origin.x < myHouse1.transform.position.x + 70
	 && ray1.origin.y > myHouse1.transform.position.y - 55 && ray1.origin.y < myHouse1.transform.position.y + 55) {
			myHouse1.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_active");
			if (soundOnce != 2) { music_sounds_sm.numSoundSM = 1;
			soundOnce = 2; }
		}
	else {	if (ray1.origin.x < myHouse1.transform.position.x - 70 || ray1.origin.x > myHouse1.transform.position.x + 70
		 || ray1.origin.y < myHouse1.transform.position.y - 55 || ray1.origin.y > myHouse1.transform.position.y + 55) {
			myHouse1.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses");
			if (soundOnce == 2) soundOnce = 0;
		}}
	if (ray1.origin.x > myHouse2.transform.position.x - 70 && ray1.origin.x < myHouse2.transform.position.x + 70
	 && ray1.origin.y > myHouse2.transform.position.y - 55 && ray1.origin.y < myHouse2.transform.position.y + 55 && haveHousesHere > 0) {
			myHouse2.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_active");
			if (soundOnce != 3) { music_sounds_sm.numSoundSM = 1;
			soundOnce = 3; }
		}
	else {	if (ray1.origin.x < myHouse2.transform.position.x - 70 || ray1.origin.x > myHouse2.transform.position.x + 70
		 || ray1.origin.y < myHouse2.transform.position.y - 55 || ray1.origin.y > myHouse2.transform.position.y + 55) { if (haveHousesHere > 0) {
			myHouse2.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses");
			if (soundOnce == 3) soundOnce = 0;
		}}}
	if (ray1.origin.x > myHouse3.transform.position.x - 70 && ray1.origin.x < myHouse3.transform.position.x + 70
	 && ray1.origin.y > myHouse3.transform.position.y - 55 && ray1.origin.y < myHouse3.transform.position.y + 55 && haveHousesHere > 1) {
			myHouse3.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_active");
			if (soundOnce != 4) { music_sounds_sm.numSoundSM = 1;
			soundOnce = 4; }
		}
	else {	if (ray1.origin.x < myHouse3.transform.position.x - 70 || ray1.origin.x > myHouse3.transform.position.x + 70
		 || ray1.origin.y < myHouse3.transform.position.y - 55 || ray1.origin.y > myHouse3.transform.position.y + 55) { if (haveHousesHere > 1) {
			myHouse3.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses");
			if (soundOnce == 4) soundOnce = 0;
		}}}
	// Mouse down checks Cancel, then houses 1, 2 and 3, and presses only the first hit.
	if (Input.GetMouseButtonDown(0)) {
	if (ray1.origin.x > Cancel.transform.position.x - 43 && ray1.origin.x < Cancel.transform.position.x + 43
	 && ray1.origin.y > Cancel.transform.position.y - 25 && ray1.origin.y < Cancel.transform.position.y + 25) {
			Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel_pressed");
			click = true;
			music_sounds_sm.numSoundSM = 2;
		}
	else if (ray1.origin.x > myHouse1.transform.position.x - 70 && ray1.origin.x < myHouse1.transform.position.x + 70
	 && ray1.origin.y > myHouse1.transform.position.y - 55 && ray1.origin.y < myHouse1.transform.position.y + 55) {
			myHouse1.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_pressed");
			click = true;
			music_sounds_sm.numSoundSM = 2;
		}
	else if (ray1.origin.x > myHouse2.transform.position.x - 70 && ray1.origin.x < myHouse2.transform.position.x + 70
	 && ray1.origin.y > myHouse2.transform.position.y - 55 && ray1.origin.y < myHouse2.transform.position.y + 55 && haveHousesHere > 0) {
			myHouse2.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_pressed");
			click = true;
			music_sounds_sm.numSoundSM = 2;
		}
	else if (ray1.origin.x > myHouse3.transform.position.x - 70 && ray1.origin.x < myHouse3.transform.position.x + 70
	 && ray1.origin.y > myHouse3.transform.position.y - 55 && ray1.origin.y < myHouse3.transform.position.y + 55 && haveHousesHere > 1) {
			myHouse3.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses_pressed");
			click = true;
			music_sounds_sm.numSoundSM = 2;
		}
	}
}
// A release acts on the button under the mouse even if the press began elsewhere; each action
// returns, so one release fires at most one action.
if (Input.GetMouseButtonUp(0)) {
	if (ray1.origin.x > Cancel.transform.position.x - 43 && ray1.origin.x < Cancel.transform.position.x + 43
	 && ray1.origin.y > Cancel.transform.position.y - 25 && ray1.origin.y < Cancel.transform.position.y + 25 && !enterNameLock) {
			Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel");
			windowH.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
			window_options.optionsLock = false;
			music_sounds_sm.numSoundSM = 6;
			return;
		}
	else if (ray1.origin.x > myHouse1.transform.position.x - 70 && ray1.origin.x < myHouse1.transform.position.x + 70
	 && ray1.origin.y > myHouse1.transform.position.y - 55 && ray1.origin.y < myHouse1.transform.position.y + 55 && !enterNameLock) {
			myHouse1.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses");
			windowH.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
			window_options.optionsLock = false;
			// House 1 needs no name: the window closes, choice 0 is recorded in
			// PlayerOptions[5][1], menu_element_globals.elementsPointer is reset and a save is
			// requested.
			EnterYourName.currentHouse = 0;
			music_sounds_sm.numSoundSM = 6;
			((IList)saveGame.PlayerOptions[5])[1] = 0;
			menu_element_globals.elementsPointer = 0;
			saveGame.mustSave = 4;
			return;
		}
	else if (ray1.origin.x > myHouse2.transform.position.x - 70 && ray1.origin.x < myHouse2.transform.position.x + 70
	 && ray1.origin.y > myHouse2.transform.position.y - 55 && ray1.origin.y < myHouse2.transform.position.y + 55 && haveHousesHere > 0 && !enterNameLock) {
			myHouse2.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses");
			// A slot still holding "Need Name" opens the naming window at y -210 and locks the
			// other buttons instead of closing; otherwise the window closes at once.
			if (object.Equals(((IList)saveGame.PlayerOptions[2])[1], "Need Name")) {
				Vector3 namePos = windowName.transform.position; namePos.y = -210; windowName.transform.position = namePos;
				enterNameLock = true;
				music_sounds_sm.numSoundSM = 9;
			} else { windowH.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
					window_options.optionsLock = false;
					music_sounds_sm.numSoundSM = 6;
			}
			// currentHouse is set in both cases, so btnOK later knows which slot to name and
			// activeNamePos moves the highlight later in the same frame.
			EnterYourName.currentHouse = 1;
			((IList)saveGame.PlayerOptions[5])[1] = 1;
			menu_element_globals.elementsPointer = 0;
			saveGame.mustSave = 4;
			return;
		}
	else if (ray1.origin.x > myHouse3.transform.position.x - 70 && ray1.origin.x < myHouse3.transform.position.x + 70
	 && ray1.origin.y > myHouse3.transform.position.y - 55 && ray1.origin.y < myHouse3.transform.position.y + 55 && haveHousesHere > 1 && !enterNameLock) {
			myHouse3.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_MyHouses");
			if (object.Equals(((IList)saveGame.PlayerOptions[3])[1], "Need Name")) {
				Vector3 namePos = windowName.transform.position; namePos.y = -210; windowName.transform.position = namePos;
				enterNameLock = true;
				music_sounds_sm.numSoundSM = 9;
			} else { windowH.animation.Play("wExit_2"); darkBack.animation.Play("wExit_back_2");
					window_options.optionsLock = false;
					music_sounds_sm.numSoundSM = 6;
			}
			EnterYourName.currentHouse = 2;
			((IList)saveGame.PlayerOptions[5])[1] = 2;
			menu_element_globals.elementsPointer = 0;
			saveGame.mustSave = 4;
			return;
		}
	// Reached only when the release hit no button, since every action returns before this.
	click = false;
}

}

/// <summary>
/// The name field of the open naming window: keys typed into it replace the "Enter Name"
/// placeholder, and each change goes through changeLength.
/// </summary>
public void OnGUI () {
if (enterNameLock) {
	// The rect follows the naming window: x adds 640 and XX1 to its world x, and y subtracts its
	// world y from 360 because GUI y grows downward. At world (0, -210) with XX1 -13 and YY1 0 the
	// field sits at (627, 570).
	string typed = GUI.TextField(new Rect(640 + windowName.position.x + XX1, 360 - windowName.position.y + YY1, 300, 40), newName == "Enter Name" ? "" : newName, textStyle2);
	// Clearing the field while the placeholder is stored counts as no change, so the placeholder
	// survives until a real character is typed; any other difference is stored and normalised.
	if (typed != newName && (typed != "" || newName != "Enter Name")) {
		newName = typed;
		changeLength();
	}
}
}

public void Update () {
// The ray is built first so every handler this frame tests the same mouse position.
ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
// LockedTex refreshes the slots before the entry animations play, once per request.
if (wHouses == true) {
	LockedTex();
	windowH.animation.Play("wExit_1"); darkBack.animation.Play("wExit_back_1");
	wHouses = false;
	music_sounds_sm.numSoundSM = 5;
}

// btnOK runs before buttons, so a release that accepts a name clears enterNameLock before buttons
// tests the same release.
btnOK();
buttons();
activeNamePos();

// A warning shows its message for 2 seconds, starts the fade-out between 2 and 2.2 seconds and
// clears after 3, when warningsTime returns to 0; raising another warning meanwhile changes the
// message without restarting the timer.
if (warningsAnim > 0) {
warningsTime += Time.deltaTime;

if (warningsAnim == 1 && warningsTime < 2) { textWarnings.GetComponent<TextMesh>().text = "This name already exists.";
												textWarnings.renderer.material.SetVector("_Color", new Vector4(1, 0.25f, 0, 1));
}
else if (warningsAnim == 3 && warningsTime < 2) { textWarnings.GetComponent<TextMesh>().text = "You cannot use this name.";
										textWarnings.renderer.material.SetVector("_Color", new Vector4(1, 0.25f, 0, 1));
}

if (warningsTime > 2 && warningsTime < 2.2f) textWarnings.animation.Play("text_fadeOut");
else if (warningsTime > 3) { warningsAnim = 0; warningsTime = 0; }
}
}
}
