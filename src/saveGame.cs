using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

/// <summary>
/// The save. Every row of PlayerOptions, shopOptions and achOptions is an Array whose element [1]
/// holds the value (shopOptions: element [house+1]); lastData[1] is the last active player and
/// PlayerList10 holds the ten profile names themselves, "noName" marking an empty slot.
/// </summary>
[System.Serializable]
public class saveGame : MonoBehaviour
{
	[NonSerialized]
	public static Array PlayerOptions;
	[NonSerialized]
	public static Array shopOptions;
	[NonSerialized]
	public static Array achOptions;
	[NonSerialized]
	public static Array PlayerList10 = new Array("noName", "noName", "noName", "noName", "noName", "noName", "noName", "noName", "noName", "noName");
	[NonSerialized]
	public static Array lastData = new Array(0, "noName");
	/// <summary>
	/// [1, name] asks to delete that player's data.
	/// </summary>
	[NonSerialized]
	public static Array deleteList = new Array(0, "noName");
	[NonSerialized]
	public static int mustSave;
	[NonSerialized]
	public static int mustLoad;

	static saveGame()
	{
		newPlayer("noName");
	}

	/// <summary>
	/// Sets the rows of a new player; element [0] of a row is its index. As SaveFirstTime: level [8]
	/// 1, addMode [16] 1, StudyCount [25] 1000, everything else 0, but the house names [2] and [3]
	/// start as "Need Name", the mark window_myHouses asks a name for once the house is unlocked.
	/// </summary>
	public static void newPlayer(string name)
	{
		PlayerOptions = new Array();
		for (int i = 0; i < 33; i++) {
			PlayerOptions.Push(new Array(i, 0));
		}
		((Array)PlayerOptions[1])[1] = name;
		((Array)PlayerOptions[2])[1] = "Need Name";
		((Array)PlayerOptions[3])[1] = "Need Name";
		((Array)PlayerOptions[8])[1] = 1;
		((Array)PlayerOptions[16])[1] = 1;
		((Array)PlayerOptions[25])[1] = 1000;
		shopOptions = new Array();
		for (int i = 0; i < 14; i++) {
			shopOptions.Push(new Array(i, 0, 0, 0));
		}
		achOptions = new Array();
		for (int i = 0; i < 16; i++) {
			achOptions.Push(new Array(i, 0));
		}
	}
}
