/*
 * Each test makes the player Anna at first run, then sets PlayerOptions rows straight through
 * IList and clicks the menu. It checks scenes, sounds and clips logged in Engine.lines, window
 * positions, and the static flags on window_options. A window counts as closed when its y is above
 * 1000 and open at a fixed y such as 0 or -210. optionsLock is true while a window is open.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// The start menu's buttons and windows, with a player made at first run.
public class StartMenuTests : World
{
	static void Player()
	{
		Do("wait 3", "click enterYourName/window_hello/OK", "wait 1", "type Anna", "click enterYourName/window_all/OK", "wait 1");
	}

	/// <summary>
	/// Reads element 1 of a PlayerOptions row.
	/// </summary>
	static object Option(int row) { return ((IList)saveGame.PlayerOptions[row])[1]; }

	static float Volume(string path) { return Engine.Find(path).transform.GetComponent<AudioSource>().volume; }

	[Theory]
	[InlineData(0, "story_scene")]
	[InlineData(1, "house_loc_scene")]
	public void StartLeavesForTheStoryOrTheHouse(int storySeen, string scene)
	{
		Player();
		((IList)saveGame.PlayerOptions[4])[1] = storySeen;
		Do("move sm_start_buton", "wait 0.5");
		Assert.Contains("sound sm_wizard: audio3", Engine.lines);
		Do("click sm_start_buton", "wait 1.5");
		Assert.Contains("clip sm_wizard/p_glow: glow_out", Engine.lines);
		// At 1.5 s the music is silent and the scene has not changed; by 2.1 s the scene has.
		Assert.Equal(0, Volume("music_sounds_sm/music"));
		Assert.Equal("startMenu_scene", Application.loadedLevelName);
		Do("wait 0.6");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.False(window_options.optionsLock);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData("myHouse1", 0, 0, true)]
	[InlineData("myHouse2", 0, 0, false)]
	[InlineData("myHouse2", 2, 1, true)]
	[InlineData("Cancel", 2, 0, true)]
	public void MyHousesChoosesAnUnlockedHouse(string button, int unlocked, int house, bool closes)
	{
		Player();
		((IList)saveGame.PlayerOptions[6])[1] = unlocked;
		((IList)saveGame.PlayerOptions[2])[1] = "Villa";
		saveGame.mustSave = 0;
		Do("click sm_button_houses", "wait 1", "click window_myHouses/window_Houses/" + button);
		// myHouse1 with 0 unlocked gives 4; Cancel gives 0, and so does the refused myHouse2.
		Assert.Equal(closes && button != "Cancel" ? 4 : 0, saveGame.mustSave);
		Do("wait 1");
		Assert.Equal(house, Option(5));
		Assert.Equal(closes, At("window_myHouses/window_Houses").y > 1000);
		Assert.Equal(!closes, window_options.optionsLock);
		// House 2's label shows its row 2 name only once row 6 is above 0.
		Assert.Equal(unlocked > 0 ? "Villa" : "Locked", Text("window_myHouses/window_Houses/name02"));
		Restart();
		Do("wait 3");
		// The marker's x comes from the saved choice after reload: house 0 gives -170 and house 1
		// gives 0.
		Assert.Equal(house * 170 - 170, At("window_myHouses/window_Houses/active").x);
	}

	[Theory]
	[InlineData("Ho\b\b", "You cannot use this name.")]
	[InlineData("Ho.me", "You cannot use this name.")]
	[InlineData("My Home", "This name already exists.")]
	[InlineData("Cottage", "")]
	public void ANewHouseAsksForItsName(string typed, string warning)
	{
		Player();
		((IList)saveGame.PlayerOptions[6])[1] = 2;
		Do("click sm_button_houses", "wait 1", "click window_myHouses/window_Houses/myHouse2", "wait 0.5");
		Assert.Equal(-210, At("window_myHouses/window_name").y);
		Typing(typed);
		Do("click window_myHouses/window_name/OK", "wait 0.5");
		Assert.Equal(warning, Text("window_myHouses/window_name/warning"));
		// An accepted name goes into row 2; a refused one leaves "Need Name", and row 3 is
		// untouched.
		Assert.Equal(warning == "" ? typed : "Need Name", Option(2));
		Assert.Equal(Option(2), Text("window_myHouses/window_Houses/name02"));
		Assert.Equal("Need Name", Option(3));
		// A refused name keeps the window open and the menu locked.
		Assert.Equal(warning != "", window_options.optionsLock);
	}

	[Fact]
	public void OptionsSetTheVolumesAndHints()
	{
		Player();
		Do("click sm_button_options", "wait 1");
		Assert.True(window_options.optionsLock);
		Assert.Equal(0, At("window_options/window_Options").y);
		// Four soundPlus clicks reach 100; five musicMinus clicks reach 0%.
		for (int i = 0; i < 4; i++) Do("click window_options/window_Options/soundPlus");
		for (int i = 0; i < 5; i++) Do("click window_options/window_Options/musicMinus");
		Do("click window_options/window_Options/hints", "click window_options/window_Options/OK", "wait 1");
		Assert.Equal(100, window_options.optionsSound);
		Assert.Equal("0%", Text("window_options/window_Options/musicText"));
		Assert.Equal(0, Volume("music_sounds_sm/music"));
		// The wind source is compared to 0.5 within three decimal places.
		Assert.Equal(0.5f, Volume("music_sounds_sm/env2_wind"), 3);
		Assert.Equal(0, window_options.optionsHints);
		Assert.False(window_options.optionsLock);
		Assert.True(At("window_options/window_Options").y > 1000);
	}

	[Fact]
	public void AnOpenWindowLocksTheMenu()
	{
		Player();
		// With the exit window open, the other buttons do nothing, even after a wait longer than
		// Start's 2.1 s scene change.
		Do("click sm_button_exit", "wait 1", "click sm_button_options", "click sm_button_houses", "click sm_start_buton", "wait 2.5");
		Assert.Equal("startMenu_scene", Application.loadedLevelName);
		Assert.True(At("window_options/window_Options").y > 1000);
		Assert.True(At("window_myHouses/window_Houses").y > 1000);
		Do("click window_exit/window_Exit/no", "wait 1");
		Assert.False(window_options.optionsLock);
		Assert.True(At("window_exit/window_Exit").y > 1000);
	}

	[Fact]
	public void ExitYesQuits()
	{
		Player();
		// The persistent quit object ends the process on OnApplicationQuit: not in the test host.
		Object.Destroy(Engine.Find("quit"));
		Do("click sm_button_exit", "wait 1", "click window_exit/window_Exit/yes");
		// Both the engine's quit flag and its logged "quit" line record the exit.
		Assert.True(Engine.quit);
		Assert.Contains("quit", Engine.lines);
	}
}
