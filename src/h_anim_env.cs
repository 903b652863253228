/*
 * Animates a scene's environment: a scrolling cloud texture, two gears, clock hands, water and
 * smoke particles, highlight particles, and five cloud vortices with optional snow or rain. Start
 * looks up the child transforms by path, sets the clock hands from the system time, and picks the
 * weather from the saved player and shop options. Update runs every frame and reads the shared
 * buy, shop and fireworks values. Using latch fields, it switches each particle group only when
 * its controlling value changes. It also calls disasterOnOff and starts the cloudsOFF coroutine
 * each frame, which removes one cloud at a time once its cloudsDark entry becomes 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class h_anim_env : MonoBehaviour
{
	private float cloudOffset = 0;

	private float timeGear = 0;

	private Transform clouds;

	private Transform gear;

	private Transform gearBig;

	private Transform gearGrp;

	private Transform gearBigGrp;

	private Transform smoke;

	private Transform water1;

	private Transform water2;

	private Transform water3;

	private Transform water4;

	private Transform water5;

	/// <summary>
	/// Filled from the x, y and z components of the gear's rotation quaternion, not from Euler
	/// angles.
	/// </summary>
	private Vector3 gearCurRot = Vector3.zero;

	private Transform clockPointer1;

	private Transform clockPointer2;

	private Transform clockPointer1grp;

	private Transform clockPointer2grp;

	/// <summary>
	/// x holds the hour and y the minute read from DateTime.Now.
	/// </summary>
	private Vector2 clockTime = Vector2.zero;

	private Transform bright1;

	private Transform bright2;

	private Transform bright3;

	private Transform bright4;

	private Transform bright5;

	private Transform bright6;

	private Transform clockGrp;

	/// <summary>
	/// Per-cloud state shared through a static field, one entry per vortex in cloudList order. 0
	/// means normal, 1 asks cloudsOFF to remove that cloud, and 2 means it has been removed. Start
	/// resets all five entries to 0.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array cloudsDark = new UnityScript.Lang.Array(
		new object[]{
			0,
			0,
			0,
			0,
			0
		});

	/// <summary>
	/// Fifteen entries, three per cloud: the vortex at i*3, its lightning at i*3+1 and its spirals
	/// at i*3+2.
	/// </summary>
	private UnityScript.Lang.Array cloudList = null;

	/// <summary>
	/// Entries 0 to 3 are the two snow systems and their clouds; entries 4 to 7 are rain, drops,
	/// rain lightning and the rain cloud's water.
	/// </summary>
	private UnityScript.Lang.Array snowRainList = null;

	private Transform cloudRain;

	/// <summary>
	/// Latch for the highlight effects: 1 after they are switched on and 2 after they are switched
	/// off, so emission is only set when BrightHouseFXtime crosses zero.
	/// </summary>
	private int brightOnce = 0;

	/// <summary>
	/// Scales the per-frame rotation of the two clock hands in Update. (1, 1) gives real clock
	/// speed; Update switches to (-220, 50) when buyElements[0] is 0.
	/// </summary>
	private Vector2 clockRotateCoef = new Vector2(1, 1);

	/// <summary>
	/// Set to 1 while cloudsOFF is working through a cloud. Coroutines started on later frames then
	/// skip the work until that cloud is finished.
	/// </summary>
	private int fxOnce = 0;

	private int clockOnce = 0;

	private int rainOnce = 0;

	private int snowOnce = 0;

	private int waterOnce = 0;

	private float cloudTime = 0;

	/// <summary>
	/// Array entries are boxed objects of varying numeric type, so they are converted to double
	/// before any comparison.
	/// </summary>
	private static double numberOf(object value)
	{
		return Convert.ToDouble(value);
	}

	/// <summary>
	/// Each option row is read as a list whose element at index 1 holds the value.
	/// </summary>
	private static double optionValue(object row)
	{
		return numberOf(((System.Collections.IList)row)[1]);
	}

	public virtual void Start()
	{
		Camera.main.orthographicSize = 360;
		clouds = transform.Find("sky_clouds_plane");
		gear = transform.Find("gear/grp/gear_plane");
		gearBig = transform.Find("gear_big/grp/gear_big_plane");
		gearGrp = transform.Find("gear/grp");
		gearBigGrp = transform.Find("gear_big/grp");
		gearCurRot = new Vector3(gear.transform.rotation.x, gear.transform.rotation.y, gear.transform.rotation.z);
		smoke = transform.Find("p_smoke");
		water1 = transform.Find("p_water");
		water2 = transform.Find("p_water/p_down");
		water3 = transform.Find("p_water/p_downFlow");
		water4 = transform.Find("p_water/p_downFlow2");
		water5 = transform.Find("p_water/p_main");
		clockPointer1 = transform.Find("clock_grp/clock_pointer1");
		clockPointer2 = transform.Find("clock_grp/clock_pointer2");
		clockPointer1grp = transform.Find("clock_grp/clock_pointer1/grp");
		clockPointer2grp = transform.Find("clock_grp/clock_pointer2/grp");
		bright1 = transform.Find("p_bright");
		bright2 = transform.Find("p_bright/p_lines");
		bright3 = transform.Find("p_bright/p_lines2");
		bright4 = transform.Find("p_bright/p_stars");
		bright5 = transform.Find("p_bright/p_volumeLight");
		bright6 = transform.Find("p_bright/p_dots");
		clockGrp = transform.Find("clock_grp");
		cloudRain = transform.Find("clouds/vortex_03_grp");
		cloudList = new UnityScript.Lang.Array();
		// Cloud index 2 lives under vortex_03_grp, the group that is moved and animated for rain,
		// so its path differs from the others.
		for (int i = 0; i < 5; ++i)
		{
			string cloudPath = null;
			if (i != 2)
			{
				cloudPath = "clouds/p_vortex_0" + (i + 1);
			}
			else
			{
				cloudPath = "clouds/vortex_03_grp/p_vortex_0" + (i + 1);
			}
			cloudList[i * 3] = transform.Find(cloudPath);
			cloudList[i * 3 + 1] = transform.Find(cloudPath + "/p_lightning");
			cloudList[i * 3 + 2] = transform.Find(cloudPath + "/p_spirals");
		}
		snowRainList = new UnityScript.Lang.Array();
		snowRainList[0] = transform.Find("p_snow1");
		snowRainList[1] = transform.Find("p_snow1/p_clouds");
		snowRainList[2] = transform.Find("p_snow2");
		snowRainList[3] = transform.Find("p_snow2/p_clouds");
		snowRainList[4] = transform.Find("clouds/vortex_03_grp/p_vortex_03/p_rain");
		snowRainList[5] = transform.Find("p_drops");
		snowRainList[6] = transform.Find("clouds/vortex_03_grp/p_vortex_03/p_rain/p_lightning");
		snowRainList[7] = transform.Find("clouds/vortex_03_grp/p_water");
		clockTime = new Vector2(DateTime.Now.Hour, DateTime.Now.Minute);
		Vector3 pointer1Angles = clockPointer1.transform.localEulerAngles;
		// The hour hand moves 30 degrees per hour plus half a degree per minute, offset by -70 to
		// match the artwork. At 3:30 this gives -90 - 70 - 15 = -175.
		pointer1Angles.z = -30 * clockTime.x - 70 - 6 * clockTime.y / 12;
		clockPointer1.transform.localEulerAngles = pointer1Angles;
		Vector3 pointer2Angles = clockPointer2.transform.localEulerAngles;
		// The minute hand moves 6 degrees per minute, offset by 91. At 30 minutes this gives -180
		// + 91 = -89.
		pointer2Angles.z = -6 * clockTime.y + 91;
		clockPointer2.transform.localEulerAngles = pointer2Angles;
		cloudsDark = new UnityScript.Lang.Array(
			new object[]{
				0,
				0,
				0,
				0,
				0
			});
		// Each of these five shop options, when nonzero, switches off one cloud's three systems.
		// The order is options 0, 6, 10, 3 and 12 for clouds 0 to 4.
		if (optionValue(saveGame.shopOptions[0]) != 0)
		{
			((Transform)cloudList[0]).particleSystem.enableEmission = false;
			((Transform)cloudList[1]).particleSystem.enableEmission = false;
			((Transform)cloudList[2]).particleSystem.enableEmission = false;
		}
		if (optionValue(saveGame.shopOptions[6]) != 0)
		{
			((Transform)cloudList[3]).particleSystem.enableEmission = false;
			((Transform)cloudList[4]).particleSystem.enableEmission = false;
			((Transform)cloudList[5]).particleSystem.enableEmission = false;
		}
		if (optionValue(saveGame.shopOptions[10]) != 0)
		{
			((Transform)cloudList[6]).particleSystem.enableEmission = false;
			((Transform)cloudList[7]).particleSystem.enableEmission = false;
			((Transform)cloudList[8]).particleSystem.enableEmission = false;
		}
		if (optionValue(saveGame.shopOptions[3]) != 0)
		{
			((Transform)cloudList[9]).particleSystem.enableEmission = false;
			((Transform)cloudList[10]).particleSystem.enableEmission = false;
			((Transform)cloudList[11]).particleSystem.enableEmission = false;
		}
		if (optionValue(saveGame.shopOptions[12]) != 0)
		{
			((Transform)cloudList[12]).particleSystem.enableEmission = false;
			((Transform)cloudList[13]).particleSystem.enableEmission = false;
			((Transform)cloudList[14]).particleSystem.enableEmission = false;
		}
		// PlayerOptions[8] below 6 never gives weather. Snow (2) needs PlayerOptions[32] equal to
		// 1 with the value in [6, 12). Rain (1) needs PlayerOptions[32] equal to 2 with the value
		// in [15, 22). Anything else gives 0.
		if (optionValue(saveGame.PlayerOptions[8]) < 6)
		{
			h_wizard.cloudDisaster = 0;
		}
		else
		{
			if (optionValue(saveGame.PlayerOptions[32]) == 1 && optionValue(saveGame.PlayerOptions[8]) >= 6 && optionValue(saveGame.PlayerOptions[8]) < 12)
			{
				h_wizard.cloudDisaster = 2;
			}
			else
			{
				if (optionValue(saveGame.PlayerOptions[32]) == 2 && optionValue(saveGame.PlayerOptions[8]) >= 15 && optionValue(saveGame.PlayerOptions[8]) < 22)
				{
					h_wizard.cloudDisaster = 1;
				}
				else
				{
					h_wizard.cloudDisaster = 0;
				}
			}
		}
		// This uses the same [15, 22) range as rain, so the rain cloud is repositioned even when
		// PlayerOptions[32] leaves rain off.
		if (optionValue(saveGame.PlayerOptions[8]) >= 15 && optionValue(saveGame.PlayerOptions[8]) < 22)
		{
			cloudRain.transform.position = new Vector3(350, 145, 250);
		}
		((Transform)snowRainList[0]).particleSystem.enableEmission = false;
		((Transform)snowRainList[1]).particleSystem.enableEmission = false;
		((Transform)snowRainList[2]).particleSystem.enableEmission = false;
		((Transform)snowRainList[3]).particleSystem.enableEmission = false;
		((Transform)snowRainList[4]).particleSystem.enableEmission = false;
		((Transform)snowRainList[5]).particleSystem.enableEmission = false;
		((Transform)snowRainList[6]).particleSystem.enableEmission = false;
		((Transform)snowRainList[7]).particleSystem.enableEmission = false;
		// All eight snow and rain systems were just switched off, so only the chosen weather is
		// switched on again. Rain is skipped when shop option 10 has removed cloud 2.
		if (h_wizard.cloudDisaster == 1 && optionValue(saveGame.shopOptions[10]) == 0)
		{
			((Transform)snowRainList[4]).particleSystem.enableEmission = true;
			((Transform)snowRainList[5]).particleSystem.enableEmission = true;
			((Transform)snowRainList[6]).particleSystem.enableEmission = true;
			((Transform)snowRainList[7]).particleSystem.enableEmission = true;
			cloudRain.animation.Play();
			music_sounds.numSound = 31;
		}
		else if (h_wizard.cloudDisaster == 2)
		{
			// Each snow pair follows its cloud: snow1 needs cloud 0 (option 0), and snow2 needs
			// cloud 2 (option 10).
			if (optionValue(saveGame.shopOptions[0]) == 0)
			{
				((Transform)snowRainList[0]).particleSystem.enableEmission = true;
				((Transform)snowRainList[1]).particleSystem.enableEmission = true;
			}
			if (optionValue(saveGame.shopOptions[10]) == 0)
			{
				((Transform)snowRainList[2]).particleSystem.enableEmission = true;
				((Transform)snowRainList[3]).particleSystem.enableEmission = true;
			}
		}
	}

	/// <summary>
	/// Started anew every frame, so the body must be idempotent. It handles only the first cloud,
	/// in index order, whose state is 1. Each branch sets fxOnce before its first wait, marks the
	/// cloud 2 when done and clears fxOnce, so any later clouds marked 1 are handled in later
	/// frames.
	/// </summary>
	public virtual System.Collections.IEnumerator cloudsOFF()
	{
		if ((numberOf(cloudsDark[0]) == 1 || numberOf(cloudsDark[1]) == 1 || numberOf(cloudsDark[2]) == 1 || numberOf(cloudsDark[3]) == 1 || numberOf(cloudsDark[4]) == 1) && fxOnce == 0)
		{
			fxOnce = 1;
			if (numberOf(cloudsDark[0]) == 1)
			{
				yield return new WaitForSeconds(1);
				// Cloud 0's removal re-syncs both clock hands to the current time with the same
				// formulas as Start, then plays their animations.
				clockTime = new Vector2(DateTime.Now.Hour, DateTime.Now.Minute);
				Vector3 pointer1Angles = clockPointer1.transform.localEulerAngles;
				pointer1Angles.z = -30 * clockTime.x - 70 - 6 * clockTime.y / 12;
				clockPointer1.transform.localEulerAngles = pointer1Angles;
				Vector3 pointer2Angles = clockPointer2.transform.localEulerAngles;
				pointer2Angles.z = -6 * clockTime.y + 91;
				clockPointer2.transform.localEulerAngles = pointer2Angles;
				clockPointer1grp.animation.Play();
				clockPointer2grp.animation.Play();
				yield return new WaitForSeconds(1);
				((Transform)cloudList[0]).particleSystem.enableEmission = false;
				((Transform)cloudList[1]).particleSystem.enableEmission = false;
				((Transform)cloudList[2]).particleSystem.enableEmission = false;
				createFX("cloud_deathSmoke", -315, 168, 200);
				cloudsDark[0] = 2;
				fxOnce = 0;
			}
			else if (numberOf(cloudsDark[1]) == 1)
			{
				yield return new WaitForSeconds(1.1f);
				((Transform)cloudList[3]).particleSystem.enableEmission = false;
				((Transform)cloudList[4]).particleSystem.enableEmission = false;
				((Transform)cloudList[5]).particleSystem.enableEmission = false;
				createFX("cloud_deathSmoke", -315, -125, 200);
				cloudsDark[1] = 2;
				fxOnce = 0;
			}
			else if (numberOf(cloudsDark[2]) == 1)
			{
				yield return new WaitForSeconds(1);
				gearGrp.animation.Play();
				gearBigGrp.animation.Play();
				yield return new WaitForSeconds(1);
				((Transform)cloudList[6]).particleSystem.enableEmission = false;
				((Transform)cloudList[7]).particleSystem.enableEmission = false;
				((Transform)cloudList[8]).particleSystem.enableEmission = false;
				// The smoke for cloud 2 appears where the rain cloud currently is, truncated to
				// whole units, because that group may have been moved in Start.
				int snow2x = (int)cloudRain.transform.position.x;
				int snow2y = (int)cloudRain.transform.position.y;
				createFX("cloud_deathSmoke", snow2x, snow2y, 100);
				createFX("buy_walls", 0, 0, 0);
				cloudsDark[2] = 2;
				fxOnce = 0;
			}
			else if (numberOf(cloudsDark[3]) == 1)
			{
				yield return new WaitForSeconds(1.1f);
				((Transform)cloudList[9]).particleSystem.enableEmission = false;
				((Transform)cloudList[10]).particleSystem.enableEmission = false;
				((Transform)cloudList[11]).particleSystem.enableEmission = false;
				createFX("cloud_deathSmoke", 260, 0, 200);
				cloudsDark[3] = 2;
				fxOnce = 0;
			}
			else if (numberOf(cloudsDark[4]) == 1)
			{
				yield return new WaitForSeconds(1.1f);
				((Transform)cloudList[12]).particleSystem.enableEmission = false;
				((Transform)cloudList[13]).particleSystem.enableEmission = false;
				((Transform)cloudList[14]).particleSystem.enableEmission = false;
				createFX("cloud_deathSmoke", 435, -125, 200);
				cloudsDark[4] = 2;
				fxOnce = 0;
			}
		}
		yield return null;
	}

	public virtual void createFX(string path, int x, int y, int z)
	{
		// Prefabs are loaded by name from the house_location folder under Resources and created at
		// the given position with no rotation.
		var fullPath = "house_location/" + path;
		var fxPrefab = (GameObject)Resources.Load(fullPath);
		Instantiate(fxPrefab, new Vector3(x, y, z), Quaternion.Euler(0, 0, 0));
	}

	/// <summary>
	/// Polled every frame. Value 12 turns on both snow pairs and becomes 2, and value 11 turns on
	/// rain with its sound and becomes 10. Because the value changes, each transition runs only
	/// once.
	/// </summary>
	public virtual void disasterOnOff()
	{
		if (h_wizard.cloudDisaster == 12)
		{
			((Transform)snowRainList[0]).particleSystem.enableEmission = true;
			((Transform)snowRainList[1]).particleSystem.enableEmission = true;
			((Transform)snowRainList[2]).particleSystem.enableEmission = true;
			((Transform)snowRainList[3]).particleSystem.enableEmission = true;
			h_wizard.cloudDisaster = 2;
		}
		else
		{
			if (h_wizard.cloudDisaster == 11)
			{
				((Transform)snowRainList[4]).particleSystem.enableEmission = true;
				((Transform)snowRainList[5]).particleSystem.enableEmission = true;
				((Transform)snowRainList[6]).particleSystem.enableEmission = true;
				((Transform)snowRainList[7]).particleSystem.enableEmission = true;
				cloudRain.animation.Play();
				music_sounds.numSound = 31;
				h_wizard.cloudDisaster = 10;
			}
		}
	}

	public virtual void Update()
	{
		// Grows with time, so the sky texture scrolls steadily left at 0.01 texture widths per
		// second.
		cloudOffset = Time.time * -0.01f;
		clouds.renderer.material.mainTextureOffset = new Vector2(cloudOffset, 0);
		if (numberOf(menu_element_globals.buyElements[10]) == 0)
		{
			timeGear = Time.timeSinceLevelLoad;
		}
		else
		{
			if (numberOf(menu_element_globals.buyElements[10]) > 0)
			{
				// Degrees per second about local y: the small gear turns at 4 and the big gear
				// turns the other way at 1.
				gear.transform.Rotate(0, 4 * Time.deltaTime, 0, Space.Self);
				gearBig.transform.Rotate(0, -1 * Time.deltaTime, 0, Space.Self);
			}
		}
		disasterOnOff();
		if (h_wizard.cloudDisaster == 1 && optionValue(saveGame.shopOptions[10]) == 0)
		{
			// While raining, the drops show only when the rain cloud is right of x = 50.
			if (cloudRain.transform.position.x > 50)
			{
				((Transform)snowRainList[5]).particleSystem.enableEmission = true;
			}
			else
			{
				((Transform)snowRainList[5]).particleSystem.enableEmission = false;
			}
		}
		else
		{
			// When shop option 10 has removed cloud 2, all rain is stopped once. If rain was the
			// active weather, the sound value is set to 300 and the weather resets to 0.
			if (optionValue(saveGame.shopOptions[10]) > 0 && rainOnce != 1)
			{
				((Transform)snowRainList[4]).particleSystem.enableEmission = false;
				((Transform)snowRainList[5]).particleSystem.enableEmission = false;
				((Transform)snowRainList[6]).particleSystem.enableEmission = false;
				((Transform)snowRainList[7]).particleSystem.enableEmission = false;
				if (h_wizard.cloudDisaster == 1)
				{
					music_sounds.numSound2 = 300;
					h_wizard.cloudDisaster = 0;
				}
				cloudRain.animation.Stop();
				rainOnce = 1;
			}
		}
		if (optionValue(saveGame.shopOptions[0]) > 0 && snowOnce != 1)
		{
			((Transform)snowRainList[0]).particleSystem.enableEmission = false;
			((Transform)snowRainList[1]).particleSystem.enableEmission = false;
			snowOnce = 1;
		}
		// Two-state latch: waterOnce is 1 while the water is off and 2 while it is on, so emission
		// is only rewritten when buyElements[12] changes between zero and positive.
		if (numberOf(menu_element_globals.buyElements[12]) == 0 && waterOnce != 1)
		{
			smoke.particleSystem.enableEmission = false;
			water1.particleSystem.enableEmission = false;
			water2.particleSystem.enableEmission = false;
			water3.particleSystem.enableEmission = false;
			water4.particleSystem.enableEmission = false;
			water5.particleSystem.enableEmission = false;
			waterOnce = 1;
		}
		else
		{
			if (numberOf(menu_element_globals.buyElements[12]) > 0 && waterOnce != 2)
			{
				smoke.particleSystem.enableEmission = true;
				water1.particleSystem.enableEmission = true;
				water2.particleSystem.enableEmission = true;
				water3.particleSystem.enableEmission = true;
				water4.particleSystem.enableEmission = true;
				water5.particleSystem.enableEmission = true;
				waterOnce = 2;
			}
		}
		// With coefficients (1, 1) the hour hand turns 1/120 degree per second (30 per hour) and
		// the minute hand 1/10 (6 per minute), like a real clock. With (-220, 50) the hour hand
		// runs backward at about 1.83 degrees per second and the minute hand forward at 5.
		clockPointer1.transform.Rotate(0, 0, -1 * clockRotateCoef.x * Time.deltaTime / 120, Space.Self);
		clockPointer2.transform.Rotate(0, 0, -1 * clockRotateCoef.y * Time.deltaTime / 10, Space.Self);
		if (h_fireworks_window.BrightHouseFXtime > 0 && brightOnce != 1)
		{
			bright1.particleSystem.enableEmission = true;
			bright2.particleSystem.enableEmission = true;
			bright3.particleSystem.enableEmission = true;
			bright4.particleSystem.enableEmission = true;
			bright5.particleSystem.enableEmission = true;
			bright6.particleSystem.enableEmission = true;
			brightOnce = 1;
		}
		else if (h_fireworks_window.BrightHouseFXtime <= 0 && brightOnce != 2)
		{
			bright1.particleSystem.enableEmission = false;
			bright2.particleSystem.enableEmission = false;
			bright3.particleSystem.enableEmission = false;
			bright4.particleSystem.enableEmission = false;
			bright5.particleSystem.enableEmission = false;
			bright6.particleSystem.enableEmission = false;
			brightOnce = 2;
		}
		// The clock jumps between a tilted, fast-spinning pose and an upright, real-time pose as
		// buyElements[0] goes between zero and positive. clockOnce makes each pose apply once per
		// change.
		if (numberOf(menu_element_globals.buyElements[0]) == 0 && clockOnce != 1)
		{
			clockGrp.transform.position = new Vector3(-110, 178, 600);
			clockGrp.transform.eulerAngles = new Vector3(0, 0, -7);
			clockRotateCoef = new Vector2(-220, 50);
			clockOnce = 1;
		}
		else
		{
			if (numberOf(menu_element_globals.buyElements[0]) > 0 && clockOnce != 2)
			{
				clockGrp.transform.position = new Vector3(-117.5f, 196.5f, 600);
				clockGrp.transform.eulerAngles = new Vector3(0, 0, 0);
				clockRotateCoef = new Vector2(1, 1);
				clockOnce = 2;
			}
		}
		// A new coroutine is started each frame; fxOnce keeps overlapping runs from handling the
		// same cloud twice.
		StartCoroutine(cloudsOFF());
	}
}
