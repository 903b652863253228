/*
 * Runs a hidden-object round inside a scene. A shared state value, gameModeHidden, goes from 1
 * (panel slides in) to 2 (play with hover, skip and hint handling) to 3 (panel slides out and
 * progress is saved) to 4 (reward handed over) and back to 0, all driven from Update. Start looks
 * up the panel and hint transforms and the twenty hidden objects, then calls startMode. startMode
 * reads the saved level and round counters to decide whether a round is played this time and, if
 * so, lays the objects out with one of four placements. The skip and finish paths both store the
 * current level and the next placement index, but only a finished round adds points and an
 * achievement step.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class gameMode_hidden : MonoBehaviour {
	
	/// <summary>
	/// Shared round state read by Update: 0 idle, 1 opening, 2 playing, 3 closing, 4 handing out
	/// the reward. Because it is static, every instance and any other script see the same value.
	/// </summary>
	[System.NonSerialized]
	public static int gameModeHidden;
	
	private bool menuC_MoveDown;
	private bool menuC_MoveUp;
	
	/// <summary>
	/// Panel children are found by path in Start. The positions of skip and hint_up are also the
	/// centres of the hover and click rectangles in skipButton.
	/// </summary>
	private Transform buttonSkip;
	private Transform textCount;
	private Transform textCount_shad;
	private Transform panel;
	private Transform elemL;
	private Transform elemR;
	private Transform gear;
	private Transform hintUp;
	private Transform hintFX1;
	private Transform hintFX2;
	private Transform hintDirectMove;
	private Transform hintDirectRot;
	private Transform hintDirectFX1;
	private Transform hintDirectFX2;
	
	/// <summary>
	/// Parent of all hidden objects. Its world y is set to 0 to show the round and to 2222 to put
	/// it out of view.
	/// </summary>
	private Transform hiddenGroup;
	
	/// <summary>
	/// Objects still to find, shown on the panel counter. Start resets it to 20; once it reaches 0,
	/// endMode closes the round and skipButton stops being called.
	/// </summary>
	[System.NonSerialized]
	public static int objCount = 20;
	private Transform obj01;
	private Transform obj02;
	private Transform obj03;
	private Transform obj04;
	private Transform obj05;
	private Transform obj06;
	private Transform obj07;
	private Transform obj08;
	private Transform obj09;
	private Transform obj10;
	private Transform obj11;
	private Transform obj12;
	private Transform obj13;
	private Transform obj14;
	private Transform obj15;
	private Transform obj16;
	private Transform obj17;
	private Transform obj18;
	private Transform obj19;
	private Transform obj20;
	/// <summary>
	/// The twenty objects in the order obj01 to obj20. hintMove removes entries whose y has reached
	/// 999, so skipAnim later animates only those still listed.
	/// </summary>
	private UnityScript.Lang.Array allObjects;
	
	/// <summary>
	/// Seconds spent in the current timed state; reset when state 1 ends and when state 3 ends.
	/// </summary>
	private float timePeriod;
	/// <summary>
	/// Reward for a finished round: added to the saved total in saveGameHere and passed to the shop
	/// money in state 4.
	/// </summary>
	private int countPoints = 1000;
	/// <summary>
	/// click is set when the mouse goes down on the skip button, so a release counts only after a
	/// press that began there. skipClick marks a skipped round so no points are saved or paid.
	/// saveOnce keeps saveGameHere to one write per round.
	/// </summary>
	private bool click;
	private bool skipClick;
	private bool saveOnce = true;
	
	/// <summary>
	/// Ray under the mouse, refreshed each frame of state 2; only its origin x and y are compared
	/// with button positions.
	/// </summary>
	private Ray ray1;
	private int curLevel;
	private int lastLevel;
	private int modeCount;
	/// <summary>
	/// hintEnable is true while the hint button can be used; timeHint counts the cooldown seconds
	/// after a use, up to 15.
	/// </summary>
	private bool hintEnable = true;
	private float timeHint;
	/// <summary>
	/// targetPos is where the hint cursor flies to; moving and movingTime drive that two-second
	/// flight in hintAnim.
	/// </summary>
	private Vector2 targetPos;
	private bool moving;
	private float movingTime;
	/// <summary>
	/// Marker spawned at the hinted object; destroyed on the next mouse press.
	/// </summary>
	private GameObject hfx;
	/// <summary>
	/// Guards so a sound plays once per change: soundHintOnce for the end of the hint cooldown,
	/// soundOnce for entering or leaving the skip button, soundBtnHintOnce for entering the hint
	/// button.
	/// </summary>
	private int soundHintOnce;
	private bool soundOnce;
	private bool soundBtnHintOnce;
	/// <summary>
	/// Panel animation step: 0 before it slides up, 1 after GUI_hidden_up, 2 after GUI_hidden_down.
	/// </summary>
	private int panelAnim;
	
	/// <summary>
	/// Caches child transforms by path. Transform.Find returns null for a path that does not exist,
	/// and the later member accesses on these fields would then throw.
	/// </summary>
	public void Start (){
		// all parts
		buttonSkip = transform.Find("panel/skip");
		textCount = transform.Find("panel/count");
		textCount_shad = transform.Find("panel/count_shad");
		panel = transform.Find("panel");
		elemL = transform.Find("panel/elemL");
		elemR = transform.Find("panel/elemR");
		gear = transform.Find("panel/gear_r");
		hintUp = transform.Find("panel/hint_up");
		hintFX1 = transform.Find("panel/p_points");
		hintFX2 = transform.Find("panel/p_points/p_glow");
		hintDirectMove = transform.Find("hint_move");
		hintDirectRot = transform.Find("hint_move/hint_rot");
		hintDirectFX1 = transform.Find("hint_move/hint_rot/p_points");
		hintDirectFX2 = transform.Find("hint_move/hint_rot/p_points/p_glow");
		
		// hidden all
		hiddenGroup = transform.Find("hiddenObjs");
		
		// hidden parts
		hintDirectFX1.particleSystem.enableEmission = false;
		hintDirectFX2.particleSystem.enableEmission = false;
		// Reset here because a static value keeps whatever a previous round left in it.
		objCount = 20;
		
		obj01 = transform.Find("hiddenObjs/ho_ball_1");
		obj02 = transform.Find("hiddenObjs/ho_ball_2");
		obj03 = transform.Find("hiddenObjs/ho_ball_3");
		obj04 = transform.Find("hiddenObjs/ho_ball_4");
		obj05 = transform.Find("hiddenObjs/ho_c_1");
		obj06 = transform.Find("hiddenObjs/ho_c_2");
		obj07 = transform.Find("hiddenObjs/ho_c_3");
		obj08 = transform.Find("hiddenObjs/ho_c_4");
		obj09 = transform.Find("hiddenObjs/ho_square_1");
		obj10 = transform.Find("hiddenObjs/ho_square_2");
		obj11 = transform.Find("hiddenObjs/ho_square_3");
		obj12 = transform.Find("hiddenObjs/ho_square_4");
		obj13 = transform.Find("hiddenObjs/ho_star_1");
		obj14 = transform.Find("hiddenObjs/ho_star_2");
		obj15 = transform.Find("hiddenObjs/ho_star_3");
		obj16 = transform.Find("hiddenObjs/ho_star_4");
		obj17 = transform.Find("hiddenObjs/ho_triangle_1");
		obj18 = transform.Find("hiddenObjs/ho_triangle_2");
		obj19 = transform.Find("hiddenObjs/ho_triangle_3");
		obj20 = transform.Find("hiddenObjs/ho_triangle_4");
		// Same order as obj01 to obj20; hintMove picks from this list by random index.
		allObjects = new UnityScript.Lang.Array(obj01, obj02, obj03, obj04, obj05, obj06, obj07, obj08, obj09, obj10, obj11, obj12, obj13, obj14,
			obj15, obj16, obj17, obj18, obj19, obj20);
			
		// Must come after the lookups above, since startMode moves hiddenGroup and the objects.
		startMode();
	}
	
	public void startMode (){
		// Each save slot is read at index 1 through the Boo runtime helpers; a stored 0 is treated
		// as level 1.
		curLevel = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[8], string.Empty, new object[] { 1 })); // level for launch mode
		if (curLevel == 0) curLevel = 1;
		
		// modeCount selects the placement in objPlaces and sets the minimum level, modeCount * 10.
		// lastLevel is the level at which the last round was played or skipped.
		modeCount = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[11], string.Empty, new object[] { 1 }));
		lastLevel = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(saveGame.PlayerOptions[12], string.Empty, new object[] { 1 }));
		// A stored 99 becomes -10, so the gap test passes at any level of 1 or more. If the
		// current level is below the stored one, lastLevel becomes 10 and the gap test then needs
		// level 14 or higher.
		if (lastLevel == 99) lastLevel = -10;
		else if (curLevel - lastLevel < 0) lastLevel = 10;
		
		// Example: modeCount 1, curLevel 12 and lastLevel 7 give 12 >= 10 and a gap of 5 >= 4, so
		// the round starts. With lastLevel 9 the gap is 3 and the group is moved out of view
		// instead.
		if (curLevel >= modeCount * 10 && curLevel - lastLevel >= 4) {
			// active mode
			gameModeHidden = 1;
			
			// first animation
			// y 0 brings the hidden group into view; y 2222 moves it out of sight when the round
			// is not played.
			hiddenGroup.transform.position = new Vector3(hiddenGroup.transform.position.x, 0, hiddenGroup.transform.position.z);
			
			// coordinate position
			objPlaces();
			
			// learning
			if (curLevel == 1) h_studying.study = 7;
		} else {
			// dead mode
			hiddenGroup.transform.position = new Vector3(hiddenGroup.transform.position.x, 2222, hiddenGroup.transform.position.z);
		}
	}
	
	/// <summary>
	/// Started every frame of state 2; once no objects are left each instance waits a second and
	/// then moves the round to the closing state, if it is still in state 2.
	/// </summary>
	public IEnumerator endMode (){
		if (objCount == 0) {
			yield return new WaitForSeconds(1f);
			// Many of these coroutines can be waiting at once, one for each frame since the count
			// hit 0. The first to finish moves to 3; the rest find a later state and do nothing.
			if (gameModeHidden == 2) gameModeHidden = 3;
		}
	}
	
	/// <summary>
	/// Sets fixed local positions for the twenty objects and world rotations that differ only in
	/// the z angle, one set for each modeCount from 0 to 3. Any other modeCount leaves the objects
	/// where they were.
	/// </summary>
	public void objPlaces (){
		switch(modeCount)
		{
		case 0:
			obj01.transform.localPosition = new Vector3(-386, 261, 570);
			obj01.transform.eulerAngles = new Vector3(0, 180, 331);
			obj02.transform.localPosition = new Vector3(-331, 11, 810);
			obj02.transform.eulerAngles = new Vector3(0, 180, 20);
			obj03.transform.localPosition = new Vector3(406, -204, 735);
			obj03.transform.eulerAngles = new Vector3(0, 180, 0);
			obj04.transform.localPosition = new Vector3(265, 162, 980);
			obj04.transform.eulerAngles = new Vector3(0, 180, 306);
			obj05.transform.localPosition = new Vector3(248, -160, 500);
			obj05.transform.eulerAngles = new Vector3(0, 180, 9);
			obj06.transform.localPosition = new Vector3(-154, 13, 500);
			obj06.transform.eulerAngles = new Vector3(0, 180, 299);
			obj07.transform.localPosition = new Vector3(-464, -140, 605);
			obj07.transform.eulerAngles = new Vector3(0, 180, 160);
			obj08.transform.localPosition = new Vector3(111, -37, 800);
			obj08.transform.eulerAngles = new Vector3(0, 180, 110);
			obj09.transform.localPosition = new Vector3(-37, 45, 815);
			obj09.transform.eulerAngles = new Vector3(0, 180, 21);
			obj10.transform.localPosition = new Vector3(338, 60, 800);
			obj10.transform.eulerAngles = new Vector3(0, 180, 257);
			obj11.transform.localPosition = new Vector3(-316, -250, 815);
			obj11.transform.eulerAngles = new Vector3(0, 180, 21);
			obj12.transform.localPosition = new Vector3(170, -140, 815);
			obj12.transform.eulerAngles = new Vector3(0, 180, 21);
			obj13.transform.localPosition = new Vector3(442, 292, 915);
			obj13.transform.eulerAngles = new Vector3(0, 180, 249);
			obj14.transform.localPosition = new Vector3(16, 210, 915);
			obj14.transform.eulerAngles = new Vector3(0, 180, 0);
			obj15.transform.localPosition = new Vector3(-172, -55, 795);
			obj15.transform.eulerAngles = new Vector3(0, 180, 0);
			obj16.transform.localPosition = new Vector3(171, 55, 915);
			obj16.transform.eulerAngles = new Vector3(0, 180, 248);
			obj17.transform.localPosition = new Vector3(-455, 65, 835);
			obj17.transform.eulerAngles = new Vector3(0, 180, 66);
			obj18.transform.localPosition = new Vector3(-8, -175, 50);
			obj18.transform.eulerAngles = new Vector3(0, 180, 0);
			obj19.transform.localPosition = new Vector3(406, 2, 782);
			obj19.transform.eulerAngles = new Vector3(0, 180, 66);
			obj20.transform.localPosition = new Vector3(14, 74, 835);
			obj20.transform.eulerAngles = new Vector3(0, 180, 66);
		break;
		case 1:
			obj01.transform.localPosition = new Vector3(-280, 10, 860);
			obj01.transform.eulerAngles = new Vector3(0, 180, 331);
			obj02.transform.localPosition = new Vector3(466, -134, 810);
			obj02.transform.eulerAngles = new Vector3(0, 180, 20);
			obj03.transform.localPosition = new Vector3(-228, 168, 735);
			obj03.transform.eulerAngles = new Vector3(0, 180, 0);
			obj04.transform.localPosition = new Vector3(-57, -44, 800);
			obj04.transform.eulerAngles = new Vector3(0, 180, 306);
			obj05.transform.localPosition = new Vector3(400, 318, 500);
			obj05.transform.eulerAngles = new Vector3(0, 180, 0);
			obj06.transform.localPosition = new Vector3(-308, -342, 500);
			obj06.transform.eulerAngles = new Vector3(0, 180, 318);
			obj07.transform.localPosition = new Vector3(163, -145, 605);
			obj07.transform.eulerAngles = new Vector3(0, 180, 160);
			obj08.transform.localPosition = new Vector3(-447, 154, 800);
			obj08.transform.eulerAngles = new Vector3(0, 180, 18);
			obj09.transform.localPosition = new Vector3(188, -276, 815);
			obj09.transform.eulerAngles = new Vector3(0, 180, 0);
			obj10.transform.localPosition = new Vector3(-347, 98, 500);
			obj10.transform.eulerAngles = new Vector3(0, 180, 16);
			obj11.transform.localPosition = new Vector3(256, 32, 910);
			obj11.transform.eulerAngles = new Vector3(0, 180, -93);
			obj12.transform.localPosition = new Vector3(36, 4, 775);
			obj12.transform.eulerAngles = new Vector3(0, 180, 30);
			obj13.transform.localPosition = new Vector3(-165, 356, 915);
			obj13.transform.eulerAngles = new Vector3(0, 180, 249);
			obj14.transform.localPosition = new Vector3(418, 15, 765);
			obj14.transform.eulerAngles = new Vector3(0, 180, 0);
			obj15.transform.localPosition = new Vector3(-444, -212, 795);
			obj15.transform.eulerAngles = new Vector3(0, 180, 0);
			obj16.transform.localPosition = new Vector3(-190, 44, 840);
			obj16.transform.eulerAngles = new Vector3(0, 180, 248);
			obj17.transform.localPosition = new Vector3(-188, -187, 500);
			obj17.transform.eulerAngles = new Vector3(0, 180, 66);
			obj18.transform.localPosition = new Vector3(290, -113, 865);
			obj18.transform.eulerAngles = new Vector3(0, 180, 0);
			obj19.transform.localPosition = new Vector3(-421, 337, 300);
			obj19.transform.eulerAngles = new Vector3(0, 180, -20);
			obj20.transform.localPosition = new Vector3(34, -140, 808);
			obj20.transform.eulerAngles = new Vector3(0, 180, 66);
		break;
		case 2:
			obj01.transform.localPosition = new Vector3(194, -109, 862);
			obj01.transform.eulerAngles = new Vector3(0, 180, 84);
			obj02.transform.localPosition = new Vector3(-270, -193, 810);
			obj02.transform.eulerAngles = new Vector3(0, 180, 0);
			obj03.transform.localPosition = new Vector3(343, 67, 840);
			obj03.transform.eulerAngles = new Vector3(0, 180, 0);
			obj04.transform.localPosition = new Vector3(-222, 211, 800);
			obj04.transform.eulerAngles = new Vector3(0, 180, 0);
			obj05.transform.localPosition = new Vector3(-112, 37, 830);
			obj05.transform.eulerAngles = new Vector3(0, 180, -90);
			obj06.transform.localPosition = new Vector3(432, -207, 500);
			obj06.transform.eulerAngles = new Vector3(0, 180, 318);
			obj07.transform.localPosition = new Vector3(-76, -72, 803);
			obj07.transform.eulerAngles = new Vector3(0, 180, 171);
			obj08.transform.localPosition = new Vector3(-436, 254, 670);
			obj08.transform.eulerAngles = new Vector3(0, 180, -118);
			obj09.transform.localPosition = new Vector3(-245, -255, 815);
			obj09.transform.eulerAngles = new Vector3(0, 180, 222);
			obj10.transform.localPosition = new Vector3(-263, -28, 810);
			obj10.transform.eulerAngles = new Vector3(0, 180, 121);
			obj11.transform.localPosition = new Vector3(-416, 74, 838);
			obj11.transform.eulerAngles = new Vector3(0, 180, 109);
			obj12.transform.localPosition = new Vector3(64, -193, 856);
			obj12.transform.eulerAngles = new Vector3(0, 180, 96);
			obj13.transform.localPosition = new Vector3(-57, 277, 915);
			obj13.transform.eulerAngles = new Vector3(0, 180, 249);
			obj14.transform.localPosition = new Vector3(-118, -347, 765);
			obj14.transform.eulerAngles = new Vector3(0, 180, 0);
			obj15.transform.localPosition = new Vector3(294, -136, 815);
			obj15.transform.eulerAngles = new Vector3(0, 180, 0);
			obj16.transform.localPosition = new Vector3(-461, -27, 840);
			obj16.transform.eulerAngles = new Vector3(0, 180, 248);
			obj17.transform.localPosition = new Vector3(163, 42, 845);
			obj17.transform.eulerAngles = new Vector3(0, 180, 66);
			obj18.transform.localPosition = new Vector3(221, 211, 970);
			obj18.transform.eulerAngles = new Vector3(0, 180, 50);
			obj19.transform.localPosition = new Vector3(280, -250, 300);
			obj19.transform.eulerAngles = new Vector3(0, 180, -20);
			obj20.transform.localPosition = new Vector3(70, -23, 808);
			obj20.transform.eulerAngles = new Vector3(0, 180, 66);
		break;
		case 3:
			obj01.transform.localPosition = new Vector3(270, -55, 878);
			obj01.transform.eulerAngles = new Vector3(0, 180, 80);
			obj02.transform.localPosition = new Vector3(-294, -263, 810);
			obj02.transform.eulerAngles = new Vector3(0, 180, 0);
			obj03.transform.localPosition = new Vector3(-338, 67, 840);
			obj03.transform.eulerAngles = new Vector3(0, 180, 0);
			obj04.transform.localPosition = new Vector3(-10, 184, 800);
			obj04.transform.eulerAngles = new Vector3(0, 180, 75);
			obj05.transform.localPosition = new Vector3(-48, 106, 830);
			obj05.transform.eulerAngles = new Vector3(0, 180, -112);
			obj06.transform.localPosition = new Vector3(-9, -194, 500);
			obj06.transform.eulerAngles = new Vector3(0, 180, 277);
			obj07.transform.localPosition = new Vector3(-472, -124, 803);
			obj07.transform.eulerAngles = new Vector3(0, 180, 171);
			obj08.transform.localPosition = new Vector3(-190, 332, 670);
			obj08.transform.eulerAngles = new Vector3(0, 180, 78);
			obj09.transform.localPosition = new Vector3(343, -171, 500);
			obj09.transform.eulerAngles = new Vector3(0, 180, 110);
			obj10.transform.localPosition = new Vector3(-437, 184, 810);
			obj10.transform.eulerAngles = new Vector3(0, 180, 94);
			obj11.transform.localPosition = new Vector3(-195, 58, 838);
			obj11.transform.eulerAngles = new Vector3(0, 180, 108);
			obj12.transform.localPosition = new Vector3(126, 217, 980);
			obj12.transform.eulerAngles = new Vector3(0, 180, 271);
			obj13.transform.localPosition = new Vector3(-338, -50, 795);
			obj13.transform.eulerAngles = new Vector3(0, 180, 249);
			obj14.transform.localPosition = new Vector3(-4, -46, 794);
			obj14.transform.eulerAngles = new Vector3(0, 180, 0);
			obj15.transform.localPosition = new Vector3(471, 102, 815);
			obj15.transform.eulerAngles = new Vector3(0, 180, 0);
			obj16.transform.localPosition = new Vector3(-208, -179, 795);
			obj16.transform.eulerAngles = new Vector3(0, 180, 248);
			obj17.transform.localPosition = new Vector3(-458, 39, 845);
			obj17.transform.eulerAngles = new Vector3(0, 180, 66);
			obj18.transform.localPosition = new Vector3(-470, -309, 500);
			obj18.transform.eulerAngles = new Vector3(0, 180, 51);
			obj19.transform.localPosition = new Vector3(165, -49, 850);
			obj19.transform.eulerAngles = new Vector3(0, 180, -20);
			obj20.transform.localPosition = new Vector3(343, 3, 808);
			obj20.transform.eulerAngles = new Vector3(0, 180, 66);
		break;
		}
	}
	
	/// <summary>
	/// Called every frame of state 2. After a hint is used it counts 15 seconds. During the first
	/// second it keeps the panel hint animations playing, and it holds the panel glow off until
	/// 14.7 s, then turns it on just before the button is usable again.
	/// </summary>
	public void hintBtn (){
		if (timeHint <= 15 && hintEnable == false) {
			timeHint += Time.deltaTime;
			
			// disable hint FX
			hintFX1.particleSystem.enableEmission = false;
			hintFX2.particleSystem.enableEmission = false;
			
			if (timeHint < 1) {
				// animation big
				elemL.animation.Play("hidden_hint_elemL1");
				elemR.animation.Play("hidden_hint_elemR1");
				gear.animation.Play("hidden_hint_gear");
				hintUp.animation.Play("hidden_hint_up");
			} else if (timeHint > 14.7f) {
				// hint FX
				hintFX1.particleSystem.enableEmission = true;
				hintFX2.particleSystem.enableEmission = true;
			}
			
			// Kept at 0 through the whole cooldown, so the ready sound below fires once each time
			// the cooldown ends.
			soundHintOnce = 0;
		}
		
		// Example: with frames of 0.02 s, the cooldown passes 15 after about 750 frames;
		// hintEnable returns and sound 17 plays on that frame only.
		if (timeHint > 15) {
			hintEnable = true;
			if (soundHintOnce == 0) {
				music_sounds.numSound = 17;
				soundHintOnce = 1;
			}
		}
	}
	
	/// <summary>
	/// Picks a random listed object to point the hint at. A pick counts as a target when its world
	/// z is above 300. A pick whose y has reached 999 is dropped from the list; any other pick uses
	/// up a try. Setting k to 20 ends the loop after a hit.
	/// </summary>
	public IEnumerator hintMove (){
		var k = 0;
		while(k < 10) {
			// Random.Range with ints excludes the upper bound, so the index is within the list.
			var findObj = Random.Range(0, allObjects.length);
			if (((Transform)allObjects[findObj]).transform.position.z > 300) {
				targetPos.x = ((Transform)allObjects[findObj]).transform.position.x;
				targetPos.y = ((Transform)allObjects[findObj]).transform.position.y;
				// Starts the cursor flight in hintAnim, which lasts the same two seconds this
				// coroutine waits.
				moving = true;
				movingTime = 0;
				hintDirectFX1.particleSystem.enableEmission = true;
				hintDirectFX2.particleSystem.enableEmission = true;
				yield return new WaitForSeconds(2);
				hintDirectFX1.particleSystem.enableEmission = false;
				hintDirectFX2.particleSystem.enableEmission = false;
				
				// The marker goes at the object's x and y with z 250 and is kept in hfx so the
				// next click can remove it.
				GameObject hfx1 = (GameObject)Resources.Load("house_location/hintFX_place");
				hfx = (GameObject)Instantiate(hfx1, new Vector3(((Transform)allObjects[findObj]).transform.position.x, ((Transform)allObjects[findObj]).transform.position.y, 250), Quaternion.Euler(0,0,0));
				
				k = 20;
			} else if (((Transform)allObjects[findObj]).transform.position.y >= 999) {
				allObjects.RemoveAt(findObj);
				// After the k++ below the count restarts at 1, giving nine further tries on the
				// shortened list.
				k = 0;
			}
			k++;
		}
	}
	
	/// <summary>
	/// Runs each frame of state 2 and animates the hint cursor while movingTime is at most 2
	/// seconds.
	/// </summary>
	public void hintAnim (){
		if (moving == true && movingTime <= 2) {
			// move FX
			Vector3 fxPos = hintDirectFX1.transform.localPosition;
			// 77 * sin(t * pi / 2) swings the particles out and back: 0 at t 0, 77 at t 1, about 0
			// at t 2.
			fxPos.x = 77 * Mathf.Sin(movingTime * 0.5f * Mathf.PI);
			hintDirectFX1.transform.localPosition = fxPos;
			
			// move cursor object
			movingTime += Time.deltaTime;
			// The Lerp factor 0.5 * t reaches 1 at t = 2, so the cursor goes from (-391, -289) to
			// the target in two seconds. For example, at t 1 with target (209, 11) it sits at
			// (-91, -139).
			hintDirectMove.transform.position = new Vector3(Mathf.Lerp(-391, targetPos.x, 0.5f * movingTime), Mathf.Lerp(-289, targetPos.y, 0.5f * movingTime), 85);
			// Turns the cursor 190 degrees per second in the negative z direction.
			hintDirectRot.transform.Rotate(0,0,- Time.deltaTime * 190);
		}
	}
	
	/// <summary>
	/// Plays the leave animation on every object still listed, waits one second for it, then moves
	/// the group out of view at y 2222.
	/// </summary>
	public IEnumerator skipAnim (){
		// anim start
		for (var i = 0; i < allObjects.length; i++) ((Transform)allObjects[i]).animation.Play("hiddenObj_select3");
		
		yield return new WaitForSeconds(1);
		hiddenGroup.transform.position = new Vector3(hiddenGroup.transform.position.x, 2222, hiddenGroup.transform.position.z);
	}
	
	/// <summary>
	/// Handles the skip and hint buttons from the mouse ray each frame while objects remain. Hit
	/// tests are rectangles on world x and y: 110 by 60 around the skip button and 60 by 60 around
	/// hint_up. While h_menu_shop.menuShopLock is true, hover, press and release are all ignored.
	/// </summary>
	public void skipButton (){
		// mouse move, highlight
		if (click == false && h_menu_shop.menuShopLock == false) {
			// The texture swap and sound 1 happen only when soundOnce says the pointer was
			// outside, so they fire once per entry rather than every frame.
			if (ray1.origin.x > buttonSkip.transform.position.x - 55 && ray1.origin.x < buttonSkip.transform.position.x + 55 && ray1.origin.y > buttonSkip.transform.position.y - 30 && ray1.origin.y < buttonSkip.transform.position.y + 30) {
				if (soundOnce == true) {
					buttonSkip.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/hidden_skip_active");
					music_sounds.numSound = 1;
					soundOnce = false;
				}
			} else if (ray1.origin.x < buttonSkip.transform.position.x - 55 || ray1.origin.x > buttonSkip.transform.position.x + 55 || ray1.origin.y < buttonSkip.transform.position.y - 30 || ray1.origin.y > buttonSkip.transform.position.y + 30) {
				if (soundOnce == false) {
					buttonSkip.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/hidden_skip");
					soundOnce = true;
				}
			}
			
			// Hover sound 25 plays only while the hint is available; leaving the button, or the
			// hint being on cooldown, rearms it.
			if (ray1.origin.x > hintUp.transform.position.x - 30 && ray1.origin.x < hintUp.transform.position.x + 30 && ray1.origin.y > hintUp.transform.position.y - 30 && ray1.origin.y < hintUp.transform.position.y + 30 && hintEnable == true) {
				if (soundBtnHintOnce == true) {
					music_sounds.numSound = 25;
					soundBtnHintOnce = false;
				}
			} else soundBtnHintOnce = true;
		}
		
		// mouse down
		if (Input.GetMouseButtonDown(0) && h_menu_shop.menuShopLock == false) {
			if (ray1.origin.x > buttonSkip.transform.position.x - 55 && ray1.origin.x < buttonSkip.transform.position.x + 55 && ray1.origin.y > buttonSkip.transform.position.y - 30 && ray1.origin.y < buttonSkip.transform.position.y + 30) {
				buttonSkip.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/hidden_skip_pressed");
				click = true;
				music_sounds.numSound = 2;
			} else if (ray1.origin.x > hintUp.transform.position.x - 30 && ray1.origin.x < hintUp.transform.position.x + 30 && ray1.origin.y > hintUp.transform.position.y - 30 && ray1.origin.y < hintUp.transform.position.y + 30 && hintEnable == true) {
				hintEnable = false;
				timeHint = 0;
				StartCoroutine(hintMove());
				music_sounds.numSound = 18;
				music_sounds.numSound2 = 19;
			}
			
			// Any press, on a button or not, removes the marker left by the previous hint.
			if (hfx) Destroy(hfx);
		}
		
		// mouse up
		if (Input.GetMouseButtonUp(0) && h_menu_shop.menuShopLock == false && click == true) {
			click = false;
			
			if (ray1.origin.x > buttonSkip.transform.position.x - 55 && ray1.origin.x < buttonSkip.transform.position.x + 55 && ray1.origin.y > buttonSkip.transform.position.y - 30 && ray1.origin.y < buttonSkip.transform.position.y + 30) {
				buttonSkip.renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/hidden_skip");
				panel.animation.Play("GUI_hidden_down");
				// Going straight to state 3 with skipClick set lets Update close the panel without
				// saveGameHere or the reward.
				gameModeHidden = 3;
				skipClick = true;
				StartCoroutine(skipAnim());
				// The placement index wraps from 3 to 0: setting -1 makes the stored modeCount + 1
				// equal 0. For example, 1 stores 2 and 3 stores 0.
				if (modeCount + 1 > 3) modeCount = -1;
				// Storing curLevel as the last level means the next round needs at least four more
				// levels.
				RuntimeServices.SetSlice(saveGame.PlayerOptions[12], string.Empty, new object[] { 1, curLevel }); // last level
				RuntimeServices.SetSlice(saveGame.PlayerOptions[11], string.Empty, new object[] { 1, modeCount + 1 }); // count modes
				saveGame.mustSave = 4; // save all game
			}
		}
	}
	
	/// <summary>
	/// Called each frame of state 3 for a finished round; saveOnce limits it to one write until
	/// state 1 sets the flag again. Adds the round's points to the running total, advances the
	/// achievement counter, and stores the level and next placement the same way the skip path
	/// does.
	/// </summary>
	public void saveGameHere (){
		if (saveOnce == true) {
			// countPoints
			match3.allPointsCount += countPoints;
			RuntimeServices.SetSlice(saveGame.PlayerOptions[7], string.Empty, new object[] { 1, match3.allPointsCount });
			
			// ach
			// The achievement counter is read as the stored value plus one; the achievement is
			// granted once this goes past 4 and the flag has not been set yet.
			var plusAch = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", 1, RuntimeServices.GetSlice(saveGame.achOptions[13], string.Empty, new object[] { 1 })));
			// Example: a stored counter of 4 gives plusAch 5. If slot 3 still holds 0, it is set
			// to 1 and the new-achievement flag is raised; later rounds keep raising the counter,
			// but slot 3 is no longer 0.
			if (plusAch > 4 && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(saveGame.achOptions[3], string.Empty, new object[] { 1 }), 0)) {
				RuntimeServices.SetSlice(saveGame.achOptions[3], string.Empty, new object[] { 1, 1 });
				h_menu_shop.newAcheve = true; // new achievement
			}
			
			if (modeCount + 1 > 3) modeCount = -1;
			// The incremented counter is written back even when no achievement is granted.
			RuntimeServices.SetSlice(saveGame.achOptions[13], string.Empty, new object[] { 1, plusAch });
			RuntimeServices.SetSlice(saveGame.PlayerOptions[12], string.Empty, new object[] { 1, curLevel }); // last level
			RuntimeServices.SetSlice(saveGame.PlayerOptions[11], string.Empty, new object[] { 1, modeCount + 1 }); // count modes
			saveOnce = false;
			saveGame.mustSave = 4; // save all game
		}
	}
	
	/// <summary>
	/// Drives the round from gameModeHidden each frame; each timed state counts timePeriod up from
	/// 0.
	/// </summary>
	public void Update (){
		if (gameModeHidden == 1) {
			// 1. enable location
			timePeriod += Time.deltaTime;
			// The panel goes up once past 0.35 s. Past 1 s the round enters play with the skip and
			// save flags cleared for this round.
			if (timePeriod > 0.35f && panelAnim == 0) {
				panel.animation.Play("GUI_hidden_up");
				panelAnim = 1;
			} else if (timePeriod > 1f) {
				gameModeHidden = 2;
				timePeriod = 0;
				skipClick = false;
				saveOnce = true;
			}
		} else if (gameModeHidden == 2) {
			// 2. activating action - main part
			ray1 = Camera.main.ScreenPointToRay (Input.mousePosition);
			(textCount.GetComponent("TextMesh") as TextMesh).text = " " + objCount;
			(textCount_shad.GetComponent("TextMesh") as TextMesh).text = " " + objCount;
			// With no objects left the buttons are no longer handled, and endMode ends the round.
			if (objCount > 0) skipButton(); // skip mode
			hintBtn(); // hint mode
			hintAnim(); // hint anim
			// A new coroutine starts every frame; only those started after objCount reaches 0 do
			// anything.
			StartCoroutine(endMode()); // counter objects
		} else if (gameModeHidden == 3) {
			// 3. disable location
			timePeriod += Time.deltaTime;
			// Plays the slide down once, marked by panelAnim 2.
			if (panelAnim == 1) {
				panel.animation.Play("GUI_hidden_down");
				panelAnim = 2;
			}
			
			if (timePeriod > 0.6f) {
				gameModeHidden = 4;
				// After 0.6 s the state moves on; the shop menu is raised only if
				// gameMode_crystals.GMCrystals is 2 or less.
				if (gameMode_crystals.GMCrystals <= 2) h_menu_shop.menuShopUp = 1;
				timePeriod = 0;
			}
			if (skipClick == false) saveGameHere(); // save game data
		} else if (gameModeHidden == 4) {
			// 4. points count for wizard
			timePeriod += Time.deltaTime;
			// Half a second later the state returns to 0 and the wizard animation is triggered; a
			// finished round also passes its countPoints to the shop money.
			if (timePeriod > 0.5f) {
				gameModeHidden = 0;
				h_wizard.wizardAnims = 1;
				if (skipClick == false) h_menu_shop.moneyPlus = countPoints;
			}
		}
	}

}
