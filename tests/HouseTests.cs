/*
 * Drives the house scene through World's Do commands and checks what its scripts leave in static
 * fields, object positions, particle emission and the engine's error list. Each test starts with
 * House, which writes level, last hidden-round level and points into PlayerOptions rows and only
 * then loads house_loc_scene. Tests that need other rows, such as shopOptions or crystals, write
 * them before calling House. They then wait, click or move the pointer, and finish with assertions
 * on the results.
 */
using UnityEngine;
using UnityScript.Lang;
using Xunit;

// The house's tutorial overlay, wizard, environment, lamps, fireworks, fountain button and hidden-object round.
public class HouseTests : World
{
	/// <summary>
	/// Each save row is itself an Array whose slot 1 holds the value; this writes that slot of row
	/// i, as the direct reads at the end of the file do.
	/// </summary>
	static void Row(Array rows, int i, object value) { ((Array)rows[i])[1] = value; }

	// The house of a player at this level, whose last hidden round was at lastLevel, who has seen the fireworks hint.
	static void House(int level, int lastLevel, int points = 0)
	{
		EnterYourName.currentName = "Anna";
		// Row 25 gets 1111 in every house; the three rows after it come from the arguments.
		Row(saveGame.PlayerOptions, 25, 1111);
		Row(saveGame.PlayerOptions, 8, level);
		Row(saveGame.PlayerOptions, 12, lastLevel);
		Row(saveGame.PlayerOptions, 7, points);
		// The scene loads only after every row is written, which is why other rows are set before
		// House is called.
		Do("scene house_loc_scene");
	}

	/// <summary>
	/// Reads the legacy enableEmission flag of the object at path; Engine.Find gives null for a
	/// missing object (see the fireworks test), and then this throws instead of returning false.
	/// </summary>
	static bool Emits(string path) { return Engine.Find(path).transform.GetComponent<ParticleSystem>().enableEmission; }

	[Fact]
	public void TheSnowTutorialShowsAndOKReleasesItsLock()
	{
		// Level 6 with the last round at 5; after 2.5 s the study window shows the snow-disaster
		// texture at y 50 and the shop menu is locked.
		House(6, 5);
		Do("wait 2.5");
		Assert.Equal(111, h_studying.study);
		Assert.Equal(new Vector3(0, 50, 50), At("h_studying"));
		Assert.Equal("windows_options/study_disasterSnow", Engine.Find("h_studying/window").transform.GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(h_menu_shop.menuShopLock);
		// OK moves the window from y 50 to 2222 within 1.1 s and, with it, unlocks shop and door,
		// sets cloudDisaster to 2 and starts snow1.
		Do("click h_studying/OK", "wait 1.1");
		Assert.Equal(2222, At("h_studying").y);
		Assert.False(h_menu_shop.menuShopLock);
		Assert.False(door.LockDoor);
		Assert.Equal(2, h_wizard.cloudDisaster);
		Assert.True(Emits("h_anim_env/p_snow1"));
		Assert.Empty(Engine.errors);
	}

	// A click startles him, but not within 3 s of the last fright, nor while the shop is locked.
	[Theory]
	[InlineData(3.1, false, 3)]
	[InlineData(2.5, false, 0)]
	[InlineData(3.1, true, 0)]
	public void AClickStartlesTheWizard(double pause, bool locked, int state)
	{
		House(1, 0);
		// The first click frightens him (state 3) and 2 s later he is back at 0; the pause from
		// the data row is counted from there, so 3.1 s lets a second fright through and 2.5 s does
		// not.
		Do("wait 2.5", "click h_wizard", "wait 0.1");
		Assert.Equal(3, h_wizard.wizardAnims);
		Assert.StartsWith("house_location/textures/wizard/Afraid/", Engine.Find("h_wizard/Wizard").transform.GetComponent<Renderer>().material.mainTexture.name);
		Do("wait 2");
		Assert.Equal(0, h_wizard.wizardAnims);
		Do("wait " + pause);
		// The lock is set just before the second click, so only that click meets it.
		h_menu_shop.menuShopLock = locked;
		Do("click h_wizard");
		Assert.Equal(state, h_wizard.wizardAnims);
	}

	// The states the code asks of him: a bubble text, a fireworks spell; a click on the bubble hides it.
	[Theory]
	[InlineData(9, 0, "element.", null)]
	[InlineData(6, 14, "to play!", "fw_04_wizard(Clone)")]
	public void TheWizardSpeaksAndCasts(int speak, int anim, string line3, string fx)
	{
		House(1, 0);
		Do("wait 2");
		// The requested speech and animation are written straight into the wizard's fields; half a
		// second later the bubble stands at y 80.
		h_wizard.wizardSpeak = speak;
		h_wizard.wizardAnims = anim;
		Do("wait 0.5");
		Assert.Equal(line3, Text("h_wizard/speak_cloud/text3"));
		Assert.Equal(80, At("h_wizard/speak_cloud").y);
		// Only the spell row expects a spawned effect clone; the speech-only row passes null and
		// skips the check.
		if (fx != null) Assert.NotNull(Engine.Find(fx));
		Do("click h_wizard/speak_cloud");
		Assert.Equal(1999, At("h_wizard/speak_cloud").y);
		Assert.Equal(0, h_wizard.wizardSpeak);
	}

	[Theory]
	[InlineData(1, -117.5, true)]
	[InlineData(0, -110, false)]
	public void TheEnvironmentFollowsTheBoughtItems(int bought, double clockX, bool water)
	{
		// Rows 0 to 13 of shopOptions are all set to the same bought flag before the scene loads.
		for (int k = 0; k < 14; k++) ((Array)saveGame.shopOptions[k])[1] = bought;
		House(1, 0);
		Do("wait 1");
		Assert.Equal((float)clockX, At("h_anim_env/clock_grp").x);
		Assert.Equal(water, Emits("h_anim_env/p_water"));
		// The gear counts as turning when its local y angle is no longer 0 one second in.
		Assert.Equal(water, Engine.Find("h_anim_env/gear/grp/gear_plane").transform.localEulerAngles.y != 0);
		Assert.Equal(!water, Emits("h_anim_env/clouds/p_vortex_01"));
	}

	[Fact]
	public void ALampSwingsWhenThePointerPassesIt()
	{
		House(1, 0);
		// The pointer passes the shop button first, then both lamps; 0.1 s later lamp_1 has a
		// non-zero z angle, and 0.3 s after that the angle differs, so it is still swinging.
		Do("wait 1", "move h_menu_shop/button_menu", "move lamp_1", "move lamp_2", "wait 0.1");
		float swung = Engine.Find("lamp_1").transform.eulerAngles.z;
		Assert.NotEqual(0, swung);
		Do("wait 0.3");
		Assert.NotEqual(swung, Engine.Find("lamp_1").transform.eulerAngles.z);
	}

	[Theory]
	[InlineData(5000, 4000, 6, "")]
	[InlineData(500, 500, 0, "You need")]
	public void TheFireworksWindowSetsOffFireworksForPoints(int points, int left, int anim, string line1)
	{
		House(1, 0, points);
		Do("wait 1");
		// fwEnough holds from 1000 points: 5000 qualifies, 500 does not.
		Assert.Equal(points >= 1000, h_fireworks_window.fwEnough);
		Do("click h_menu_shop/button_fireworks", "wait 0.6");
		Assert.Equal(0, At("h_fireworks_window").y);
		Assert.True(h_menu_shop.menuShopLock);
		// fw1 costs 1000 points when there are enough, so 5000 leaves 4000; with 500 nothing is
		// taken and the wizard's first line reads "You need".
		Do("click h_fireworks_window/fw1");
		Assert.Empty(Engine.errors);
		Assert.Equal(left, match3.allPointsCount);
		Do("wait 0.5");
		// anim 6 marks the row where the fireworks go off: the fw_01 clone exists and the bright
		// particles emit.
		Assert.Equal(anim == 6, Engine.Find("fw_01_wizard(Clone)") != null);
		Assert.Equal(line1, Text("h_wizard/speak_cloud/text1"));
		Assert.Equal(anim == 6, Emits("h_anim_env/p_bright"));
		// Cancel moves the window back to y 1111, unlocks the shop and clears FWwindow.
		Do("click h_fireworks_window/Cancel", "wait 0.6");
		Assert.Equal(1111, At("h_fireworks_window").y);
		Assert.False(h_menu_shop.menuShopLock);
		Assert.Equal(0, h_fireworks_window.FWwindow);
	}

	[Theory]
	[InlineData(1, 300)]
	[InlineData(0, 999)]
	public void TheFountainButtonShowsOnceCrystalsAreFoundAndLeaves(int crystals, float y)
	{
		// With 0 crystals the button sits at y 999 and the test ends; with 1 it sits at 300 and
		// its click loads fountain_scene within 2.1 s.
		Row(saveGame.PlayerOptions, 17, crystals);
		House(1, 0);
		Do("wait 1");
		Assert.Equal(y, At("h_button_fountain").y);
		if (crystals == 0) return;
		Do("click h_button_fountain", "wait 2.1");
		Assert.Equal("fountain_scene", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	// The round runs at ten levels a round and four levels after the last one.
	[Theory]
	[InlineData(4, 0, 2)]
	[InlineData(3, 0, 0)]
	[InlineData(9, 6, 0)]
	public void TheHiddenRoundStartsByTheLevelRule(int level, int lastLevel, int mode)
	{
		// Level 4 after 0 is four levels on, so mode 2 starts with the objects at y 0; 3 after 0
		// and 9 after 6 are three on, so mode stays 0 and the objects stay at 2222.
		House(level, lastLevel);
		Do("wait 1.1");
		Assert.Equal(mode, gameMode_hidden.gameModeHidden);
		Assert.Equal(mode == 2 ? 0 : 2222, At("gameMode_hidden/hiddenObjs").y);
	}

	/// <summary>
	/// Each shape has copies numbered 1 to 4, so a round holds 20 objects.
	/// </summary>
	static readonly string[] objects = { "ball", "c", "square", "star", "triangle" };

	/// <summary>
	/// Clicks every object path except the one given; with null no path matches, so all 20 are
	/// clicked.
	/// </summary>
	static void FindAll(string except)
	{
		foreach (string shape in objects) {
			for (int i = 1; i <= 4; i++) {
				string o = "gameMode_hidden/hiddenObjs/ho_" + shape + "_" + i;
				if (o != except) Do("click " + o);
			}
		}
	}

	[Fact]
	public void TheHintPointsAtARemainingObject()
	{
		House(4, 0);
		Do("wait 1.1");
		FindAll("gameMode_hidden/hiddenObjs/ho_star_2");
		// With only ho_star_2 left the counter reads " 1", with a leading space; the hint then
		// sits at that object's x and y but at z 250.
		Assert.Equal(" 1", Text("gameMode_hidden/panel/count"));
		Do("click gameMode_hidden/panel/hint_up", "wait 2.1");
		Vector3 left = At("gameMode_hidden/hiddenObjs/ho_star_2");
		Assert.Equal(new Vector3(left.x, left.y, 250), At("hintFX_place(Clone)"));
	}

	[Theory]
	[InlineData(false, 1000, 1)]
	[InlineData(true, 0, 0)]
	public void TheHiddenRoundEndsBySkipOrByFindingAll(bool skip, int points, int rounds)
	{
		House(4, 0);
		Do("wait 1.1");
		if (skip) Do("click gameMode_hidden/panel/skip"); else FindAll(null);
		Do("wait 1.2");
		// Skip or full find both save the game within 1.2 s and return mode to 0 2.5 s later; only
		// the full find adds 1000 points and one round in achOptions row 13, while either sets row
		// 12 to the level, 4, and row 11 to 1.
		Assert.True(GameSaved());
		Do("wait 2.5");
		Assert.Equal(0, gameMode_hidden.gameModeHidden);
		Assert.Equal(points, ((Array)saveGame.PlayerOptions[7])[1]);
		Assert.Equal(rounds, ((Array)saveGame.achOptions[13])[1]);
		Assert.Equal(4, ((Array)saveGame.PlayerOptions[12])[1]);
		Assert.Equal(1, ((Array)saveGame.PlayerOptions[11])[1]);
		Assert.Equal(-15, At("h_wizard").x);
		Assert.Empty(Engine.errors);
	}
}
