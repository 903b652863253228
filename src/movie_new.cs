/*
 * Runs a click-through story cutscene with a Next and a skip button. Start caches the scene's
 * child transforms, sets the clock hands to the local time, loads two matching texture sets and
 * shows the first. Each frame, Update starts fresh BtnClick and periodStory coroutines. BtnClick
 * turns a Next release into a higher clickNext, and periodStory plays that step's text and effects
 * once, guarded by animOnce. Step 5 starts boomAnim, which swaps in the second texture set, stops
 * the house effects and arms elemAnim. Step 8, or a skip release, fades out and loads
 * "house_loc_scene".
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class movie_new : MonoBehaviour
{
	/// <summary>
	/// Hour and minute of the local time, read once in Start to place the clock hands.
	/// </summary>
	private Vector2 clockTime;
	/// <summary>
	/// Thirteen textures loaded in Start from story/house_before, in the order of the name array
	/// there, and applied to the house surfaces at once.
	/// </summary>
	private Array textureList;
	/// <summary>
	/// The same thirteen names loaded from house_location/textures, in the same order; boomAnim
	/// applies them to the same surfaces.
	/// </summary>
	private Array textureListOld;
	private Transform BTNnext;
	private Transform BTNskip;
	private Transform gearBig;
	private Transform gear;
	private Transform lamp1;
	private Transform lamp2;
	private Transform lamp3;
	private Transform glowDotsL1;
	private Transform glowDotsL2;
	private Transform glowDotsR1;
	private Transform glowDotsR2;
	private Transform lampGlow1;
	private Transform lampGlow2;
	private Transform lampGlow3;
	private Transform lampGlow4;
	private Transform water;
	private Transform water2;
	private Transform water3;
	private Transform water4;
	private Transform water5;
	private Transform smoke;
	private Transform textStory;
	private Transform textStory2;
	private Transform textStory3;
	private Transform clockPointer1;
	private Transform clockPointer2;
	private Transform elem1;
	private Transform elem2;
	private Transform elem3;
	private Transform clock;
	private Transform clockCrystal1;
	private Transform clockCrystal2;
	private Transform clockCrystal3;
	private Transform roofAll;
	private Transform roof;
	private Transform roofBack;
	private Transform roofR;
	private Transform wpsTube;
	private Transform columnL;
	private Transform columnR;
	private Transform doorHere;
	private Transform stairs;
	private Transform wall;
	private Transform wallBack;
	private Transform wpsMain;
	private Transform artifact;
	private Transform artifactGrp;
	private Transform artifactGlow;
	private Transform boom;
	private Transform signs;
	private Transform light1;
	private Transform light2;
	private Transform light3;
	private Transform windowH;
	private Transform starsFall1;
	private Transform starsFall2;
	/// <summary>
	/// Fifteen transforms, three for each vortex from 1 to 5, in the order vortex, lightning,
	/// spirals; cloudsOnOff switches their emission.
	/// </summary>
	private Array cloudsList;
	private GameObject castFX;
	private Transform wpsGround;
	private Transform wpsGroundUp;
	/// <summary>
	/// Seconds since the current step began; it grows only while below 3, and each accepted Next
	/// release resets it to 0.
	/// </summary>
	private float timePeriod;
	/// <summary>
	/// Current story step: 0 is the opening text, and each accepted Next release adds 1. Step 6
	/// sets it to 7 itself, step 8 moves it to 9 before leaving the scene, and no branch handles 7
	/// or 9.
	/// </summary>
	private int clickNext;
	/// <summary>
	/// Mouse ray rebuilt at the start of each Update; only origin x and y are used, as world
	/// coordinates, in the button hit tests.
	/// </summary>
	private Ray ray1;
	/// <summary>
	/// True from a mouse press on a button until the next mouse release; while true, hover changes
	/// are not processed.
	/// </summary>
	private bool click;
	/// <summary>
	/// True while Next is locked: it starts true, periodStory clears it once timePeriod reaches 3,
	/// and each accepted Next release sets it again.
	/// </summary>
	private bool BTNpressed;
	/// <summary>
	/// Set once a skip release is accepted, so later presses and releases on skip are ignored.
	/// </summary>
	private bool CancelPressed;
	/// <summary>
	/// Lets a step's body in periodStory run only once, because periodStory is restarted every
	/// frame; each accepted Next release sets it back to true.
	/// </summary>
	private bool animOnce;
	/// <summary>
	/// Set by boomAnim, after which the gears stop turning.
	/// </summary>
	private bool broken;
	/// <summary>
	/// Speed multipliers for the hour (x) and minute (y) hands in Update; (1, 1) keeps real-time
	/// speed.
	/// </summary>
	private Vector2 clockRotateCoef;
	/// <summary>
	/// Element drop stage: 0 idle, 1 timer running, then 2, 3 and 4 after elem2, elem1 and elem3
	/// start their animations.
	/// </summary>
	private int elemAnimOnce;
	/// <summary>
	/// Seconds accumulated by elemAnim while elemAnimOnce is above 0; nothing resets it, so later
	/// arming continues the same count.
	/// </summary>
	private float elemAnimTime;
	/// <summary>
	/// Which button the pointer is over: 0 none, 1 Next, 2 skip. The hover texture and sound fire
	/// only when this value changes.
	/// </summary>
	private int soundOnce;
	public movie_new()
	{
		textureList = new Array();
		textureListOld = new Array();
		cloudsList = new Array();
		// Next starts locked; periodStory unlocks it about 3 seconds into the opening step.
		BTNpressed = true;
		animOnce = true;
		clockRotateCoef = new Vector2(1f, 1f);
	}

	public virtual void Start()
	{
		// Writes 1 at index 1 of saveGame.PlayerOptions[4] through the runtime's slice setter,
		// then sets saveGame.mustSave to 4.
		RuntimeServices.SetSlice(saveGame.PlayerOptions[4], string.Empty, new object[] { 1, 1 });
		saveGame.mustSave = 4;
		// Transform.Find returns null when a path is missing, so each child named here must exist;
		// nearly every later method uses these without checks.
		BTNnext = transform.Find("button_next");
		BTNskip = transform.Find("button_cancel");
		gearBig = transform.Find("gear_big");
		gear = transform.Find("gear");
		lamp1 = transform.Find("lamp01");
		lamp2 = transform.Find("lamp02");
		lamp3 = transform.Find("lamp03");
		lampGlow1 = transform.Find("lamp01/p_light_glow/p_rays");
		lampGlow2 = transform.Find("lamp02/p_light_glow/p_rays");
		lampGlow3 = transform.Find("lamp03/p_light_glow/p_rays");
		lampGlow4 = transform.Find("lamp03/p_light_glow");
		water = transform.Find("p_water");
		water2 = transform.Find("p_water/p_down");
		water3 = transform.Find("p_water/p_downFlow");
		water4 = transform.Find("p_water/p_downFlow2");
		water5 = transform.Find("p_water/p_main");
		smoke = transform.Find("p_smoke");
		textStory = transform.Find("text_story01");
		textStory2 = transform.Find("text_story02");
		textStory3 = transform.Find("text_story03");
		clockPointer1 = transform.Find("clock_all/clock_pointer1");
		clockPointer2 = transform.Find("clock_all/clock_pointer2");
		elem1 = transform.Find("elem1");
		elem2 = transform.Find("roof/elem2");
		elem3 = transform.Find("roof/elem3");
		clock = transform.Find("clock_all");
		clockCrystal1 = transform.Find("clock_all/clock_crystal1_plane");
		clockCrystal2 = transform.Find("clock_all/clock_crystal2_plane");
		clockCrystal3 = transform.Find("clock_all/clock_crystal3_plane");
		roofAll = transform.Find("roof");
		roof = transform.Find("roof/roof_plane");
		roofBack = transform.Find("roof_back_plane");
		roofR = transform.Find("roof_R");
		wpsTube = transform.Find("wps_tube");
		columnL = transform.Find("column_L");
		columnR = transform.Find("column_R");
		doorHere = transform.Find("door_plane");
		stairs = transform.Find("stairs_plane");
		wall = transform.Find("walls_plane");
		wallBack = transform.Find("walls_back_plane");
		wpsMain = transform.Find("wps_main_plane");
		artifact = transform.Find("artifact_grp/artifact");
		artifactGrp = transform.Find("artifact_grp");
		artifactGlow = transform.Find("artifact_grp/p_glow");
		boom = transform.Find("ring");
		signs = transform.Find("p_signs");
		light1 = transform.Find("lamp01/light1_plane");
		light2 = transform.Find("lamp02/light2_plane");
		light3 = transform.Find("lamp03/light3_plane");
		windowH = transform.Find("window_plane");
		starsFall1 = transform.Find("p_starfall");
		starsFall2 = transform.Find("p_starfall/p_down");
		wpsGround = transform.Find("wps_ground_plane");
		wpsGroundUp = transform.Find("wps_ground_up_plane");
		clockTime = new Vector2(DateTime.Now.Hour, DateTime.Now.Minute);
		Vector3 hourAngles = clockPointer1.localEulerAngles;
		// The hour hand moves 30 degrees per hour plus 0.5 degrees per minute, with a fixed -70
		// offset. At 3:30 the angle is -90 - 70 - 15 = -175. A 24-hour value such as 15 gives
		// -450, which is the same angle as 3.
		hourAngles.z = -30f * clockTime.x - 70f - 6f * clockTime.y / 12f;
		clockPointer1.localEulerAngles = hourAngles;
		Vector3 minuteAngles = clockPointer2.localEulerAngles;
		// The minute hand moves 6 degrees per minute with a +91 offset, so 30 minutes gives -180 +
		// 91 = -89.
		minuteAngles.z = -6f * clockTime.y + 91f;
		clockPointer2.localEulerAngles = minuteAngles;
		// The star fall stays off until step 1 turns it on.
		starsFall1.particleSystem.enableEmission = false;
		starsFall2.particleSystem.enableEmission = false;
		// The Next button shows its blocked texture while BTNpressed is true.
		BTNnext.renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_blocked");
		// The three elements are parked at y 999 until elemAnim plays their animations.
		Vector3 elem1Pos = elem1.transform.position;
		elem1Pos.y = 999f;
		elem1.transform.position = elem1Pos;
		Vector3 elem2Pos = elem2.transform.position;
		elem2Pos.y = 999f;
		elem2.transform.position = elem2Pos;
		Vector3 elem3Pos = elem3.transform.position;
		elem3Pos.y = 999f;
		elem3.transform.position = elem3Pos;
		artifact.animation.Play("artifact_rotate");
		// The index in this array is also the index in textureList and textureListOld. The order
		// must match the surface assignments below and in boomAnim.
		Array array = new Array(new object[13]
		{
			"column_var00",
			"door_var00",
			"roof_back_var00",
			"roof_var00",
			"stairs_var00",
			"walls_var00",
			"wps_main_var00",
			"light1_var00",
			"light2_var00",
			"light3_var00",
			"walls_back_var00",
			"wps_ground_var00",
			"wps_ground_up_var00"
		});
		Texture2D texture2D = null;
		string text = null;
		int num6 = 0;
		while (num6 < array.length)
		{
			// Builds paths such as "story/house_before/door_var00_before". A missing resource is
			// pushed as null, which keeps the indexes aligned.
			text = (string)RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", "story/house_before/", array[num6]), "_before"), typeof(string));
			texture2D = (Texture2D)Resources.Load(text);
			textureList.Push(texture2D);
			num6++;
		}
		num6 = 0;
		while (num6 < array.length)
		{
			// Builds paths such as "house_location/textures/door_var00", with no suffix.
			text = (string)RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", "house_location/textures/", array[num6]), typeof(string));
			texture2D = (Texture2D)Resources.Load(text);
			textureListOld.Push(texture2D);
			num6++;
		}
		// Index 0 covers both columns and index 3 covers both roof planes; every other index maps
		// to exactly one surface.
		columnL.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[0], typeof(Texture));
		columnR.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[0], typeof(Texture));
		doorHere.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[1], typeof(Texture));
		roofBack.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[2], typeof(Texture));
		roof.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[3], typeof(Texture));
		roofR.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[3], typeof(Texture));
		stairs.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[4], typeof(Texture));
		wall.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[5], typeof(Texture));
		wpsMain.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[6], typeof(Texture));
		light1.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[7], typeof(Texture));
		light2.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[8], typeof(Texture));
		light3.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[9], typeof(Texture));
		wallBack.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[10], typeof(Texture));
		wpsGround.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[11], typeof(Texture));
		wpsGroundUp.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureList[12], typeof(Texture));
		Transform cloudPart = null;
		// Concatenating "p_vortex_0" with i gives the names p_vortex_01 to p_vortex_05, each
		// followed by its lightning and spirals children.
		for (int i = 1; i < 6; i++)
		{
			text = RuntimeServices.op_Addition("clouds/p_vortex_0", i);
			cloudPart = this.transform.Find(text);
			cloudsList.Push(cloudPart);
			cloudPart = this.transform.Find(RuntimeServices.op_Addition(text, "/p_lightning"));
			cloudsList.Push(cloudPart);
			cloudPart = this.transform.Find(RuntimeServices.op_Addition(text, "/p_spirals"));
			cloudsList.Push(cloudPart);
		}
		// Cloud emission stays off until boomAnim turns it back on.
		cloudsOnOff(0);
		h_wizard.wizardAnims = 19;
		((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = "My name is Avitus, I am a wizard and this";
		((TextMesh)textStory2.GetComponent(typeof(TextMesh))).text = "is my home. I live away from the people,";
		((TextMesh)textStory3.GetComponent(typeof(TextMesh))).text = "study various secrets and practice magic.";
	}

	/// <summary>
	/// Started by step 5 of periodStory. It first starts the explosion: clouds, artifact boom
	/// animation and explosion prefab. After 0.2 s it plays the break animations, stops water, glow
	/// and smoke, swaps in the textureListOld set, repositions the window and arms the element
	/// drops.
	/// </summary>
	public virtual IEnumerator boomAnim()
	{
		broken = true;
		cloudsOnOff(1);
		artifact.animation.Play("artifact_boom");
		artifactGrp.animation.Stop();
		boom.animation.Play();
		// The hour hand's speed becomes -30 × -220 / 3600 ≈ +1.83 degrees per second, so it spins
		// backwards. The minute hand's becomes -6 × 50 / 60 = -5 degrees per second.
		clockRotateCoef = new Vector2(-220f, 50f);
		artifactGlow.particleSystem.enableEmission = false;
		createSmth("particles/story/explosion", 80, -160, 400);
		yield return new WaitForSeconds(0.2f);
		clock.animation.Play();
		roofAll.animation.Play();
		roofBack.animation.Play();
		roofR.animation.Play();
		wpsTube.animation.Play();
		clockCrystal1.animation.Play();
		clockCrystal2.animation.Play();
		clockCrystal3.animation.Play();
		lamp1.animation.Play();
		lamp2.animation.Play();
		lamp3.animation.Play();
		columnL.animation.Play();
		columnR.animation.Play();
		gearBig.animation.Play();
		music_sounds_story.numSoundStory = 24;
		water.particleSystem.enableEmission = false;
		water2.particleSystem.enableEmission = false;
		water3.particleSystem.enableEmission = false;
		water4.particleSystem.enableEmission = false;
		water5.particleSystem.enableEmission = false;
		lampGlow1.particleSystem.enableEmission = false;
		lampGlow2.particleSystem.enableEmission = false;
		lampGlow3.particleSystem.enableEmission = false;
		lampGlow4.particleSystem.enableEmission = false;
		smoke.particleSystem.enableEmission = false;
		// Uses the same index-to-surface mapping as Start, now with the textureListOld set.
		columnL.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[0], typeof(Texture));
		columnR.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[0], typeof(Texture));
		doorHere.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[1], typeof(Texture));
		roofBack.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[2], typeof(Texture));
		roof.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[3], typeof(Texture));
		roofR.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[3], typeof(Texture));
		stairs.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[4], typeof(Texture));
		wall.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[5], typeof(Texture));
		wpsMain.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[6], typeof(Texture));
		light1.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[7], typeof(Texture));
		light2.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[8], typeof(Texture));
		light3.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[9], typeof(Texture));
		wallBack.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[10], typeof(Texture));
		wpsGround.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[11], typeof(Texture));
		wpsGroundUp.renderer.material.mainTexture = (Texture)RuntimeServices.Coerce(textureListOld[12], typeof(Texture));
		// Moves the window plane to a fixed world position and rotation.
		windowH.transform.position = new Vector3(66f, -110f, 800f);
		windowH.eulerAngles = new Vector3(85f, 270f, 90f);
		// Restarts the element sequence. Step 5 has already set this about 1.7 s earlier, and
		// elemAnimTime keeps counting from that first setting.
		elemAnimOnce = 1;
	}

	/// <summary>
	/// Switches emission on every cloud entry: a value of 0 turns it off, and any other value turns
	/// it on. Access goes through runtime property calls, and PropagateValueTypeChanges writes the
	/// changed particleSystem back to its owner.
	/// </summary>
	public virtual void cloudsOnOff(int a)
	{
		for (int i = 0; i < cloudsList.length; i++)
		{
			if (a == 0)
			{
				object obj = cloudsList[i];
				object property = UnityRuntimeServices.GetProperty(obj, "particleSystem");
				RuntimeServices.SetProperty(property, "enableEmission", false);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(obj, "particleSystem", property) });
			}
			else
			{
				object obj2 = cloudsList[i];
				object property2 = UnityRuntimeServices.GetProperty(obj2, "particleSystem");
				RuntimeServices.SetProperty(property2, "enableEmission", true);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(obj2, "particleSystem", property2) });
			}
		}
	}

	/// <summary>
	/// Loads a prefab by resource path and instantiates it at (x, y, z) with no rotation. The boxed
	/// coordinates are unboxed as floats, and callers pass integer literals such as 80, -160, 400.
	/// </summary>
	public virtual void createSmth(string s, object x, object y, object z)
	{
		GameObject gameObject = (GameObject)Resources.Load(s);
		UnityEngine.Object.Instantiate(gameObject, new Vector3(RuntimeServices.UnboxSingle(x), RuntimeServices.UnboxSingle(y), RuntimeServices.UnboxSingle(z)), Quaternion.Euler(0f, 0f, 0f));
	}

	/// <summary>
	/// Spawns the cast effect at the origin and keeps it in castFX so that step 4 can destroy it.
	/// </summary>
	public virtual void createCast()
	{
		GameObject gameObject = (GameObject)Resources.Load("story/wizard_mag06");
		castFX = (GameObject)UnityEngine.Object.Instantiate(gameObject, Vector3.zero, Quaternion.Euler(0f, 0f, 0f));
	}

	/// <summary>
	/// Called every frame by Update. Once armed, it starts elem2 after 2 s, elem1 after 2.4 s and
	/// elem3 after 2.7 s, each only from the previous stage. The checks run in order, so one long
	/// frame can pass several stages: with a time of 2.8 and stage 1, all three start in that
	/// frame.
	/// </summary>
	public virtual void elemAnim()
	{
		if (elemAnimOnce > 0)
		{
			elemAnimTime += Time.deltaTime;
			if (elemAnimTime > 2f && elemAnimOnce == 1)
			{
				elem2.animation.Play();
				music_sounds_story.numSoundStory = 13;
				elemAnimOnce = 2;
			}
			if (elemAnimTime > 2.4f && elemAnimOnce == 2)
			{
				elem1.animation.Play();
				elemAnimOnce = 3;
			}
			if (elemAnimTime > 2.7f && elemAnimOnce == 3)
			{
				elem3.animation.Play();
				elemAnimOnce = 4;
			}
		}
	}

	/// <summary>
	/// Update starts a new copy of this coroutine each frame. The timer code runs in every copy,
	/// but each step's body runs only in the copy that first sees animOnce true. That copy clears
	/// the flag before its first yield, then continues through its waits while later copies skip
	/// the step.
	/// </summary>
	public virtual IEnumerator periodStory()
	{
		// Next unlocks once timePeriod reaches 3, so each step shows for at least about 3 seconds.
		if (timePeriod < 3f)
		{
			timePeriod += Time.deltaTime;
		}
		else if (timePeriod >= 2.4f && BTNpressed)
		{
			BTNpressed = false;
			BTNnext.renderer.material.mainTexture = (Texture)Resources.Load("story/button_next");
		}
		if (clickNext == 1)
		{
			if (animOnce)
			{
				textStory.animation.Play("text_fadeIn");
				textStory2.animation.Play("text_fadeIn");
				textStory3.animation.Play("text_fadeIn");
				animOnce = false;
				yield return new WaitForSeconds(1f);
				((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = "Recently, there was a star fall.";
				// Text lines sit 30 units apart around -308: one line at -308, two lines at -293
				// and -323, three lines at -278, -308 and -338. Unused lines are moved to y -999.
				Vector3 line1Pos = textStory.transform.position;
				line1Pos.y = -308f;
				textStory.transform.position = line1Pos;
				Vector3 line2Pos = textStory2.transform.position;
				line2Pos.y = -999f;
				textStory2.transform.position = line2Pos;
				Vector3 line3Pos = textStory3.transform.position;
				line3Pos.y = -999f;
				textStory3.transform.position = line3Pos;
				starsFall1.particleSystem.enableEmission = true;
				starsFall2.particleSystem.enableEmission = true;
				music_sounds_story.numSoundStory = 25;
			}
		}
		else if (clickNext == 2)
		{
			if (animOnce)
			{
				textStory.animation.Play("text_fadeIn");
				textStory2.animation.Play("text_fadeIn");
				animOnce = false;
				yield return new WaitForSeconds(1f);
				((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = "I found something near the house.";
				((TextMesh)textStory2.GetComponent(typeof(TextMesh))).text = "I think it was an ancient artifact!";
				Vector3 line1Pos = textStory.transform.position;
				line1Pos.y = -293f;
				textStory.transform.position = line1Pos;
				Vector3 line2Pos = textStory2.transform.position;
				line2Pos.y = -323f;
				textStory2.transform.position = line2Pos;
				// The artifact flies in, and 1.5 s later the wizard animation selector is set to
				// 1.
				artifactGrp.animation.Play("artifact_flyIn");
				music_sounds_story.numSoundStory = 26;
				yield return new WaitForSeconds(1.5f);
				h_wizard.wizardAnims = 1;
			}
		}
		else if (clickNext == 3)
		{
			if (animOnce)
			{
				textStory.animation.Play("text_fadeIn");
				textStory2.animation.Play("text_fadeIn");
				animOnce = false;
				starsFall1.particleSystem.enableEmission = false;
				starsFall2.particleSystem.enableEmission = false;
				yield return new WaitForSeconds(1f);
				((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = "And I tried to see what properties it has.";
				Vector3 line1Pos = textStory.transform.position;
				line1Pos.y = -308f;
				textStory.transform.position = line1Pos;
				Vector3 line2Pos = textStory2.transform.position;
				line2Pos.y = -999f;
				textStory2.transform.position = line2Pos;
				h_wizard.wizardAnims = 15;
				yield return new WaitForSeconds(0.15f);
				music_sounds_story.numSoundStory = 20;
				// castFX set here is what step 4 destroys, so step 4 depends on this step having
				// run.
				createCast();
			}
		}
		else if (clickNext == 4)
		{
			if (animOnce)
			{
				textStory.animation.Play("text_fadeIn");
				animOnce = false;
				yield return new WaitForSeconds(1f);
				createSmth("particles/story/artifact_activate", 80, -160, 400);
				artifactGlow.particleSystem.enableEmission = true;
				artifactGrp.animation.Play("artifact_noise");
				music_sounds_story.numSoundStory = 21;
				((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = "But things went out of control!";
				yield return new WaitForSeconds(0.3f);
				h_wizard.wizardAnims = 17;
				// Removes the cast effect created in step 3, 0.3 s after the artifact activation
				// effect appears.
				UnityEngine.Object.Destroy(castFX);
				signs.particleSystem.enableEmission = true;
			}
		}
		else if (clickNext == 5)
		{
			if (animOnce)
			{
				lampGlow1.particleSystem.enableEmission = false;
				lampGlow2.particleSystem.enableEmission = false;
				lampGlow3.particleSystem.enableEmission = false;
				animOnce = false;
				music_sounds_story.numSoundStory = 22;
				createSmth("particles/story/artifact_lightnings", 80, -160, 200);
				signs.particleSystem.enableEmission = false;
				textStory.animation.Play("text_fadeIn");
				textStory2.animation.Play("text_fadeIn");
				textStory3.animation.Play("text_fadeIn");
				yield return new WaitForSeconds(1f);
				((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = "The artifact exploded and now there are";
				((TextMesh)textStory2.GetComponent(typeof(TextMesh))).text = "strange clouds everywhere. My house is";
				((TextMesh)textStory3.GetComponent(typeof(TextMesh))).text = "destroyed and it saddens me.";
				Vector3 line1Pos = textStory.transform.position;
				line1Pos.y = -278f;
				textStory.transform.position = line1Pos;
				Vector3 line2Pos = textStory2.transform.position;
				line2Pos.y = -308f;
				textStory2.transform.position = line2Pos;
				Vector3 line3Pos = textStory3.transform.position;
				line3Pos.y = -338f;
				textStory3.transform.position = line3Pos;
				// Arms elemAnim; boomAnim, started 1.5 s later, sets the same value again.
				elemAnimOnce = 1;
				h_wizard.wizardAnims = 18;
				yield return new WaitForSeconds(1.5f);
				music_sounds_story.numSoundStory = 23;
				// boomAnim runs as its own coroutine, so this copy of periodStory ends here while
				// the explosion continues.
				StartCoroutine_Auto(boomAnim());
			}
		}
		else if (clickNext == 6)
		{
			if (animOnce)
			{
				textStory.animation.Play("text_fadeIn");
				textStory2.animation.Play("text_fadeIn");
				textStory3.animation.Play("text_fadeIn");
				animOnce = false;
				yield return new WaitForSeconds(1f);
				((TextMesh)textStory.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(EnterYourName.currentName, " help me fix my house!");
				((TextMesh)textStory2.GetComponent(typeof(TextMesh))).text = "I will not be able to do this on my own.";
				Vector3 line1Pos = textStory.transform.position;
				line1Pos.y = -293f;
				textStory.transform.position = line1Pos;
				Vector3 line2Pos = textStory2.transform.position;
				line2Pos.y = -323f;
				textStory2.transform.position = line2Pos;
				Vector3 line3Pos = textStory3.transform.position;
				line3Pos.y = -999f;
				textStory3.transform.position = line3Pos;
				// Jumps to 7, which has no branch, so the next accepted Next release gives 8 and
				// exits the scene.
				clickNext = 7;
			}
		}
		else if (clickNext == 8)
		{
			if (animOnce)
			{
				// Setting animOnce false here only stops the fade flags from being set again.
				h_darkScreen.sceneExit = true;
				music_sounds.soundFade = 2;
				animOnce = false;
			}
			// clickNext moves to 9 before the wait, so copies started in later frames match no
			// branch. The level load happens only in this copy, after 2 s.
			clickNext = 9;
			yield return new WaitForSeconds(2f);
			h_darkScreen.sceneExit = false;
			Application.LoadLevel("house_loc_scene");
		}
	}

	/// <summary>
	/// Started fresh every frame by Update. Hit boxes are ±40 in x and ±35 in y around Next, and
	/// ±40 in x and ±27 in y around skip, tested against ray1.origin. Hovering changes the texture
	/// and plays sound 1 once per entry. Pressing sets the pressed texture and click. A release
	/// counts only over the same button that was hovered and pressed.
	/// </summary>
	public virtual IEnumerator BtnClick()
	{
		if (!click)
		{
			// This takes the else branch only when the pointer is inside Next and Next is
			// unlocked. Otherwise Next's texture is restored, but only if the pointer is outside
			// the box.
			if (!(ray1.origin.x > BTNnext.transform.position.x - 40f) || !(ray1.origin.x < BTNnext.transform.position.x + 40f) || !(ray1.origin.y > BTNnext.transform.position.y - 35f) || !(ray1.origin.y < BTNnext.transform.position.y + 35f) || BTNpressed)
			{
				if (ray1.origin.x < BTNnext.transform.position.x - 40f || ray1.origin.x > BTNnext.transform.position.x + 40f || ray1.origin.y < BTNnext.transform.position.y - 35f || ray1.origin.y > BTNnext.transform.position.y + 35f)
				{
					if (!BTNpressed && soundOnce == 1)
					{
						soundOnce = 0;
						BTNnext.renderer.material.mainTexture = (Texture)Resources.Load("story/button_next");
					}
				}
			}
			else if (soundOnce != 1)
			{
				BTNnext.renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_active");
				music_sounds_story.numSoundStory = 1;
				soundOnce = 1;
			}
			// Skip uses the same hover logic as Next, with its own, shorter box.
			if (!(ray1.origin.x > BTNskip.transform.position.x - 40f) || !(ray1.origin.x < BTNskip.transform.position.x + 40f) || !(ray1.origin.y > BTNskip.transform.position.y - 27f) || !(ray1.origin.y < BTNskip.transform.position.y + 27f) || CancelPressed)
			{
				if (ray1.origin.x < BTNskip.transform.position.x - 40f || ray1.origin.x > BTNskip.transform.position.x + 40f || ray1.origin.y < BTNskip.transform.position.y - 27f || ray1.origin.y > BTNskip.transform.position.y + 27f)
				{
					if (!CancelPressed && soundOnce == 2)
					{
						BTNskip.renderer.material.mainTexture = (Texture)Resources.Load("story/button_skip");
						soundOnce = 0;
					}
				}
			}
			else if (soundOnce != 2)
			{
				BTNskip.renderer.material.mainTexture = (Texture)Resources.Load("story/button_skip_active");
				music_sounds_story.numSoundStory = 1;
				soundOnce = 2;
			}
			// Next is tested before skip, so if the boxes overlapped, a press in both would go to
			// Next.
			if (Input.GetMouseButtonDown(0))
			{
				if (ray1.origin.x > BTNnext.transform.position.x - 40f && ray1.origin.x < BTNnext.transform.position.x + 40f && ray1.origin.y > BTNnext.transform.position.y - 35f && ray1.origin.y < BTNnext.transform.position.y + 35f && !BTNpressed)
				{
					BTNnext.renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_pressed");
					click = true;
					music_sounds_story.numSoundStory = 2;
				}
				else if (ray1.origin.x > BTNskip.transform.position.x - 40f && ray1.origin.x < BTNskip.transform.position.x + 40f && ray1.origin.y > BTNskip.transform.position.y - 27f && ray1.origin.y < BTNskip.transform.position.y + 27f && !CancelPressed)
				{
					BTNskip.renderer.material.mainTexture = (Texture)Resources.Load("story/button_skip_pressed");
					click = true;
					music_sounds_story.numSoundStory = 2;
				}
			}
		}
		// Nothing below runs on a frame without a mouse release.
		if (!Input.GetMouseButtonUp(0))
		{
			yield break;
		}
		// click blocks hover changes between press and release, so soundOnce still names the button
		// pressed. It is cleared on any release, even one outside both buttons.
		bool pressed = click;
		click = false;
		// An accepted Next release locks Next again, restarts the step timer and advances the
		// story. periodStory picks up the new step on this frame or the next, because animOnce is
		// now true.
		if (ray1.origin.x > BTNnext.transform.position.x - 40f && ray1.origin.x < BTNnext.transform.position.x + 40f && ray1.origin.y > BTNnext.transform.position.y - 35f && ray1.origin.y < BTNnext.transform.position.y + 35f && !BTNpressed && pressed && soundOnce == 1)
		{
			BTNnext.renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_blocked");
			timePeriod = 0f;
			clickNext++;
			BTNpressed = true;
			animOnce = true;
		}
		else if (ray1.origin.x > BTNskip.transform.position.x - 40f && ray1.origin.x < BTNskip.transform.position.x + 40f && ray1.origin.y > BTNskip.transform.position.y - 27f && ray1.origin.y < BTNskip.transform.position.y + 27f && !CancelPressed && pressed && soundOnce == 2)
		{
			// CancelPressed is set before the wait, so copies started in later frames cannot
			// accept skip again. Only this copy loads the scene after the 2-second fade.
			BTNskip.renderer.material.mainTexture = (Texture)Resources.Load("story/button_skip");
			CancelPressed = true;
			h_darkScreen.sceneExit = true;
			music_sounds.soundFade = 3;
			yield return new WaitForSeconds(2f);
			h_darkScreen.sceneExit = false;
			Application.LoadLevel("house_loc_scene");
		}
	}

	/// <summary>
	/// ray1 is rebuilt first so that both coroutines test this frame's pointer. Each coroutine runs
	/// up to its first yield inside these calls, before elemAnim and the rotations.
	/// </summary>
	public virtual void Update()
	{
		ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
		StartCoroutine_Auto(BtnClick());
		StartCoroutine_Auto(periodStory());
		elemAnim();
		if (!broken)
		{
			// The small gear turns 4 degrees per second and the big gear -1 degree per second
			// about local y, until boomAnim sets broken.
			gear.transform.Rotate(new Vector3(0f, 4f * Time.deltaTime, 0f), Space.Self);
			gearBig.transform.Rotate(new Vector3(0f, -1f * Time.deltaTime, 0f), Space.Self);
		}
		// With multipliers of 1, the hour hand turns -30/3600 degrees per second, which is 30
		// degrees per real hour. The minute hand turns -0.1 degrees per second, which is 6 degrees
		// per real minute, so the clock keeps time from its Start setting.
		clockPointer1.transform.Rotate(new Vector3(0f, 0f, -30f * clockRotateCoef.x * Time.deltaTime / 3600f), Space.Self);
		clockPointer2.transform.Rotate(new Vector3(0f, 0f, -6f * clockRotateCoef.y * Time.deltaTime / 60f), Space.Self);
	}

	public virtual void Main()
	{
	}
}
