using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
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

	/// <summary>
	/// What a file holds: the profile list (PlayerList10, lastData), or a player's rows.
	/// </summary>
	public class saveFile
	{
		public object[] PlayerList10;
		public object[] lastData;
		public object[][] PlayerOptions;
		public object[][] shopOptions;
		public object[][] achOptions;
	}

	/// <summary>
	/// The profile list's file; its name has a dot, which no player name may hold.
	/// </summary>
	static string listPath()
	{
		return Application.persistentDataPath + "/profiles.list";
	}

	static string playerPath(string name)
	{
		return Application.persistentDataPath + "/" + name + ".xml";
	}

	static object[][] rows(Array a)
	{
		object[][] r = new object[a.length][];
		for (int i = 0; i < a.length; i++) {
			r[i] = (object[])new ArrayList((Array)a[i]).ToArray();
		}
		return r;
	}

	static Array rows(object[][] r)
	{
		Array a = new Array();
		foreach (object[] row in r) {
			a.Push(new Array(row));
		}
		return a;
	}

	static void write(string path, saveFile f)
	{
		using (StreamWriter w = new StreamWriter(path)) {
			new XmlSerializer(typeof(saveFile)).Serialize(w, f);
		}
	}

	static saveFile read(string path)
	{
		using (StreamReader r = new StreamReader(path)) {
			return (saveFile)new XmlSerializer(typeof(saveFile)).Deserialize(r);
		}
	}

	static void savePlayer(string name)
	{
		saveFile f = new saveFile();
		f.PlayerOptions = rows(PlayerOptions);
		f.shopOptions = rows(shopOptions);
		f.achOptions = rows(achOptions);
		write(playerPath(name), f);
	}

	/// <summary>
	/// A player with no file yet starts with a new player's rows. The house chosen in My Houses
	/// (row 5) becomes the current house.
	/// </summary>
	static void loadPlayer(string name)
	{
		if (!File.Exists(playerPath(name))) {
			newPlayer(name);
		} else {
			saveFile f = read(playerPath(name));
			PlayerOptions = rows(f.PlayerOptions);
			shopOptions = rows(f.shopOptions);
			achOptions = rows(f.achOptions);
		}
		EnterYourName.currentHouse = Convert.ToInt32(((IList)PlayerOptions[5])[1]);
	}

	static void saveList()
	{
		saveFile f = new saveFile();
		f.PlayerList10 = new ArrayList(PlayerList10).ToArray();
		f.lastData = new ArrayList(lastData).ToArray();
		write(listPath(), f);
	}

	/// <summary>
	/// Loads before any Start reads the rows: the profile list, then the last player's game.
	/// </summary>
	public virtual void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
		if (File.Exists(listPath())) {
			saveFile f = read(listPath());
			PlayerList10 = new Array(f.PlayerList10);
			lastData = new Array(f.lastData);
		}
		if ((string)lastData[1] != "noName") loadPlayer((string)lastData[1]);
	}

	/// <summary>
	/// mustSave 1 writes the profile list; 3 also makes the file of the profile just made (the
	/// last player), with a new player's rows; 4 writes the current player's game. mustLoad 1
	/// loads the current player; deleteList [1, name] deletes that player's file.
	/// </summary>
	public virtual void Update()
	{
		if (mustSave == 1 || mustSave == 3) {
			saveList();
		}
		if (mustSave == 3) {
			Array[] current = { PlayerOptions, shopOptions, achOptions };
			newPlayer((string)lastData[1]);
			savePlayer((string)lastData[1]);
			if ((string)lastData[1] != EnterYourName.currentName) {
				PlayerOptions = current[0];
				shopOptions = current[1];
				achOptions = current[2];
			}
		}
		if (mustSave == 4) {
			savePlayer(EnterYourName.currentName);
		}
		mustSave = 0;
		if (mustLoad == 1) {
			loadPlayer(EnterYourName.currentName);
			mustLoad = 0;
		}
		if ((int)deleteList[0] == 1) {
			File.Delete(playerPath((string)deleteList[1]));
			deleteList = new Array(0, "noName");
		}
	}
}
