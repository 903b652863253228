/*
 * Drives the start menu through Do command strings and then checks three things: text meshes,
 * files in the per-test data folder, and saveGame fields. Several tests edit saveGame directly,
 * set mustSave and wait 0.1 s so the game writes the save. They then call Restart to see what a
 * new run loads from the same folder. Each test here calls FirstProfile before AnotherProfile,
 * except the full-list test, which seeds a saved list instead.
 */
using System.IO;
using UnityScript.Lang;
using Xunit;

// Profiles on the start menu: made at first run or by plus, picked, deleted, and kept by the save across runs.
public class ProfileTests : World
{
	/// <summary>
	/// Prefix of the players window's objects, joined with a child's name.
	/// </summary>
	const string players = "enterYourName/window_Players/";

	/// <summary>
	/// The 3 s wait covers the hello window's arrival; the whole name goes in one "type" command.
	/// </summary>
	static void FirstProfile(string name)
	{
		Do("wait 3", "click enterYourName/window_hello/OK", "wait 1", "type " + name, "click enterYourName/window_all/OK", "wait 0.5");
	}

	static void AnotherProfile(string typed)
	{
		Do("click enterYourName/text_clickHere", "wait 1", "click " + players + "plus", "wait 0.5");
		// Typing turns each backspace into its own key press, so "Bo\b\b" splits into "Bo", "", ""
		// and sends type Bo, Backspace, type, Backspace, type, leaving an empty name.
		Typing(typed);
		Do("click enterYourName/window_all/OK", "wait 0.5");
	}

	[Fact]
	public void FirstRunMakesTheActivePlayerAndTheNextRunGreetsThem()
	{
		FirstProfile("Anna");
		Assert.Equal("Welcome, Anna", Text("enterYourName/text_welcome"));
		Assert.True(File.Exists(Path.Combine(dataPath, "Anna.xml")));
		((Array)saveGame.PlayerOptions[7])[1] = 500;
		saveGame.mustSave = 4;
		Do("wait 0.1");
		// Statics and the engine are reset, but the data folder stays, as on a new run.
		Restart();
		Do("wait 3");
		Assert.Equal("Welcome, Anna", Text("enterYourName/text_welcome"));
		Assert.Equal("Anna", Text(players + "text_player1"));
		Assert.Equal(500, ((Array)saveGame.PlayerOptions[7])[1]);
	}

	[Theory]
	[InlineData("Bo\b\b", "You cannot use this name.")]
	[InlineData("Bo;b", "You cannot use this name.")]
	[InlineData("Anna", "This name already exists.")]
	[InlineData("Carl", "This name already exists.")]
	public void ARefusedNameShowsItsWarning(string typed, string warning)
	{
		// Carl has only a data file and no row in the list, yet the name is still refused.
		File.WriteAllText(Path.Combine(dataPath, "Carl.xml"), "");
		FirstProfile("Anna");
		AnotherProfile(typed);
		Assert.Equal(warning, Text("enterYourName/window_all/warning"));
		// A refused name adds no row, so slot 2 keeps its placeholder.
		Assert.Equal("noName", Text(players + "text_player2"));
	}

	[Fact]
	public void AFullListRefusesANewProfile()
	{
		// All ten slots are filled and P0 made active, then saved and reloaded, so plus finds no
		// free slot.
		for (int i = 0; i < 10; i++) saveGame.PlayerList10[i] = "P" + i;
		saveGame.lastData[1] = "P0";
		saveGame.mustSave = 1;
		Do("wait 0.1");
		Restart();
		Do("wait 3", "click enterYourName/text_clickHere", "wait 1", "click " + players + "plus", "wait 0.1");
		Assert.Equal("Please delete one of the profiles to create a new one.", Text(players + "warning"));
	}

	[Fact]
	public void PickingARowMakesThatPlayerActiveAndCancelKeepsTheCurrentOne()
	{
		FirstProfile("Anna");
		AnotherProfile("Bob");
		// Picking a row and then Cancel must leave the active player unchanged.
		Do("click " + players + "text_player2", "click " + players + "Cancel", "wait 0.5");
		Assert.Equal("Welcome, Anna", Text("enterYourName/text_welcome"));
		Do("click enterYourName/text_clickHere", "wait 1", "click " + players + "text_player2", "click " + players + "OK", "wait 0.5");
		Assert.Equal("Welcome, Bob", Text("enterYourName/text_welcome"));
		// lastData[1] holds the active player's name that the save keeps.
		Assert.Equal("Bob", saveGame.lastData[1]);
	}

	[Fact]
	public void DeletingAProfileRemovesItsDataAndClosesTheGap()
	{
		FirstProfile("Anna");
		AnotherProfile("Bob");
		AnotherProfile("Cid");
		// A cancelled delete must leave Bob in row 2.
		Do("click " + players + "text_player2", "click " + players + "minus", "wait 0.5", "click enterYourName/window_delete/Cancel", "wait 0.5");
		Assert.Equal("Bob", Text(players + "text_player2"));
		Do("click " + players + "text_player2", "click " + players + "minus", "wait 0.5", "click enterYourName/window_delete/OK", "wait 0.5");
		// After Bob is deleted, Cid moves up from row 3 to row 2, and row 3 goes back to noName.
		Assert.Equal("Anna", Text(players + "text_player1"));
		Assert.Equal("Cid", Text(players + "text_player2"));
		Assert.Equal("noName", Text(players + "text_player3"));
		Assert.False(File.Exists(Path.Combine(dataPath, "Bob.xml")));
		Assert.True(File.Exists(Path.Combine(dataPath, "Anna.xml")));
		// The reload shows that the shortened list was saved.
		Restart();
		Do("wait 3");
		Assert.Equal("Cid", Text(players + "text_player2"));
	}
}
