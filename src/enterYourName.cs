/*
 * Runs a Unity profile screen with up to ten player names held in saveGame.PlayerList10, where the
 * text "noName" marks an empty slot; the player can pick, add or delete a profile from the listed
 * rows. Every frame Update builds a ray from the mouse, times the start-up locks on the options
 * menu and plays the warning texts. It then starts the buttons and wHello coroutines, whose hit
 * tests compare that ray's origin with boxes around each button's position. Windows appear or
 * vanish by being moved to a fixed y (200 on screen, 999 or 1111 away) or by their animations, and
 * OnGUI draws a text field only while the name window is open. A typed name goes through
 * changeLength, lastSpace and the checks in newPlayerName before it fills the first empty slot,
 * and results reach saveGame through its lastData, PlayerOptions, deleteList, mustSave and
 * mustLoad fields.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using UnityScript.Lang;


[System.Serializable]
public partial class EnterYourName : MonoBehaviour {

	
	/// <summary>
	/// Name of the active profile, shared with other classes and used as the suffix of every
	/// PlayerPrefs key below; "noName" means no profile is active.
	/// </summary>
	public static string currentName; //юзер ид
	/// <summary>
	/// Appended after the name to the per-house "el..." keys that SaveFirstTime writes, so it must
	/// be set before that call.
	/// </summary>
	public static int currentHouse; //выбраный дом


	string LastPlayer;
	
	/// <summary>
	/// Style passed to the GUI.TextField that OnGUI draws.
	/// </summary>
	public GUIStyle textStyle;
	
	
	/// <summary>
	/// Text of the name field; the placeholder "Enter Name" counts as nothing typed, and
	/// newPlayerName rejects it.
	/// </summary>
	string newName = "Enter Name";
	
	
	/// <summary>
	/// OK button of the name-entry window; releasing the mouse over it runs newPlayerName.
	/// </summary>
	Transform OK;
	
	/// <summary>
	/// Greeting that Start and the welcomeChange step in Update write as "Welcome, " plus
	/// currentName.
	/// </summary>
	Transform welcomeText;
	/// <summary>
	/// Clicking inside a box around this text opens the players window.
	/// </summary>
	Transform clickText;
	
	/// <summary>
	/// Name-entry window, shown at y 200 and moved to y 1111 once a name is accepted; OnGUI places
	/// the text field from its position.
	/// </summary>
	Transform windowAll;
	/// <summary>
	/// While true, OnGUI draws the name field.
	/// </summary>
	bool windowName;
	

	/// <summary>
	/// Players window; its animations drop it down and raise it, and its local y above 250 is read
	/// as the raised state.
	/// </summary>
	Transform windowPlayers;

	
	/// <summary>
	/// OK, Cancel, plus and minus of the players window are hit-tested only while playerListLock is
	/// false.
	/// </summary>
	Transform OKsmall;
	
	Transform Cancel;
	
	Transform plus;
	Transform minus;

	/// <summary>
	/// Highlight bar moved by textActiveGlow to the selected row.
	/// </summary>
	Transform activeText;
	
	/// <summary>
	/// The ten row texts, filled from saveGame.PlayerList10 by writeList; playerListClick and
	/// nameHide also read their text.
	/// </summary>
	Transform textPlayer1;
	Transform textPlayer2;
	Transform textPlayer3;
	Transform textPlayer4;
	Transform textPlayer5;
	Transform textPlayer6;
	Transform textPlayer7;
	Transform textPlayer8;
	Transform textPlayer9;
	Transform textPlayer10;
	
	/// <summary>
	/// textWarnings belongs to the name window and shows codes 1 and 3; textWarnings2 belongs to
	/// the players window and shows code 2.
	/// </summary>
	Transform textWarnings;
	Transform textWarnings2;



	//help menu:
	Transform windowHello;
	/// <summary>
	/// OK button of the first-launch hello window handled in wHello.
	/// </summary>
	Transform wHelloOk;

	
	/// <summary>
	/// Set to ask Update to refresh the greeting and reset the name field on its next frame.
	/// </summary>
	bool welcomeChange;
	
	
	/// <summary>
	/// Mouse ray rebuilt at the start of each Update; every hit test in this class compares its
	/// origin's x and y with button positions.
	/// </summary>
	Ray ray1; //координаты нажатий
	
	
	
	/// <summary>
	/// True from a mouse press on a button until the next release, which stops the hover textures
	/// from changing meanwhile.
	/// </summary>
	bool click;
	
	bool animWindow;
	
	
	/// <summary>
	/// One-based row of the selected profile, 1 to 10, with 0 for no selection; the delete step
	/// clears slot nameActive-1.
	/// </summary>
	int nameActive=0;
	
	/// <summary>
	/// Copy of the ten row texts that activeName searches; writeList keeps its length at ten.
	/// </summary>
	Array NameList= new Array();
	
	/// <summary>
	/// Makes the first writeList call push ten entries and later calls overwrite them in place.
	/// </summary>
	bool firstLook = true;
	
	/// <summary>
	/// Warning code shown by Update: 0 none, 1 name already exists, 2 no free slot, 3 name not
	/// allowed.
	/// </summary>
	int warningsAnim = 0;
	/// <summary>
	/// Seconds since the current warning began; Update resets it to 0 after 3 s.
	/// </summary>
	float warningsTime = 0;
	
	
	/// <summary>
	/// Tag of the button now showing its hover texture (1 OK, 2 small OK, 3 Cancel, 4 plus, 5
	/// minus, 6 delete OK, 7 delete Cancel, 20 hello OK), so the hover sound plays once per entry
	/// and only that button is restored on leaving.
	/// </summary>
	int soundOnce = 0;
	
	
	/// <summary>
	/// Delete confirmation window, shown at y 200 by the minus button and moved to y 999 by its OK
	/// or Cancel.
	/// </summary>
	Transform windowDelete;
	Transform delOk;
	Transform delCancel;
	
	string keyName;

	
	/// <summary>
	/// Pixel offsets added to the name field's position in OnGUI.
	/// </summary>
	public int XX1 = -13;
	public int YY1 = 0;
	public int XX2 = -15;
	public int YY2 = 0;
	
	/// <summary>
	/// Read only by changeLength; at 0 or 1 the halving there uses exactly half the name's length.
	/// </summary>
	int moreLength=0;
	
	float lengthtime;
	
	/// <summary>
	/// Cleans up newName after each edit in the field. If the length is even and the first half
	/// equals the second half, only the first half is kept. Any result longer than 10 characters is
	/// then cut to its first 10. For example, "AnnaAnna" becomes "Anna", while "Annb" stays as it
	/// is.
	/// </summary>
	public void changeLength(){
		
		string partTwo = "";
		string partAll = null;
		
		// Odd lengths skip the halving, since they cannot be two equal halves.
		if(newName.Length%2==0){
			
			int halfLen=(int)(newName.Length*0.5f);			//нахождение половины
			
			int checkLen=0;
			
			int newHalf;
			
			if(moreLength>1){
				newHalf=(int)((newName.Length+moreLength)*0.5f);

			}else {
				
				newHalf=halfLen;
			}
			
			
			// Counts positions where character i equals character i+newHalf; with newHalf at half
			// the length the index never passes the end, so the else branch is not reached in that
			// case.
			for(int i=0; i<newHalf; i++){
				if(i+newHalf <= newName.Length){
					
					
					if(newName[i]==newName[i+newHalf]){
						checkLen++;
					}
					
				}else{
					checkLen++;
				}
			}
			
			
			
			// For "AnnaAnna", newHalf is 4 and all four pairs match, so checkLen is 4 and the name
			// is halved to "Anna".
			if(checkLen==newHalf){
				
				
				
				for(int i=0; i<newHalf; i++){
					
					// partTwo starts empty, so an emptied name collapses to "" rather than null.
					partTwo=partTwo+newName[i];
				}
				
				newName=partTwo;
				
				
			}
			
			
		}
		
		// Cap of 10 characters: "Abcdefghijkl" becomes "Abcdefghij". partAll starts as null, and
		// adding a char to a null string in C# gives that char as a one-character string.
		if(newName.Length>10){
			
			for(int i=0; i<10; i++){
				
				partAll=partAll+newName[i];
			}
			
			newName=partAll;
		}
		
		
	}
	
	/// <summary>
	/// Sets newName to s without the spaces at its end, so "Anna  " is stored as "Anna"; a name of
	/// spaces only becomes empty, which newPlayerName rejects.
	/// </summary>
	public void lastSpace(string s){
		
		newName=s.TrimEnd(' ');
	}
	
	/// <summary>
	/// The name field of the open name window: keys typed into it replace the "Enter Name"
	/// placeholder, and each change goes through changeLength.
	/// </summary>
	public void OnGUI(){
		if(windowName){
			// The field's x and y come from windowAll's world position plus 640 and 360, with y
			// subtracted because GUI y grows downward, so the field moves with the window. While
			// newName holds the placeholder, the field shows empty.
			string typed = GUI.TextField(new Rect(640+windowAll.position.x+XX1, 360-windowAll.position.y+YY1, 300, 40), newName=="Enter Name" ? "" : newName, textStyle);
			// An empty field while the placeholder is still stored is not treated as an edit, so
			// the placeholder survives until the first real keystroke; any other change is stored
			// and normalised.
			if(typed!=newName && (typed!="" || newName!="Enter Name")){
				newName=typed;
				changeLength();
			}
		}
	}
	

	
	/// <summary>
	/// Latch in newPlayerName that keeps the first empty slot found; the OK release handler resets
	/// it after each attempt.
	/// </summary>
	bool choiceLock=false;
	
	/// <summary>
	/// Set by any failed name check and cleared only by a successful newPlayerName; the OK release
	/// handler reads it to tell success from failure.
	/// </summary>
	bool checkLock = false;
	
	/// <summary>
	/// True while the name window or the delete window is open; it blocks the players window
	/// buttons and freezes the highlight.
	/// </summary>
	bool playerListLock=false;
	
	/// <summary>
	/// Returns true when no "&lt;name&gt;.xml" exists in Application.persistentDataPath. When the
	/// file exists it raises warning 1 and checkLock and returns false, so the name counts as
	/// taken.
	/// </summary>
	public bool checkFileExist(string s){
		
		string path= Application.persistentDataPath+"/"+ s+".xml";
		
		if (System.IO.File.Exists(path)){
			warningsAnim = 1;
			checkLock = true;
			return false;
		}
		
		return true;
		
	}
	
	
	/// <summary>
	/// Writes the starting PlayerPrefs values for profile currentName. Most keys start at 0, Level
	/// and addMode at 1, StudyCount at 1000, and the two house names at "Locked". The fourteen
	/// "el..." keys also carry currentHouse: name "Anna" and house 0 give "elClockAnna0".
	/// </summary>
	public void SaveFirstTime(){									//первое сохранение для юзера
		
		PlayerPrefs.SetInt("movie"+currentName, 0);
		
		PlayerPrefs.SetString("HouseName2"+currentName, "Locked");
		PlayerPrefs.SetString("HouseName3"+currentName, "Locked");
		
		PlayerPrefs.SetInt("HouseHave"+currentName, 0);
		
		
		PlayerPrefs.SetInt("LastHouse"+currentName, 0);
		PlayerPrefs.SetInt("allPointsCount"+currentName, 0);
		PlayerPrefs.SetInt("Level"+currentName, 1);
		
		
		
		
		PlayerPrefs.SetInt("elClock"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elColumn"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elDoor"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elElements"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elFlowers"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elGround"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elLamps"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elRoof"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elStairs"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elSteps"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elWalls"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elWindow"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elWps"+currentName+currentHouse, 0);
		PlayerPrefs.SetInt("elWpsGround"+currentName+currentHouse, 0);
		
		
		
		
		PlayerPrefs.SetInt("FWpoints"+currentName, 0);

		PlayerPrefs.SetInt("Acheve3Houses"+currentName, 0);
		PlayerPrefs.SetInt("Acheve10levels"+currentName, 0);
		PlayerPrefs.SetInt("Acheve50bombs"+currentName, 0);
		PlayerPrefs.SetInt("AcheveClear"+currentName, 0);
		PlayerPrefs.SetInt("AcheveClock"+currentName, 0);
		PlayerPrefs.SetInt("AcheveCrystal"+currentName, 0);
		PlayerPrefs.SetInt("AcheveFireworks"+currentName, 0);
		PlayerPrefs.SetInt("AcheveHouse"+currentName, 0);
		PlayerPrefs.SetInt("AcheveLamp"+currentName, 0);
		PlayerPrefs.SetInt("AcheveMoney"+currentName, 0);
		PlayerPrefs.SetInt("AcheveTree"+currentName, 0);
		
		PlayerPrefs.SetInt("Acheve3HousesStats"+currentName, 0);
		PlayerPrefs.SetInt("Acheve50bombsStats"+currentName, 0);
		PlayerPrefs.SetInt("AcheveClearStats"+currentName, 0);
		PlayerPrefs.SetInt("AcheveCrystalStats"+currentName, 0);
		PlayerPrefs.SetInt("AcheveFireworksStats"+currentName, 0);

		
		PlayerPrefs.SetInt("HiddenMode"+currentName, 0);
		PlayerPrefs.SetInt("HiddenLast"+currentName, 0);
		PlayerPrefs.SetInt("ImageBack"+currentName, 0);
		
		PlayerPrefs.SetInt("GemLevel"+currentName, 0);
		
		PlayerPrefs.SetInt("WantBuyTick"+currentName, 0);
		
		PlayerPrefs.SetInt("addMode"+currentName, 1);
		PlayerPrefs.SetInt("CrystalsHave"+currentName, 0);
		PlayerPrefs.SetInt("CrystalsUsed"+currentName, 0);
		
		PlayerPrefs.SetInt("StudyCount"+currentName, 1000);
		PlayerPrefs.SetInt("StudyRoom"+currentName, 0);
		PlayerPrefs.SetInt("MusicM3"+currentName, 0);
		
		PlayerPrefs.SetInt("StudyBonus"+currentName, 0);
		PlayerPrefs.SetInt("StudyCell"+currentName, 0);
		
		PlayerPrefs.SetInt("TimeMode"+currentName, 0);
		PlayerPrefs.SetInt("SecomdMode"+currentName, 0);
		
		PlayerPrefs.SetInt("Bonus"+currentName, 0);

		PlayerPrefs.SetInt("StudyFreeze"+currentName, 0);
		
		PlayerPrefs.SetInt("Match3Mode"+currentName, 0);
		PlayerPrefs.SetInt("Match3Mix"+currentName, 0);
		
		
		PlayerPrefs.SetInt("FWbrights"+currentName, 0);
		PlayerPrefs.SetInt("StudyBlocks"+currentName, 0);
		PlayerPrefs.SetInt("StudyFallCr"+currentName, 0);

		
		
	}
	

	/// <summary>
	/// Removes the keys that SaveFirstTime writes for currentName, so currentName must name the
	/// profile being removed. The "el..." keys are deleted for houses 0, 1 and 2 by appending those
	/// digits, which matches the keys SaveFirstTime builds with the house number.
	/// </summary>
	public void DeletePlayerData(){
		
		PlayerPrefs.DeleteKey("movie"+currentName);
		
		
		PlayerPrefs.DeleteKey("HouseName2"+currentName);
		PlayerPrefs.DeleteKey("HouseName3"+currentName);
		
		PlayerPrefs.DeleteKey("HouseHave"+currentName);
		
		
		PlayerPrefs.DeleteKey("LastHouse"+currentName);
		PlayerPrefs.DeleteKey("allPointsCount"+currentName);
		PlayerPrefs.DeleteKey("Level"+currentName);
		
		
		
		
		PlayerPrefs.DeleteKey("elClock"+currentName+"0");
		PlayerPrefs.DeleteKey("elColumn"+currentName+"0");
		PlayerPrefs.DeleteKey("elDoor"+currentName+"0");
		PlayerPrefs.DeleteKey("elElements"+currentName+"0");
		PlayerPrefs.DeleteKey("elFlowers"+currentName+"0");
		PlayerPrefs.DeleteKey("elGround"+currentName+"0");
		PlayerPrefs.DeleteKey("elLamps"+currentName+"0");
		PlayerPrefs.DeleteKey("elRoof"+currentName+"0");
		PlayerPrefs.DeleteKey("elStairs"+currentName+"0");
		PlayerPrefs.DeleteKey("elSteps"+currentName+"0");
		PlayerPrefs.DeleteKey("elWalls"+currentName+"0");
		PlayerPrefs.DeleteKey("elWindow"+currentName+"0");
		PlayerPrefs.DeleteKey("elWps"+currentName+"0");
		PlayerPrefs.DeleteKey("elWpsGround"+currentName+"0");
		
		
		
		PlayerPrefs.DeleteKey("elClock"+currentName+"1");
		PlayerPrefs.DeleteKey("elColumn"+currentName+"1");
		PlayerPrefs.DeleteKey("elDoor"+currentName+"1");
		PlayerPrefs.DeleteKey("elElements"+currentName+"1");
		PlayerPrefs.DeleteKey("elFlowers"+currentName+"1");
		PlayerPrefs.DeleteKey("elGround"+currentName+"1");
		PlayerPrefs.DeleteKey("elLamps"+currentName+"1");
		PlayerPrefs.DeleteKey("elRoof"+currentName+"1");
		PlayerPrefs.DeleteKey("elStairs"+currentName+"1");
		PlayerPrefs.DeleteKey("elSteps"+currentName+"1");
		PlayerPrefs.DeleteKey("elWalls"+currentName+"1");
		PlayerPrefs.DeleteKey("elWindow"+currentName+"1");
		PlayerPrefs.DeleteKey("elWps"+currentName+"1");
		PlayerPrefs.DeleteKey("elWpsGround"+currentName+"1");
		
		
		PlayerPrefs.DeleteKey("elClock"+currentName+"2");
		PlayerPrefs.DeleteKey("elColumn"+currentName+"2");
		PlayerPrefs.DeleteKey("elDoor"+currentName+"2");
		PlayerPrefs.DeleteKey("elElements"+currentName+"2");
		PlayerPrefs.DeleteKey("elFlowers"+currentName+"2");
		PlayerPrefs.DeleteKey("elGround"+currentName+"2");
		PlayerPrefs.DeleteKey("elLamps"+currentName+"2");
		PlayerPrefs.DeleteKey("elRoof"+currentName+"2");
		PlayerPrefs.DeleteKey("elStairs"+currentName+"2");
		PlayerPrefs.DeleteKey("elSteps"+currentName+"2");
		PlayerPrefs.DeleteKey("elWalls"+currentName+"2");
		PlayerPrefs.DeleteKey("elWindow"+currentName+"2");
		PlayerPrefs.DeleteKey("elWps"+currentName+"2");
		PlayerPrefs.DeleteKey("elWpsGround"+currentName+"2");
		
		
		PlayerPrefs.DeleteKey("FWpoints"+currentName);
		
		PlayerPrefs.DeleteKey("Acheve3Houses"+currentName);
		PlayerPrefs.DeleteKey("Acheve10levels"+currentName);
		PlayerPrefs.DeleteKey("Acheve50bombs"+currentName);
		PlayerPrefs.DeleteKey("AcheveClear"+currentName);
		PlayerPrefs.DeleteKey("AcheveClock"+currentName);
		PlayerPrefs.DeleteKey("AcheveCrystal"+currentName);
		PlayerPrefs.DeleteKey("AcheveFireworks"+currentName);
		PlayerPrefs.DeleteKey("AcheveHouse"+currentName);
		PlayerPrefs.DeleteKey("AcheveLamp"+currentName);
		PlayerPrefs.DeleteKey("AcheveMoney"+currentName);
		PlayerPrefs.DeleteKey("AcheveTree"+currentName);
		
		PlayerPrefs.DeleteKey("Acheve3HousesStats"+currentName);
		PlayerPrefs.DeleteKey("Acheve50bombsStats"+currentName);
		PlayerPrefs.DeleteKey("AcheveClearStats"+currentName);
		PlayerPrefs.DeleteKey("AcheveCrystalStats"+currentName);
		PlayerPrefs.DeleteKey("AcheveFireworksStats"+currentName);
		
		
		PlayerPrefs.DeleteKey("HiddenMode"+currentName);
		PlayerPrefs.DeleteKey("HiddenLast"+currentName);
		PlayerPrefs.DeleteKey("ImageBack"+currentName);
		
		PlayerPrefs.DeleteKey("GemLevel"+currentName);
		
		PlayerPrefs.DeleteKey("WantBuyTick"+currentName);
		
		PlayerPrefs.DeleteKey("addMode"+currentName);
		PlayerPrefs.DeleteKey("CrystalsHave"+currentName);
		PlayerPrefs.DeleteKey("CrystalsUsed"+currentName);
		
		PlayerPrefs.DeleteKey("StudyCount"+currentName);
		PlayerPrefs.DeleteKey("StudyRoom"+currentName);
		PlayerPrefs.DeleteKey("MusicM3"+currentName);
		
		PlayerPrefs.DeleteKey("StudyBonus"+currentName);
		PlayerPrefs.DeleteKey("StudyCell"+currentName);
		
		PlayerPrefs.DeleteKey("TimeMode"+currentName);
		PlayerPrefs.DeleteKey("SecomdMode"+currentName);
		
		PlayerPrefs.DeleteKey("Bonus"+currentName);
		
		PlayerPrefs.DeleteKey("StudyFreeze"+currentName);
		
		PlayerPrefs.DeleteKey("Match3Mode"+currentName);
		PlayerPrefs.DeleteKey("Match3Mix"+currentName);
		
		
		PlayerPrefs.DeleteKey("FWbrights"+currentName);
		PlayerPrefs.DeleteKey("StudyBlocks"+currentName);
		PlayerPrefs.DeleteKey("StudyFallCr"+currentName);
		
		
		
	}
	

	
	/// <summary>
	/// Finds the child objects by path and loads the active name from saveGame.lastData[1]. The row
	/// texts must be found before writeList, which reads them. The OK, window and button transforms
	/// are found after it, since writeList does not use them.
	/// </summary>
	public void Start () {
	
		textPlayer1 = transform.Find("window_Players/text_player1");
		textPlayer2 = transform.Find("window_Players/text_player2");
		textPlayer3 = transform.Find("window_Players/text_player3");
		textPlayer4 = transform.Find("window_Players/text_player4");
		textPlayer5 = transform.Find("window_Players/text_player5");
		textPlayer6 = transform.Find("window_Players/text_player6");
		textPlayer7 = transform.Find("window_Players/text_player7");
		textPlayer8 = transform.Find("window_Players/text_player8");
		textPlayer9 = transform.Find("window_Players/text_player9");
		textPlayer10 = transform.Find("window_Players/text_player10");
		
		textWarnings = transform.Find("window_all/warning");	
		textWarnings2 = transform.Find("window_Players/warning");	
	
		windowDelete = transform.Find("window_delete");	
	
		delOk = transform.Find("window_delete/OK");	
		delCancel = transform.Find("window_delete/Cancel");	
	
	
		//help menu:
		windowHello = transform.Find("window_hello");
		wHelloOk = transform.Find("window_hello/OK");
	
	
		// Both warning texts get the orange-red colour (1, 0.25, 0) through the material's _Color
		// property; Update applies it again while a warning shows.
		textWarnings.renderer.material.SetVector("_Color", new Vector4(1.0f, 0.25f, 0.0f, 1.0f));
		textWarnings2.renderer.material.SetVector("_Color", new Vector4(1.0f, 0.25f, 0.0f, 1.0f));
		
		
	
		currentName=(string)saveGame.lastData[1];
		
		
		selectName = (string)saveGame.lastData[1];
		
		
		// Clears the menuShopLock flag of the shop menu class when this screen starts.
		h_menu_shop.menuShopLock=false;
		
		
		writeList();
		

		
		OK = transform.Find("window_all/OK");	

		windowAll = transform.Find("window_all");	

		windowPlayers = transform.Find("window_Players");	
		welcomeText = transform.Find("text_welcome");	
		clickText = transform.Find("text_clickHere");	
		
		OKsmall = transform.Find("window_Players/OK");	
		
		Cancel = transform.Find("window_Players/Cancel");	
		
		minus = transform.Find("window_Players/minus");	
		plus = transform.Find("window_Players/plus");	
		activeText = transform.Find("window_Players/active");	
		
		// With no active profile the greeting shows "Welcome, " with no name.
		if(currentName!="noName")welcomeText.GetComponent<TextMesh>().text="Welcome, "+currentName;	 else if(currentName=="noName"){
			welcomeText.GetComponent<TextMesh>().text="Welcome, ";
		}
		

		
		textWarnings.GetComponent<TextMesh>().text=""; 
		textWarnings2.GetComponent<TextMesh>().text=""; 
		 
	
	}
	

	
	/// <summary>
	/// Copies the ten entries of saveGame.PlayerList10 into the row texts and mirrors them into
	/// NameList. It is called after every change to the list so the rows, NameList and saveGame
	/// agree.
	/// </summary>
	public void writeList(){
		
		textPlayer1.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[0];
		textPlayer2.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[1];
		textPlayer3.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[2];
		textPlayer4.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[3];
		textPlayer5.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[4];
		textPlayer6.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[5];
		textPlayer7.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[6];
		textPlayer8.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[7];
		textPlayer9.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[8];
		textPlayer10.GetComponent<TextMesh>().text= (string)saveGame.PlayerList10[9];
		
		
		if(firstLook==true){
			
			// The first call pushes ten entries; every later call overwrites indexes 0 to 9, so
			// NameList never grows past ten.
			NameList.Push(textPlayer1.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer2.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer3.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer4.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer5.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer6.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer7.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer8.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer9.GetComponent<TextMesh>().text);
			NameList.Push(textPlayer10.GetComponent<TextMesh>().text);
			
			
			firstLook=false;
		}
		else if(firstLook==false){
			
			NameList[0]= textPlayer1.GetComponent<TextMesh>().text;
			NameList[1]= textPlayer2.GetComponent<TextMesh>().text;
			NameList[2]= textPlayer3.GetComponent<TextMesh>().text;
			NameList[3]= textPlayer4.GetComponent<TextMesh>().text;
			NameList[4]= textPlayer5.GetComponent<TextMesh>().text;
			NameList[5]= textPlayer6.GetComponent<TextMesh>().text;
			NameList[6]= textPlayer7.GetComponent<TextMesh>().text;
			NameList[7]= textPlayer8.GetComponent<TextMesh>().text;
			NameList[8]= textPlayer9.GetComponent<TextMesh>().text;
			NameList[9]= textPlayer10.GetComponent<TextMesh>().text;
			
			
		}
		
	}
	
	

	/// <summary>
	/// Sets nameActive to the one-based row whose text equals currentName; setting i to 20 ends the
	/// loop at the first match. If currentName is in the third row, nameActive becomes 3. If no row
	/// matches, including when currentName is "noName" and a row is empty, the first such row or
	/// the old value stands.
	/// </summary>
	public void activeName(){												//определение активного юзера
		for(int i=0; i<10; i++){
			if(currentName == (string)NameList[i]){
				nameActive = i+1;
				i=20;
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Returns false and raises warning 3 as soon as the name contains any of the listed
	/// punctuation characters; otherwise it returns true. The name is later used in an .xml file
	/// path and in PlayerPrefs keys.
	/// </summary>
	public bool blackList(string s){
		
		
		string black = ".,\\<>/?'|;:*&^%$#@`~+-[]{}";
		
		
		for(int i=0; i<s.Length; i++){
			for(int j=0; j<black.Length; j++){
				if(s[i]==black[j]){
					warningsAnim = 3;
					checkLock = true;
					return false;
					
				}
			}
		}
		
		return true;
	}

	
	
	
	/// <summary>
	/// Validates newName and, if it passes, stores it in the first empty slot. The checks run in a
	/// fixed order: trailing spaces removed, duplicate or literal "noName", empty or placeholder,
	/// punctuation, then an existing save file. The last two run only while the name is still
	/// valid, so they add no second warning. The caller must reset choiceLock afterwards and reads
	/// checkLock to learn the outcome.
	/// </summary>
	public void newPlayerName(){
		
		
		bool checkThisName = true;
		
		int freeCell=0;
		
		lastSpace(newName);
		
		// Finds the lowest empty slot (freeCell, one-based) and marks the name as taken if it
		// equals any stored name or "noName", which would be read as an empty slot.
		for(int i=1; i<11; i++){				//пробегаем весь список и ищем совпадения и свободного пользователя
			if((string)saveGame.PlayerList10[i-1]=="noName" && choiceLock==false){
				freeCell = i;
				choiceLock=true;
			}
			if(newName==(string)saveGame.PlayerList10[i-1] || newName=="noName"){
				checkThisName = false;
				checkLock = true;
				warningsAnim = 1;
			}
		}
		
		// The empty check comes after the loop, so for an empty name warning 3 replaces any
		// warning 1 set above.
		if(newName==string.Empty || newName=="Enter Name"){
			checkThisName = false;
			checkLock = true;
			warningsAnim = 3;
		}
		
		if(checkThisName) checkThisName = blackList(newName);
		
		if(checkThisName)checkThisName = checkFileExist(newName);
		
		// With freeCell at 0 nothing is stored; the plus button opens this window only when a free
		// slot exists.
		if(checkThisName && freeCell!=0){
			nameActive=freeCell;
			
			
			// An empty first slot means the list was empty, so the new name also becomes the
			// active player, and the greeting is refreshed if the players window is raised.
			if((string)saveGame.PlayerList10[0]=="noName")
			{
				nameActive = 1;
				currentName=newName;
				
				if(windowPlayers.localPosition.y>250) welcomeChange=true;
			}
			
			
			saveGame.PlayerList10[freeCell-1]= newName;				//запись имени в список
			
			
			// Accepted: the name window is moved off screen to y 1111 and windowName is cleared so
			// OnGUI stops drawing the field.
			Vector3 allPos = windowAll.transform.position;
			allPos.y = 1111;
			windowAll.transform.position = allPos;
			
			
			
			music_sounds_sm.numSoundSM = 10;
			windowName = false;
			// The new name becomes the selection and the last-used name in saveGame, but
			// currentName changes only in the empty-list case above.
			selectName = newName;
			
			
			((System.Collections.IList)saveGame.PlayerOptions[1])[1] = newName;
			
			
			saveGame.lastData[1] = selectName;
			
			saveGame.mustSave = 1;
			
			checkLock=false;
		}
		
		
		// Runs on failure too, so the rows always match saveGame.PlayerList10.
		writeList();
		
		
	}
	
	
	/// <summary>
	/// Opens the name window when at least one slot holds "noName" and clears the field to the
	/// placeholder; setting i to 20 ends the search early. With all ten slots filled it raises
	/// warning 2 instead.
	/// </summary>
	public void canCreateNewPlayer(){
		
		bool freeSlot=false;
		for(int i=1; i<11; i++){				//пробегаем весь список и ищем свободное место
			if((string)saveGame.PlayerList10[i-1]=="noName"){
				freeSlot=true;
				i=20;
			}
		}
		
		if(freeSlot){
			Vector3 allPos = windowAll.transform.position;
			allPos.y = 200;
			windowAll.transform.position = allPos;
			music_sounds_sm.numSoundSM = 9;
			windowName = true;
			newName = "Enter Name";
			playerListLock = true;
		}else if(!freeSlot){
			warningsAnim = 2;
		}
		
	}
	

	
	/// <summary>
	/// Shifts every entry after an empty slot one place left and writes "noName" into the last
	/// slot. After a single deletion, ["A","noName","B",...] becomes ["A","B",...,"noName"]. The
	/// outer loop stops at i=9, so an empty last slot is left where it is.
	/// </summary>
	public void moveList(){
		
		for(int i=1; i<10; i++){				//пробегаем весь список и сдвигаем пустые места в конец
			if((string)saveGame.PlayerList10[i-1]=="noName"){
				
				for(int j=i; j<10; j++){
					
					string s=(string)saveGame.PlayerList10[j];
					
					saveGame.PlayerList10[j-1]=s;
					
					if(j+1==10)saveGame.PlayerList10[9]="noName";
					
					
				}
				
			}
		}
		
		
		
		// With no profiles left, firstPlay returns to 0 so Update starts the first-launch hello
		// flow again.
		if((string)saveGame.PlayerList10[0]=="noName"){
			firstPlay = 0;
		}
		
		
		writeList();
		
		saveGame.mustSave = 1;
	}
	
	
	
	/// <summary>
	/// State of the hello window: 0 idle, 1 requested by Update on first launch, 2 shown or about
	/// to be shown.
	/// </summary>
	private int helloHere;
	
	/// <summary>
	/// Started from Update every frame. Up to its first yield, StartCoroutine runs it within that
	/// frame, so the Input.GetMouseButtonDown and GetMouseButtonUp checks see the current frame. It
	/// handles hover, press and release for the name window's OK, the delete window's buttons, the
	/// players window buttons and the text that opens the players window.
	/// </summary>
	public IEnumerator buttons(){

		// Hover pass, skipped while a press is held. Each button has a box around its position: 50
		// by 25 half-sizes for the large OK and Cancel buttons, 35 by 22 for the small ones and 26
		// by 20 for plus and minus.
		if(click==false){
			
			
			if(ray1.origin.x > OK.transform.position.x-50 && ray1.origin.x < OK.transform.position.x+50 && ray1.origin.y > OK.transform.position.y-25 && ray1.origin.y < OK.transform.position.y+25){
				
				if(soundOnce!=1){
					
					OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_active");
					
					
					music_sounds_sm.numSoundSM = 1;
					soundOnce = 1;
					
				}
			} else if (ray1.origin.x < OK.transform.position.x-50 || ray1.origin.x > OK.transform.position.x+50 ||ray1.origin.y < OK.transform.position.y-25 || ray1.origin.y > OK.transform.position.y+25){
				if(soundOnce==1)
				{
					
					OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK");
					
					soundOnce=0;
				}
			}
			
			
			
			if(ray1.origin.x > delOk.transform.position.x-50 && ray1.origin.x < delOk.transform.position.x+50 && ray1.origin.y > delOk.transform.position.y-25 && ray1.origin.y < delOk.transform.position.y+25){
				
				if(soundOnce!=6){
					
					delOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_active");
					
					
					music_sounds_sm.numSoundSM = 1;
					soundOnce = 6;
					
				}
			} else if (ray1.origin.x < delOk.transform.position.x-50 || ray1.origin.x > delOk.transform.position.x+50 ||ray1.origin.y < delOk.transform.position.y-25 || ray1.origin.y > delOk.transform.position.y+25){
				if(soundOnce==6)
				{
					
					delOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK");
					
					soundOnce=0;
				}
			}
			
			
			
			if(ray1.origin.x > delCancel.transform.position.x-50 && ray1.origin.x < delCancel.transform.position.x+50 && ray1.origin.y > delCancel.transform.position.y-25 && ray1.origin.y < delCancel.transform.position.y+25){
				
				if(soundOnce!=7){
					
					delCancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel_active");
					
					
					music_sounds_sm.numSoundSM = 1;
					soundOnce = 7;
					
				}
			} else if (ray1.origin.x < delCancel.transform.position.x-50 || ray1.origin.x > delCancel.transform.position.x+50 ||ray1.origin.y < delCancel.transform.position.y-25 || ray1.origin.y > delCancel.transform.position.y+25){
				if(soundOnce==7)
				{
					
					delCancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel");
					
					soundOnce=0;
				}
			}
			
			
			// The players window buttons react only while no name or delete window is open.
			if(playerListLock==false){
				
				
				if(ray1.origin.x > OKsmall.transform.position.x-35 && ray1.origin.x < OKsmall.transform.position.x+35 && ray1.origin.y > OKsmall.transform.position.y-22 && ray1.origin.y < OKsmall.transform.position.y+22){
					
					if(soundOnce!=2){
						
						OKsmall.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_OK_active");
						
						
						music_sounds_sm.numSoundSM = 1;
						soundOnce = 2;
						
					}
				} else if (ray1.origin.x < OKsmall.transform.position.x-35 || ray1.origin.x > OKsmall.transform.position.x+35 ||ray1.origin.y < OKsmall.transform.position.y-22 || ray1.origin.y > OKsmall.transform.position.y+22){
					if(soundOnce==2)
					{
						
						OKsmall.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_OK");
						
						soundOnce=0;
					}
				}
				
				
				
				
				if(ray1.origin.x > Cancel.transform.position.x-35 && ray1.origin.x < Cancel.transform.position.x+35 && ray1.origin.y > Cancel.transform.position.y-22 && ray1.origin.y < Cancel.transform.position.y+22){
					
					if(soundOnce!=3){
						
						Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_cancel_active");
						
						
						music_sounds_sm.numSoundSM = 1;
						soundOnce = 3;
						
					}
				} else if (ray1.origin.x < Cancel.transform.position.x-35 || ray1.origin.x > Cancel.transform.position.x+35 ||ray1.origin.y < Cancel.transform.position.y-22 || ray1.origin.y > Cancel.transform.position.y+22){
					if(soundOnce==3)
					{
						
						Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_cancel");
						
						soundOnce=0;
					}
				}
				
				
				//------------plus
				
				if(ray1.origin.x > plus.transform.position.x-26 && ray1.origin.x < plus.transform.position.x+26 && ray1.origin.y > plus.transform.position.y-20 && ray1.origin.y < plus.transform.position.y+20){
					
					if(soundOnce!=4){
						
						plus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_plus_active");
						
						
						music_sounds_sm.numSoundSM = 1;
						soundOnce = 4;
						
					}
				} else if (ray1.origin.x < plus.transform.position.x-26 || ray1.origin.x > plus.transform.position.x+26 ||ray1.origin.y < plus.transform.position.y-20 || ray1.origin.y > plus.transform.position.y+20){
					if(soundOnce==4)
					{
						
						plus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_plus");
						
						soundOnce=0;
					}
				}
				
				
				
				//-------------minus
				
				
				if(ray1.origin.x > minus.transform.position.x-26 && ray1.origin.x < minus.transform.position.x+26 && ray1.origin.y > minus.transform.position.y-20 && ray1.origin.y < minus.transform.position.y+20){
					
					if(soundOnce!=5){
						
						minus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_minus_active");
						
						
						music_sounds_sm.numSoundSM = 1;
						soundOnce = 5;
						
					}
				} else if (ray1.origin.x < minus.transform.position.x-26 || ray1.origin.x > minus.transform.position.x+26 ||ray1.origin.y < minus.transform.position.y-20 || ray1.origin.y > minus.transform.position.y+20){
					if(soundOnce==5)
					{
						
						minus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_minus");
						
						soundOnce=0;
					}
				}
				
				
			}
			
			
		}
		
		
		
		
		// Press pass: the button under the mouse shows its pressed texture and sets click until
		// release. The players window buttons form an else-if chain, so one press reaches at most
		// one of them.
		if(Input.GetMouseButtonDown(0)){
			if(ray1.origin.x > OK.transform.position.x-50 && ray1.origin.x < OK.transform.position.x+50 && ray1.origin.y > OK.transform.position.y-25 && ray1.origin.y < OK.transform.position.y+25){
				
				OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_pressed"); 
				
				click=true;
				
				
				music_sounds_sm.numSoundSM = 2;
			}
			if(ray1.origin.x > delOk.transform.position.x-50 && ray1.origin.x < delOk.transform.position.x+50 && ray1.origin.y > delOk.transform.position.y-25 && ray1.origin.y < delOk.transform.position.y+25){
				
				delOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_pressed"); 
				
				click=true;
				
				
				music_sounds_sm.numSoundSM = 2;
			}
			if(ray1.origin.x > delCancel.transform.position.x-50 && ray1.origin.x < delCancel.transform.position.x+50 && ray1.origin.y > delCancel.transform.position.y-25 && ray1.origin.y < delCancel.transform.position.y+25){
				
				delCancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel_pressed"); 
				
				click=true;
				
				
				music_sounds_sm.numSoundSM = 2;
			}
			
			if(playerListLock==false){
				
				if(ray1.origin.x > OKsmall.transform.position.x-35 && ray1.origin.x < OKsmall.transform.position.x+35 && ray1.origin.y > OKsmall.transform.position.y-22 && ray1.origin.y < OKsmall.transform.position.y+22){
					
					OKsmall.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_OK_pressed"); 
					
					click=true;
					
					
					music_sounds_sm.numSoundSM = 2;
				}else if(ray1.origin.x > Cancel.transform.position.x-35 && ray1.origin.x < Cancel.transform.position.x+35 && ray1.origin.y > Cancel.transform.position.y-22 && ray1.origin.y < Cancel.transform.position.y+22){
					
					Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_cancel_pressed"); 
					
					click=true;
					
					
					music_sounds_sm.numSoundSM = 2;
				}else if(ray1.origin.x > plus.transform.position.x-26 && ray1.origin.x < plus.transform.position.x+26 && ray1.origin.y > plus.transform.position.y-20 && ray1.origin.y < plus.transform.position.y+20){
					
					plus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_plus_pressed"); 
					
					click=true;
					
					
					music_sounds_sm.numSoundSM = 2;
				}else if(ray1.origin.x > minus.transform.position.x-26 && ray1.origin.x < minus.transform.position.x+26 && ray1.origin.y > minus.transform.position.y-20 && ray1.origin.y < minus.transform.position.y+20){
					
					minus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_minus_pressed"); 
					
					click=true;
					
					
					music_sounds_sm.numSoundSM = 2;
				}
			}
			// The box around the text is uneven, -120 to +130 in x and -20 to +55 in y. It opens
			// the players window only while the options menu is unlocked, and then locks it. The
			// current player is highlighted and preselected, and several counters of other classes
			// are reset to 0.
			if(ray1.origin.x > clickText.transform.position.x-120 && ray1.origin.x < clickText.transform.position.x+130 && ray1.origin.y > clickText.transform.position.y-20 && ray1.origin.y < clickText.transform.position.y+55 && window_options.optionsLock!=true){					//меню имени
				
				window_options.optionsLock=true;
				
				
				
				windowPlayers.animation.Play("win_players_down");
				music_sounds_sm.numSoundSM = 5;
				
				activeName();
				
				
				selectName = EnterYourName.currentName;
				
				
				menu_element_globals.elementsPointer = 0;
				
				match3.bonusLightningCount = 0;
				match3.bonusSwapCount = 0;
				match3.bonusBreakCount = 0;
				match3.C10levels = 0;
				
				h_fireworks_window.BrightHouseFXtime = 0;
				
			}
			
		}
		
		
		
		// Release pass: an action runs when the mouse is released over a button, whatever button
		// was pressed.
		if(Input.GetMouseButtonUp(0)){
			if(ray1.origin.x > OK.transform.position.x-50 && ray1.origin.x < OK.transform.position.x+50 && ray1.origin.y > OK.transform.position.y-25 && ray1.origin.y < OK.transform.position.y+25){
				OK.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK"); 
				
				
				// A warning still showing is cleared at once, so a new attempt starts with no old
				// text.
				if(warningsAnim>0){
					warningsAnim = 0;
					warningsTime = 0;
					
					textWarnings.GetComponent<TextMesh>().text=""; 
					textWarnings2.GetComponent<TextMesh>().text=""; 
				}
				
				
				
				newPlayerName();
				
				// Reset after each attempt so the next newPlayerName searches for a free slot
				// again.
				choiceLock = false;
				
				// On success the value 3 replaces the mustSave 1 set inside newPlayerName, and the
				// players window buttons work again.
				if(checkLock==false){
					
					saveGame.mustSave=3;
					playerListLock=false;
				}
				
				// Ends the first-launch flow after the first profile is created. The options menu
				// unlocks here only if the players window is raised; firstPlay becomes 2 so Update
				// does not start the flow again.
				if(firstPlay==1 && checkLock==false){
					
					
					if(windowPlayers.localPosition.y>250) window_options.optionsLock=false;
					
					
					firstPlay=2;
					
				}
				
				
			}
			
			
			// delete
			
			if(ray1.origin.x > delOk.transform.position.x-50 && ray1.origin.x < delOk.transform.position.x+50 && ray1.origin.y > delOk.transform.position.y-25 && ray1.origin.y < delOk.transform.position.y+25){
				delOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK"); 
				
				
				// Confirmed delete: the window moves off screen and the selected name is passed to
				// saveGame as deleteList (1, name). Its slot, found through nameActive, is set to
				// "noName", no profile stays active, and moveList closes the gap before lastData
				// records "noName". The delete window opens only with nameActive above 0, so
				// nameActive-1 is a valid index.
				Vector3 delPos = windowDelete.transform.position;
				delPos.y = 999;
				windowDelete.transform.position = delPos;
				
				
				
				playerListLock=false;
				
				
				saveGame.deleteList = new Array(1, selectName);
				selectName="noName";
				
				
				saveGame.PlayerList10[nameActive-1]="noName";
				nameActive=0;
				
				currentName="noName";
				
				
				moveList();
				
				
				
				saveGame.lastData[1]=EnterYourName.currentName;
				saveGame.mustSave = 1;
			}
			
			if(ray1.origin.x > delCancel.transform.position.x-50 && ray1.origin.x < delCancel.transform.position.x+50 && ray1.origin.y > delCancel.transform.position.y-25 && ray1.origin.y < delCancel.transform.position.y+25){
				delCancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_Cancel"); 
				
				
				// Cancelled delete: only the window is hidden and the list unlocked; the selection
				// is kept.
				Vector3 cancelPos = windowDelete.transform.position;
				cancelPos.y = 999;
				windowDelete.transform.position = cancelPos;
				
				playerListLock=false;
				
				
			}
			
			
			
			
			if(playerListLock==false){
				
				
				if(ray1.origin.x > OKsmall.transform.position.x-35 && ray1.origin.x < OKsmall.transform.position.x+35 && ray1.origin.y > OKsmall.transform.position.y-22 && ray1.origin.y < OKsmall.transform.position.y+22){
					
					
					OKsmall.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_OK"); 
					
					
					// Choosing an empty row does nothing. Otherwise the selected name becomes the
					// active player, saveGame gets it with mustSave and mustLoad set, and the
					// greeting is refreshed on the next Update.
					if(selectName!="noName"){
						currentName = selectName;
						
						
						windowPlayers.animation.Play("win_players_up");
						
						music_sounds_sm.numSoundSM = 6;
						
						saveGame.lastData[1]=EnterYourName.currentName;
						
						
						((System.Collections.IList)saveGame.PlayerOptions[1])[1] = currentName;
						
						
						
						saveGame.mustSave = 1;
						
						saveGame.mustLoad=1;
						
						
						
						
						welcomeChange=true;
						
						
						
						// The options menu unlocks only 0.2 s after the choice, when this
						// coroutine resumes.
						yield return new WaitForSeconds(0.2f);
						
						window_options.optionsLock=false;
						
						
					}
					
				}else if(ray1.origin.x > Cancel.transform.position.x-35 && ray1.origin.x < Cancel.transform.position.x+35 && ray1.origin.y > Cancel.transform.position.y-22 && ray1.origin.y < Cancel.transform.position.y+22){
					
					
					Cancel.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_cancel"); 
					
					
					
					
					// With no active player Cancel does nothing, so the window can only be left by
					// choosing a profile. Otherwise the window closes and activeName moves the
					// highlight back from any unconfirmed selection to the active player.
					if(currentName!="noName"){
						
						windowPlayers.animation.Play("win_players_up");
						
						music_sounds_sm.numSoundSM = 6;
						saveGame.lastData[1]=EnterYourName.currentName;
						saveGame.mustSave = 1;
						
						
						
						activeName();
						
						yield return new WaitForSeconds(0.1f);
						
						window_options.optionsLock=false;
						
						
						
					}
				}else if(ray1.origin.x > plus.transform.position.x-26 && ray1.origin.x < plus.transform.position.x+26 && ray1.origin.y > plus.transform.position.y-20 && ray1.origin.y < plus.transform.position.y+20){
					
					
					plus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_plus"); 
					
					
					
					canCreateNewPlayer();
					
					// Clears the selection whether or not the name window opened.
					nameActive=0;
					
					
				}else if(ray1.origin.x > minus.transform.position.x-26 && ray1.origin.x < minus.transform.position.x+26 && ray1.origin.y > minus.transform.position.y-20 && ray1.origin.y < minus.transform.position.y+20){
					
					
					minus.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_small_minus"); 
					
					
					
					// The delete window opens only when a row is selected; it also locks the list
					// so the selection cannot change while it is open.
					if(nameActive!=0){
						
						Vector3 minusPos = windowDelete.transform.position;
						minusPos.y = 200;
						windowDelete.transform.position = minusPos;
						
						music_sounds_sm.numSoundSM = 9;
						playerListLock = true;
						
						

					}
					
					
				}
			}
			
			
			// Released anywhere: hover textures update again from the next frame.
			click=false;
		}
		
		
		// Anything after this point runs only when the coroutine is resumed a frame later; all the
		// input handling above has already run in the frame that started it.
		yield return null;
	}
	
	
	
	
	/// <summary>
	/// Name of the row last clicked, or the active player when the window opens; "noName" when an
	/// empty row is chosen or after a delete.
	/// </summary>
	private string selectName;
	
	/// <summary>
	/// On a mouse press, finds the row under the mouse and stores its text and one-based number.
	/// Each row's box spans 50 either side in x and from the row's y up to y+27, the same 27 step
	/// textActiveGlow uses. Empty rows are selectable too, and then selectName becomes "noName".
	/// </summary>
	public void playerListClick(){
		if(Input.GetMouseButtonDown(0)){
			
			
			if(ray1.origin.x > textPlayer1.transform.position.x-50 && ray1.origin.x < textPlayer1.transform.position.x+50 && ray1.origin.y > textPlayer1.transform.position.y-0 && ray1.origin.y < textPlayer1.transform.position.y+27){
				
				selectName = textPlayer1.GetComponent<TextMesh>().text;
				
				
				nameActive=1;
				
				
			}else if(ray1.origin.x > textPlayer2.transform.position.x-50 && ray1.origin.x < textPlayer2.transform.position.x+50 && ray1.origin.y > textPlayer2.transform.position.y-0 && ray1.origin.y < textPlayer2.transform.position.y+27){
				
				selectName = textPlayer2.GetComponent<TextMesh>().text;
				
				
				
				
				nameActive=2;
			}else if(ray1.origin.x > textPlayer3.transform.position.x-50 && ray1.origin.x < textPlayer3.transform.position.x+50 && ray1.origin.y > textPlayer3.transform.position.y-0 && ray1.origin.y < textPlayer3.transform.position.y+27){
				
				selectName = textPlayer3.GetComponent<TextMesh>().text;
				
				
				
				nameActive=3;
			}else if(ray1.origin.x > textPlayer4.transform.position.x-50 && ray1.origin.x < textPlayer4.transform.position.x+50 && ray1.origin.y > textPlayer4.transform.position.y-00 && ray1.origin.y < textPlayer4.transform.position.y+27){
				
				selectName = textPlayer4.GetComponent<TextMesh>().text;
				
				
				nameActive=4;
			}else if(ray1.origin.x > textPlayer5.transform.position.x-50 && ray1.origin.x < textPlayer5.transform.position.x+50 && ray1.origin.y > textPlayer5.transform.position.y-0 && ray1.origin.y < textPlayer5.transform.position.y+27){
				
				selectName = textPlayer5.GetComponent<TextMesh>().text;
				
				
				
				nameActive=5;
			}else if(ray1.origin.x > textPlayer6.transform.position.x-50 && ray1.origin.x < textPlayer6.transform.position.x+50 && ray1.origin.y > textPlayer6.transform.position.y-0 && ray1.origin.y < textPlayer6.transform.position.y+27){
				
				selectName = textPlayer6.GetComponent<TextMesh>().text;
				
				
				nameActive=6;
			}else if(ray1.origin.x > textPlayer7.transform.position.x-50 && ray1.origin.x < textPlayer7.transform.position.x+50 && ray1.origin.y > textPlayer7.transform.position.y-0 && ray1.origin.y < textPlayer7.transform.position.y+27){
				
				selectName = textPlayer7.GetComponent<TextMesh>().text;
				
				
				nameActive=7;
			}else if(ray1.origin.x > textPlayer8.transform.position.x-50 && ray1.origin.x < textPlayer8.transform.position.x+50 && ray1.origin.y > textPlayer8.transform.position.y-0 && ray1.origin.y < textPlayer8.transform.position.y+27){
				
				selectName = textPlayer8.GetComponent<TextMesh>().text;  
				
				
				nameActive=8;
			}else if(ray1.origin.x > textPlayer9.transform.position.x-50 && ray1.origin.x < textPlayer9.transform.position.x+50 && ray1.origin.y > textPlayer9.transform.position.y-0 && ray1.origin.y < textPlayer9.transform.position.y+27){
				
				selectName = textPlayer9.GetComponent<TextMesh>().text;
				
				
				
				
				nameActive=9;
			}else if(ray1.origin.x > textPlayer10.transform.position.x-50 && ray1.origin.x < textPlayer10.transform.position.x+50 && ray1.origin.y > textPlayer10.transform.position.y-0 && ray1.origin.y < textPlayer10.transform.position.y+27){
				
				selectName = textPlayer10.GetComponent<TextMesh>().text;
				
				
				nameActive=10;
			}
			
			
		}
		
		
	}
	
	
	
	/// <summary>
	/// Moves the highlight to y = 120 - nameActive*27: row 1 gives 93, row 3 gives 39 and no
	/// selection gives 120. Its z is 15 when nothing or an empty row is selected and -15 for a real
	/// profile. While playerListLock is set it stays where it was.
	/// </summary>
	public void textActiveGlow(){		// подсветка юзера в списке
		
		
		
		if(playerListLock==false){
			
			
			Vector3 glowPos = activeText.transform.localPosition;
			glowPos.y = 120 - nameActive*27;
			activeText.transform.localPosition = glowPos;
			
			if(nameActive ==0 || (nameActive>0 && selectName == "noName")){			//отсутствует выбранный игрок
				
				
				glowPos = activeText.transform.localPosition;
				glowPos.z = 15;
				activeText.transform.localPosition = glowPos;
				
			}else if(nameActive > 0  && selectName != "noName"){			//присутствует выбранный игрок
				
				
				glowPos = activeText.transform.localPosition;
				glowPos.z = -15;
				activeText.transform.localPosition = glowPos;
				
				
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Puts each row at z 10 when its text is "noName" and at z -10 otherwise, so empty and filled
	/// rows sit at different depths. Update calls this only while the players window is below y
	/// 360.
	/// </summary>
	public void nameHide(){ 
		
		Vector3 pos;
		
		pos = textPlayer1.transform.localPosition;
		if(textPlayer1.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer1.transform.localPosition = pos;
		pos = textPlayer2.transform.localPosition;
		if(textPlayer2.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer2.transform.localPosition = pos;
		pos = textPlayer3.transform.localPosition;
		if(textPlayer3.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer3.transform.localPosition = pos;
		pos = textPlayer4.transform.localPosition;
		if(textPlayer4.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer4.transform.localPosition = pos;
		pos = textPlayer5.transform.localPosition;
		if(textPlayer5.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer5.transform.localPosition = pos;
		pos = textPlayer6.transform.localPosition;
		if(textPlayer6.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer6.transform.localPosition = pos;
		pos = textPlayer7.transform.localPosition;
		if(textPlayer7.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer7.transform.localPosition = pos;
		pos = textPlayer8.transform.localPosition;
		if(textPlayer8.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer8.transform.localPosition = pos;
		pos = textPlayer9.transform.localPosition;
		if(textPlayer9.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer9.transform.localPosition = pos;
		pos = textPlayer10.transform.localPosition;
		if(textPlayer10.GetComponent<TextMesh>().text=="noName") pos.z = 10; else pos.z = -10;
		textPlayer10.transform.localPosition = pos;
		
		
	}


	
	

	/// <summary>
	/// Drives the first-launch hello window; like buttons, it is started every frame and does
	/// nothing while helloHere is 0.
	/// </summary>
	public IEnumerator wHello() {
		if(helloHere>0){
			if(helloHere==1){
				
				// helloHere moves to 2 before the wait, so coroutines started on the next frames
				// skip this block and the window is placed only once, 1 s later.
				helloHere=2;
				
				
				yield return new WaitForSeconds(1);
				
				Vector3 helloPos = windowHello.transform.position;
				helloPos.y = 200;
				windowHello.transform.position = helloPos;
				music_sounds_sm.numSoundSM = 9;
				
			}
			
			
			// Same hover, press and release handling as in buttons, with tag 20 in soundOnce for
			// this OK button.
			if(ray1.origin.x > wHelloOk.transform.position.x-50 && ray1.origin.x < wHelloOk.transform.position.x+50 && ray1.origin.y > wHelloOk.transform.position.y-25 && ray1.origin.y < wHelloOk.transform.position.y+25){
				
				if(soundOnce!=20){
					
					wHelloOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_active");
					
					
					
					music_sounds_sm.numSoundSM = 1;
					soundOnce = 20;
					
				}
			} else if (ray1.origin.x < wHelloOk.transform.position.x-50 || ray1.origin.x > wHelloOk.transform.position.x+50 ||ray1.origin.y < wHelloOk.transform.position.y-25 || ray1.origin.y > wHelloOk.transform.position.y+25){
				if(soundOnce==20)
				{
					
					wHelloOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK");
					
					soundOnce=0;
				}
			}
			
			
			
			
			if(Input.GetMouseButtonDown(0)){
				if(ray1.origin.x > wHelloOk.transform.position.x-50 && ray1.origin.x < wHelloOk.transform.position.x+50 && ray1.origin.y > wHelloOk.transform.position.y-25 && ray1.origin.y < wHelloOk.transform.position.y+25){
					
					
					wHelloOk.renderer.material.mainTexture = (Texture)Resources.Load("windows_options/button_OK_pressed"); 
					
					
					
					music_sounds_sm.numSoundSM = 2;
				}
				
				
			}
			
			
			if(Input.GetMouseButtonUp(0)){
				if(ray1.origin.x > wHelloOk.transform.position.x-50 && ray1.origin.x < wHelloOk.transform.position.x+50 && ray1.origin.y > wHelloOk.transform.position.y-25 && ray1.origin.y < wHelloOk.transform.position.y+25){
					
					
					// Closing runs in steps: the window's animation plays, 0.3 s later it is moved
					// off to y 1111, and 0.2 s after that the name window opens with its field
					// while the options menu stays locked.
					windowHello.animation.Play();
					
					helloHere=0;
					music_sounds_sm.numSoundSM = 10;
					
					
					
					yield return new WaitForSeconds(0.3f);
					
					Vector3 hidePos = windowHello.transform.position;
					hidePos.y = 1111;
					windowHello.transform.position = hidePos;
					
					
					yield return new WaitForSeconds(0.2f);
					
					Vector3 allPos = windowAll.transform.position;
					allPos.y = 200;
					windowAll.transform.position = allPos;
					music_sounds_sm.numSoundSM = 9;
					windowName = true;
					
					
					window_options.optionsLock=true;
					
					
				}
				
				
			}
			
			
		}

	}
	
	/// <summary>
	/// First-launch state: 0 not started, 1 hello and name entry running, 2 finished; moveList sets
	/// it back to 0 when the last profile is deleted.
	/// </summary>
	private int firstPlay = 0;
	
	
	/// <summary>
	/// Make the start-up checks in Update run once; firstStart is set by 1.7 s and firstPlayers by
	/// 2 s even when their conditions never held.
	/// </summary>
	private int firstStart = 0;
	private int firstPlayers = 0;
	
	public void Update () {
	
	// Built before any hit test so every check this frame uses the current mouse position.
	ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);	
	
		lengthtime+=Time.deltaTime;
		

	
	// The options menu is held locked for the first 1.2 s of the level.
	if(Time.timeSinceLevelLoad<1.2) window_options.optionsLock=true;
	
	
	// After 1.5 s, with profiles present and a last-used player on record, the options menu is
	// unlocked once.
	if(Time.timeSinceLevelLoad > 1.5f && (string)saveGame.PlayerList10[0]!="noName" && (string)saveGame.lastData[1]!="noName" && firstStart == 0){
		window_options.optionsLock=false;
		firstStart = 1;
	} else if(Time.timeSinceLevelLoad > 1.7f && firstStart == 0) firstStart = 1;
	
	// With an empty list after 1.5 s, the options menu is locked and helloHere is set to 1, which
	// wHello picks up on a later frame.
	if(Time.timeSinceLevelLoad > 1.5f && (string)saveGame.PlayerList10[0]=="noName" && firstPlay==0){						//первый запуск
		window_options.optionsLock=true;
		
		firstPlay = 1;
		
		helloHere=1;
	}
	// Profiles exist but no player is active: drop the players window once so one must be picked.
	// firstPlayers becomes 1 by 2 s either way.
	if(Time.timeSinceLevelLoad > 1.5f && (string)saveGame.PlayerList10[0]!="noName" && (string)saveGame.lastData[1]=="noName" && firstPlayers == 0){
		windowPlayers.animation.Play("win_players_down");
		music_sounds_sm.numSoundSM = 5;
		window_options.optionsLock=true;
		firstPlayers = 1;
	}else if(Time.timeSinceLevelLoad > 2 && firstPlayers == 0) firstPlayers = 1;
	
	
	
	// Applied one frame after a name is chosen or the first profile is created; the field also
	// goes back to the placeholder.
	if(welcomeChange==true){
		
		welcomeText.GetComponent<TextMesh>().text="Welcome, "+currentName;
		
		newName = "Enter Name";
		welcomeChange=false;
		
	}
	
	
	
	// Each warning shows its text for 2 s, with the colour set again every frame. Between 2 and
	// 2.2 s the fade-out animation is started on the matching text. After 3 s the code returns to
	// 0; the text itself is cleared only by the next release over the name window's OK.
	if(warningsAnim > 0){			//анимация появления предупреждений
		
		warningsTime += Time.deltaTime;
		
		if(warningsAnim == 1 && (warningsTime < 2)){			//создано имя, которое уже есть
			
			textWarnings.GetComponent<TextMesh>().text="This name already exists."; 
			textWarnings.renderer.material.SetVector("_Color", new Vector4(1.0f, 0.25f, 0.0f, 1.0f));
			
		} else if(warningsAnim == 2 && (warningsTime < 2)){	//нельзя создать новый профиль (мест нет)
			
			textWarnings2.GetComponent<TextMesh>().text="Please delete one of the profiles to create a new one."; 
			textWarnings2.renderer.material.SetVector("_Color", new Vector4(1.0f, 0.25f, 0.0f, 1.0f));
			
		} else if(warningsAnim == 3 && (warningsTime < 2)){
			
			textWarnings.GetComponent<TextMesh>().text="You cannot use this name."; 
			textWarnings.renderer.material.SetVector("_Color", new Vector4(1.0f, 0.25f, 0.0f, 1.0f));
			
		}
		
		if(warningsTime > 2 && warningsTime < 2.2){					//начинается исчезание
			
			if(warningsAnim == 1 || warningsAnim == 3)textWarnings.animation.Play("text_fadeOut"); else if(warningsAnim == 2)textWarnings2.animation.Play("text_fadeOut");
			
		} else if(warningsTime > 3){								//возврат в дефолтное состояние
			
			warningsAnim=0;
			warningsTime=0;
			
		}
		
	}
	
	
	// Row selection runs before buttons so a press on a row is recorded before the button checks
	// of the same frame.
	playerListClick();
	
		StartCoroutine(buttons());
	textActiveGlow();
	
	StartCoroutine(wHello());
	if(windowPlayers.transform.position.y < 360)	nameHide();
	
	
	}
}
