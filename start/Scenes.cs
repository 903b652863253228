// The scene table: stands in for the engine's scene files: each scene's objects, the scripts on them and the values the engine would have supplied.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// The persistent objects, then the first scene.
	public static void Begin()
	{
		// Build becomes the engine's scene builder, so each scene name loaded later is routed
		// through the switch in Build. The building flag changes how Put treats roots: while it is
		// set, Put reuses an existing root of the same name.
		Engine.buildScene = Build;
		Engine.building = true;
		// The three kept objects each get their own root at the origin, because their names
		// differ. The saveGame object among them holds the profile list and the current player's
		// rows.
		GameObject[] kept = { Put("save", 0, 0, typeof(saveGame)), Put("quit", 0, 0, typeof(quit)), Put("h_darkScreen", 0, 0, typeof(h_darkScreen)) };
		Engine.building = false;
		// Awake runs on the kept objects only after all three exist, and before the first scene is
		// loaded. As a result, saveGame.Awake has read the profile list and the last player's rows
		// before startMenu_scene builds anything that uses them.
		foreach (GameObject g in kept) Engine.Awake(g);
		Engine.Load("startMenu_scene");
	}

	static void Build(string name)
	{
		// A name that matches no case builds nothing, because the switch has no default.
		switch (name) {
		case "startMenu_scene":
			StartMenu();
			break;
		case "story_scene":
			Story();
			break;
		case "house_loc_scene":
			House();
			break;
		case "fountain_scene":
			Fountain();
			break;
		case "nextLevel_scene":
			NextLevel();
			break;
		case "match3_scene":
			Match3();
			break;
		case "survey_scene":
			Survey();
			break;
		}
	}

	// An object at PATH (a root's name, then children), at a local position, with the scripts given.
	static GameObject Put(string path, float x, float y, params Type[] scripts)
	{
		// Splitting with a count of 2 cuts only at the first slash. For example,
		// "enterYourName/window_all/OK" gives the root "enterYourName" and the child path
		// "window_all/OK".
		string[] parts = path.Split(new char[] { '/' }, 2);
		GameObject root = Engine.Find(parts[0]);
		// A root found by Engine.Find is reused only while Engine.building is true. Otherwise
		// every call starts a new root under parts[0].
		if (root == null || !Engine.building) root = new GameObject(parts[0]);
		// When the path has a child part, it is looked up under the root with transform.Find, and
		// the position and scripts go on that child rather than on the root.
		GameObject g = parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
		// The position is local to the parent, and z is always 0. For example, text_player3 gets
		// (-60, 120 - 27*3) = (-60, 39).
		g.transform.localPosition = new Vector3(x, y, 0);
		return Add(g, scripts);
	}

	static GameObject Add(GameObject g, Type[] scripts)
	{
		// Each script is filled right after it is added, so its blank fields are set before
		// anything else touches it.
		foreach (Type t in scripts) Fill(g.AddComponent(t));
		return g;
	}

	// The Inspector's part: a blank clip named after each sound field, and a plain style.
	static void Fill(Component c)
	{
		// Only public instance fields are visited, and a field that already holds a value is
		// skipped. Values set in a script's own initializers therefore survive.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(c) != null) continue;
			// Each empty AudioClip field gets a clip named after the field itself, so a sound can
			// later be told apart by its field name.
			if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
		}
	}

	// A prefab that Resources.Load hands out: an object named after the path's end, with the scripts given.
	static void Prefab(string path, params Type[] scripts)
	{
		// Every Load runs this lambda again, so each call makes a fresh object with fresh scripts.
		// The name is the text after the last slash: "startMenu/FXfadeIn" gives "FXfadeIn", and a
		// path with no slash keeps the whole path because LastIndexOf returns -1.
		Resources.prefabs[path] = () => Add(new GameObject(path.Substring(path.LastIndexOf('/') + 1)), scripts);
	}

	static void Clip(string clip, float length, float x, float y)
	{
		// Both tables are keyed by clip name, so registering the same name again overwrites its
		// length and end position. For example, wExit_2 ends at y 1111, the height where the
		// windows start, and wExit_1 ends at y 0.
		Animation.lengths[clip] = length;
		Animation.ends[clip] = new Vector3(x, y, 0);
	}

	static void StartMenu()
	{
		Prefab("startMenu/FXfadeIn");
		Prefab("startMenu/FXfadeOut");
		Put("enterYourName", 0, 0, typeof(EnterYourName));
		Put("enterYourName/text_welcome", 0, 300);
		Put("enterYourName/text_clickHere", 0, 250);
		// The windows wait at y 1111, which is where the closing clips (wExit_2, w_hints_up and
		// the like) leave them.
		Put("enterYourName/window_all", 0, 1111);
		Put("enterYourName/window_all/OK", 0, -60);
		Put("enterYourName/window_hello", 0, 1111);
		Put("enterYourName/window_hello/OK", 0, -60);
		Put("enterYourName/window_delete", 0, 1111);
		Put("enterYourName/window_delete/OK", -70, -40);
		Put("enterYourName/window_delete/Cancel", 70, -40);
		// The players window starts at y 800, the end point of win_players_up, while
		// win_players_down brings it to 0.
		Put("enterYourName/window_Players", 0, 800);
		// There is one line for each of the ten PlayerList10 slots. Their y runs from 120-27 = 93
		// for player 1 down to 120-270 = -150 for player 10.
		for (int i = 1; i <= 10; i++) Put("enterYourName/window_Players/text_player" + i, -60, 120 - 27 * i);
		Put("enterYourName/window_Players/OK", -60, -200);
		Put("enterYourName/window_Players/Cancel", 60, -200);
		Put("enterYourName/window_Players/plus", 150, 100);
		Put("enterYourName/window_Players/minus", 150, 40);
		Clip("win_players_down", 0.5f, 0, 0);
		Clip("win_players_up", 0.5f, 0, 800);
		// The four menu buttons stand in one column at x -400, spaced 80 apart from y 0 to -240.
		Put("sm_start_buton", -400, 0, typeof(sm_start_buton));
		Put("sm_button_houses", -400, -80, typeof(sm_button_houses));
		Put("sm_button_options", -400, -160, typeof(sm_button_options));
		Put("sm_button_exit", -400, -240, typeof(sm_button_exit));
		Put("sm_wizard", 400, -100, typeof(sm_wizard));
		Put("window_myHouses", 0, 0, typeof(window_myHouses));
		Put("window_myHouses/window_Houses", 0, 1111);
		Put("window_myHouses/window_Houses/myHouse1", -200, 0);
		Put("window_myHouses/window_Houses/myHouse2", 0, 0);
		Put("window_myHouses/window_Houses/myHouse3", 200, 0);
		Put("window_myHouses/window_Houses/Cancel", 0, -150);
		Put("window_myHouses/window_name", 0, 1111);
		Put("window_myHouses/window_name/OK", 0, -60);
		Clip("wExit_1", 0.5f, 0, 0);
		Clip("wExit_2", 0.5f, 0, 1111);
		Put("music_sounds_sm", 0, 0, typeof(music_sounds_sm));
		Put("unloadResources", 0, 0, typeof(unloadResources));
		StartMenuWindows();
	}

	// The options and exit windows of the start menu.
	static void StartMenuWindows()
	{
		// The child names match the paths that window_options.Start finds under "window_Options".
		Put("window_options", 0, 0, typeof(window_options));
		Put("window_options/window_Options", 0, 1111);
		// With a half width of 26 and half height of 20 in over(), the buttons at x -100, 0 and
		// 100, in rows 60 apart, have boxes that never overlap.
		Put("window_options/window_Options/soundMinus", -100, 60);
		Put("window_options/window_Options/soundText", 0, 60);
		Put("window_options/window_Options/soundPlus", 100, 60);
		Put("window_options/window_Options/musicMinus", -100, 0);
		Put("window_options/window_Options/musicText", 0, 0);
		Put("window_options/window_Options/musicPlus", 100, 0);
		Put("window_options/window_Options/hints", 100, -60);
		Put("window_options/window_Options/OK", 0, -140);
		Put("window_exit", 0, 0, typeof(window_exit));
		Put("window_exit/window_Exit", 0, 1111);
		// yes and no sit 140 apart at x ±70. Because their hover boxes are 86 wide (half width
		// 43), a release can match only one of them.
		Put("window_exit/window_Exit/yes", -70, -40);
		Put("window_exit/window_Exit/no", 70, -40);
	}

	static void Story()
	{
		Prefab("particles/story/explosion");
		Prefab("particles/story/artifact_activate");
		Prefab("particles/story/artifact_lightnings");
		Prefab("story/wizard_mag06");
		Prefab("house_location/wiz_fadeIn");
		Prefab("house_location/wiz_fadeOut");
		Put("movie_new", 0, 0, typeof(movie_new));
		Put("movie_new/button_next", 560, -310);
		Put("movie_new/button_cancel", 560, -230);
		Put("movie_new/text_story01", 0, -278);
		Put("movie_new/text_story02", 0, -308);
		Put("movie_new/text_story03", 0, -338);
		Put("music_sounds_story", 0, 0, typeof(music_sounds_story));
		Put("h_wizard", 0, -200, typeof(h_wizard));
	}

	// The shop's items, in the order of shopOptions and buyElements.
	static readonly string[] shopItems = { "clock", "column", "door", "elements", "flowers", "ground", "lamps", "roof", "stairs", "steps", "walls", "window", "wps", "wps_ground" };

	static void House()
	{
		// Both scripts share one object, changeElements.
		Put("changeElements", 0, 0, typeof(changeElements), typeof(menu_element_globals));
		Put("music_sounds", 0, 0, typeof(music_sounds));
		Put("h_menu_shop", 0, -2, typeof(h_menu_shop));
		Put("h_menu_shop/button_up", 560, -400, typeof(h_button_up));
		Put("h_menu_shop/button_down", 560, -250, typeof(h_button_down));
		Put("h_menu_shop/button_menu", -560, -250, typeof(h_button_menu));
		Put("h_menu_shop/button_help", -560, -320, typeof(h_button_help));
		Put("h_menu_shop/button_start", 560, -320, typeof(h_button_start));
		Put("h_menu_shop/button_fireworks", 450, -250, typeof(h_button_fireworks));
		Put("h_menu_shop/button_pointerL", -420, -314, typeof(h_button_pointerL));
		Put("h_menu_shop/button_pointerR", 320, -314, typeof(h_button_pointerR));
		// The points text and its shadow both start at "000".
		foreach (string t in new string[] { "pointsCount", "pointsCount_shadow" }) Put("h_menu_shop/" + t, 0, -240).transform.GetComponent<TextMesh>().text = "000";
		Clip("GUI_shop_down", 0.5f, 0, -122);
		Clip("GUI_shop_up", 0.5f, 0, -2);
		Clip("GUI_shop_buttonUP1", 0.3f, 560, -200);
		Clip("GUI_shop_buttonUP2", 0.3f, 560, -400);
		// The items: each slot's variant buttons sit in the right column of its hover box, top to bottom.
		for (int k = 0; k < 14; k++) {
			string e = "h_menu_shop/element_" + shopItems[k];
			// The loop index k is both the item's position and its curBr. Its order follows
			// shopItems, and therefore shopOptions.
			menu_element m = (menu_element)Put(e, 0, -316, typeof(menu_element)).GetComponent(typeof(menu_element));
			m.elementTexture = new Texture2D { name = "buy_" + shopItems[k] };
			m.elementTextureActive = new Texture2D { name = "buy_" + shopItems[k] + "_active" };
			m.elementTextureLocked = new Texture2D { name = "buy_" + shopItems[k] + "_locked" };
			m.curPos = m.curBr = k;
			// Prices grow with k. The clock (k 0) costs 100, 200 and 300, and wps_ground (k 13)
			// costs 1400, 2800 and 4200.
			m.price1 = 100 * (k + 1);
			m.price2 = 200 * (k + 1);
			m.price3 = 300 * (k + 1);
			// The three variant buttons are 22 apart at x 59, with y 22, 0 and -22.
			Put(e + "/move/small1", 59, 22);
			Put(e + "/move/small2", 59, 0);
			Put(e + "/move/small3", 59, -22);
			Prefab("house_location/buy_" + shopItems[k]);
		}
		foreach (string fx in new string[] { "magic05", "magic05_clock", "magic05_elem", "magic05_lamps", "magic05_walls", "magic05_wps", "wiz_fadeIn", "wiz_fadeOut", "fw_01_wizard", "fw_02_wizard", "fw_03_wizard", "fw_04_wizard", "fw_02" }) {
			Prefab("house_location/" + fx);
		}
		Put("h_hints_window", 0, 1111, typeof(h_hints_window));
		Put("h_hints_window/OK", 0, -120);
		Put("h_hints_window/buttonL", -150, -120);
		Put("h_hints_window/buttonR", 150, -120);
		// The window opens on the first of the nine hints, as the scene's text lines hold it.
		string[] first = { "You can see all", "achievements and", "their descriptions", "in the trophy room." };
		// Each line i sits at y 90-30i, and its shadow is shifted by (2, -2). For i 1 that gives
		// the text at (0, 60) and the shadow at (2, 58).
		for (int i = 1; i <= 4; i++) {
			Put("h_hints_window/text_line" + i, 0, 90 - 30 * i).transform.GetComponent<TextMesh>().text = first[i - 1];
			Put("h_hints_window/text_line" + i + "_shad", 2, 88 - 30 * i).transform.GetComponent<TextMesh>().text = first[i - 1];
		}
		Clip("w_hints_down", 0.5f, 0, 0);
		Clip("w_hints_up", 0.5f, 0, 1111);
		Put("h_wantBuy_window", 0, 1111, typeof(h_wantBuy_window));
		Put("h_wantBuy_window/OK", -80, -60);
		Put("h_wantBuy_window/Cancel", 80, -60);
		Put("h_wantBuy_window/check", -200, -110);
		Clip("w_wantBuy_down", 0.5f, 0, 100);
		Clip("w_wantBuy_up", 0.5f, 0, 1111);
		// The wizard: his speech bubble shows above the shop, right of the house.
		Put("h_wizard", -15, 0, typeof(h_wizard), typeof(wizPowerUp_study));
		Put("h_wizard/Wizard", 250, -180);
		Clip("speakCloud_start", 0.3f, 330, 80);
		HouseRest();
	}

	// The house's tutorial overlay (with the power-up lessons' particles), environment, lamps, fireworks window, fountain button and hidden-object round.
	static void HouseRest()
	{
		// Like the match-3 scene, the house puts h_studying at y 2222, away from the windows at
		// 1111.
		Put("h_studying", 0, 2222, typeof(h_studying));
		for (int i = 1; i <= 3; i++) Prefab("particles/match3/p_btnBonus" + i);
		Put("h_anim_env", 0, 0, typeof(h_anim_env));
		Prefab("house_location/cloud_deathSmoke");
		Put("lamp_1", -250, 150, typeof(lamp_swing));
		Put("lamp_2", 250, 150, typeof(lamp_swing));
		h_fireworks_window w = (h_fireworks_window)Put("h_fireworks_window", 0, 1111, typeof(h_fireworks_window)).GetComponent(typeof(h_fireworks_window));
		// The four firework prices are 1000, 2000, 3000 and 5000.
		w.price1 = 1000;
		w.price2 = 2000;
		w.price3 = 3000;
		w.price4 = 5000;
		// The x positions, -375+150i, give -225, -75, 75 and 225 for the four firework buttons.
		for (int i = 1; i <= 4; i++) Put("h_fireworks_window/fw" + i, -375 + 150 * i, -60);
		Put("h_fireworks_window/Cancel", 0, -140);
		Clip("w_fireworks_down", 0.5f, 0, 0);
		Clip("w_fireworks_up", 0.5f, 0, 1111);
		Put("h_button_fountain", 570, 300, typeof(h_button_fountain));
		Put("gameMode_hidden", 0, 0, typeof(gameMode_hidden));
		Put("gameMode_hidden/panel", 0, -500);
		Put("gameMode_hidden/panel/skip", 400, 0);
		Put("gameMode_hidden/panel/hint_up", -400, 0);
		Clip("GUI_hidden_up", 0.5f, 0, -300);
		Clip("GUI_hidden_down", 0.5f, 0, -500);
		// There are five shapes with four objects each, so twenty h_hiddenObj objects in all,
		// every one at the local origin.
		foreach (string shape in new string[] { "ball", "c", "square", "star", "triangle" }) {
			for (int i = 1; i <= 4; i++) Put("gameMode_hidden/hiddenObjs/ho_" + shape + "_" + i, 0, 0, typeof(h_hiddenObj));
		}
		Prefab("house_location/hintFX_place");
	}

	static void Fountain()
	{
		Put("fountain_crystals", 0, 0, typeof(fountain_crystals));
		Put("music_sounds", 0, 0, typeof(music_sounds));
		Put("h_wizard", 130, 0, typeof(h_wizard));
		Put("h_wizard/Wizard", 250, -200);
		Prefab("house_location/wiz_fadeIn");
		Prefab("house_location/wiz_fadeOut");
	}

	// The clock effect shown while match3_scene loads.
	static void NextLevel()
	{
		Put("nextlevel", 0, 0, typeof(nextlevel));
		foreach (string fx in new string[] { "p_glow", "p_glow/p_clock", "p_glow/p_pointer", "p_glow/p_points", "p_glow/p_rays", "p_glow/p_rings" }) {
			Put("nextlevel/" + fx, 0, 0);
		}
	}

	// A match-3 level: levels lays out the board before match3 reads it; the gems, cells and effects are prefabs.
	static void Match3()
	{
		// ToString("00") pads the number, giving Gem01 through Gem21. The four bombs are GemBomb01
		// through GemBomb04.
		for (int i = 1; i <= 21; i++) Gem("match3/Gem" + i.ToString("00"), typeof(match3_gem));
		for (int i = 1; i <= 4; i++) Gem("match3/GemBomb0" + i, typeof(match3_gemBomb));
		foreach (string art in new string[] { "cell", "cellDark", "cell_ice", "cell_block1", "cell_block2", "cell_cloud", "field_cell", "lightningChain" }) {
			Prefab("match3/" + art);
		}
		foreach (string fx in new string[] { "p_cell_born", "p_cell_broke", "p_cell1_broke", "p_cell2_broke", "p_cell3_broke", "p_gem_broke", "p_cell_ice_broke", "bombsCreate",
			"p_bomb01", "p_bomb02", "p_bomb_broke", "p_freeze", "p_brightGemBoom", "p_bonusBFlow", "p_bonusFFlow", "p_bonusSFlow", "p_bonusMFlow",
			"p_bonusBreakCursor", "p_bonusSwapCursor1", "p_bonusSwapCursor2", "bonusLightning", "p_moveMode" }) {
			Prefab("particles/match3/" + fx);
		}
		Prefab("particles/match3/p_hint", typeof(m3_hint));
		Prefab("particles/match3/p_hintChaine", typeof(m3_hint));
		// This registers 51 decor prefabs, Level_decor_00 through Level_decor_50.
		for (int i = 0; i <= 50; i++) Prefab("match3/decor/Level_decor_" + i.ToString("00"));
		foreach (string move in new string[] { "D", "L", "R", "U" }) {
			// Four directions with four clips each make 16 drag clips, named move_dragD1 through
			// move_dragU4. Each lasts 0.2 seconds and ends at (0, 0).
			for (int i = 1; i <= 4; i++) Clip("move_drag" + move + i, 0.2f, 0, 0);
		}
		Clip("moveDown", 0.1f, 0, 0);
		Clip("gem_FadeIn", 0.3f, 0, 0);
		Put("levels", 0, 0, typeof(levels));
		// match3 and match3_dragMouse share one object.
		Put("match3", 0, 0, typeof(match3), typeof(match3_dragMouse));
		Put("music_sounds_match3", 0, 0, typeof(music_sounds_match3));
		Match3Controls();
	}

	// The timer, the clock, the power-up and pause buttons on the left, and the windows (hidden above the screen).
	static void Match3Controls()
	{
		// These are the same values as in the start menu, so registering them again leaves the
		// tables unchanged if the menu was built first.
		Clip("wExit_1", 0.5f, 0, 0);
		Clip("wExit_2", 0.5f, 0, 1111);
		Put("m3_timeLine", 0, 330, typeof(m3_timeLine));
		Put("m3_button_clock", -560, 280, typeof(m3_button_clock));
		Put("m3_button_clock/pointer1", 0, 0, typeof(m3_pointer1));
		Put("m3_button_clock/pointer2", 0, 0, typeof(m3_pointer2));
		Put("m3_button_lightning", -560, 193, typeof(m3_button_lightning));
		Put("m3_button_freeze", -560, 99, typeof(m3_button_freeze));
		Put("m3_button_break", -560, 6, typeof(m3_button_break));
		Put("m3_button_pause", -560, -300, typeof(m3_button_pause));
		Put("m3_menu", -560, 0, typeof(m3_menu));
		foreach (string mech in new string[] { "hint", "swap", "lightning", "break" }) {
			// Each mech's left and right halves sit 48 apart, at x -24 and 24.
			Put("m3_menu/mech_" + mech + "/mech_" + mech + "_L", -24, 0);
			Put("m3_menu/mech_" + mech + "/mech_" + mech + "_R", 24, 0);
			Put("m3_menu/button_" + mech + "_lock", 0, 0);
		}
		Put("m3_window_Exit", 0, 1111, typeof(m3_window_Exit));
		Put("m3_window_Exit/darkBack", 0, 0);
		Put("m3_window_Exit/window_Exit/resume", 0, 100);
		Put("m3_window_Exit/window_Exit/restart", 0, 30);
		Put("m3_window_Exit/window_Exit/mode", 0, -40);
		Put("m3_window_Exit/window_Exit/exit", 0, -120);
		Put("m3_window_Exit/window_Modes/relaxed", -100, 20);
		Put("m3_window_Exit/window_Modes/timed", 100, 20);
		Put("m3_window_Exit/window_Modes/cancel", 0, -110);
		// The time-out text starts at y 999, apart from the window parts.
		Put("m3_window_Exit/timeOut_text", 0, 999);
		Put("m3_window_Exit/window_GameModes/chain", -160, 0);
		Put("m3_window_Exit/window_GameModes/mixed", 0, 0);
		Put("m3_window_Exit/window_GameModes/swap", 160, 0);
		Put("m3_window_tryAgain", 0, 1111, typeof(m3_window_tryAgain));
		Put("m3_window_tryAgain/back", -80, -60);
		Put("m3_window_tryAgain/try", 80, -60);
		Put("h_studying", 0, 2222, typeof(h_studying));
		foreach (string part in new string[] { "window", "pointer_grp", "dark", "OK", "icon" }) Put("h_studying/" + part, 0, 0);
		Put("m3_window_howPlay", 0, 2222, typeof(m3_window_howPlay));
		Put("m3_window_howPlay/OK", 0, -150);
	}

	// A gem: its "plane" falls and slides into place, "plane/gem" takes the pointer.
	static void Gem(string path, Type script)
	{
		// Unlike Prefab, this keeps the root script-free. The sound script goes on the "plane"
		// child and the given gem script on "plane/gem", and both are found with transform.Find.
		Resources.prefabs[path] = () => {
			GameObject g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			Add(g.transform.Find("plane").gameObject, new Type[] { typeof(m3_gem_soundMove) });
			Add(g.transform.Find("plane/gem").gameObject, new Type[] { script });
			return g;
		};
	}

	static void Survey()
	{
		// The survey scene has just two objects, each carrying its own script.
		Put("surveyLink", 0, 0, typeof(surveyLink));
		Put("mus_surv", 0, 0, typeof(mus_surv));
	}
}
