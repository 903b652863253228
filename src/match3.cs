/*
 * Sets up and tracks a match-3 board in a Unity component, with most board and session state held
 * in fields, many of them static so other scripts can read and change them. Start reads saved
 * player options to choose chain mode or regular mode. It then loads prefabs, works out a height
 * for each column from the level's cell layout, builds the cell grid and then the gem grid, and
 * resets counters before getStatistics loads the saved totals. During play, rememberStatistics
 * counts each cell it is given by gem name. saveAcheves and saveStatistics write those counts back
 * to saveGame.achOptions and saveGame.PlayerOptions. Saved options are list entries whose slot 1
 * holds the value, read and written through the Boo runtime slice helpers.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;
using Boo.Lang.Runtime;

[Serializable]
public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// Number of gem kinds; Start lowers it to 4 when chain mode is on.
    /// </summary>
    int numGems = 6;
    // A loop that draws random cells gives up after ten draws a cell of the board.
    int maxCellDraws { get { return fieldCols * fieldRows * 10; } }
    [NonSerialized] public static int spacing = 48;
    [NonSerialized] public static int offsetX = -280;
    [NonSerialized] public static int offsetY = -280;
    /// <summary>
    /// Holds 29 names; the last eight repeat the first eight in the same order.
    /// </summary>
    [NonSerialized] public static UnityScript.Lang.Array allGems = 
        new UnityScript.Lang.Array(new object[] {
        "Gem01", "Gem08", "Gem18", "Gem06", "Gem02", "Gem04", "Gem03", "Gem10", "Gem05", "Gem19", "Gem07", "Gem09",
        "Gem20", "Gem14", "Gem13", "Gem16", "Gem15", "Gem17", "Gem12", "Gem21", "Gem11", "Gem01", "Gem08", "Gem18", "Gem06", "Gem02", "Gem04", "Gem03", "Gem10"
    });
    [NonSerialized] public static int swappingDone = 2;
    [NonSerialized] public static int pointsCount = 0;
    [NonSerialized] public static int allPointsCount = 0;
    [NonSerialized] public static int allSymbols = 0;
    
    [NonSerialized] public static UnityScript.Lang.Array pointsStatistics;

    /// <summary>
    /// Both start at 0, so the column loop in Start does nothing unless other code sets the size
    /// before Start runs.
    /// </summary>
    [NonSerialized] public static int fieldCols = 0;
    [NonSerialized] public static int fieldRows = 0;
    private int fieldLockedCmin = 5;
    private int fieldLockedCmax = 8;
    private int fieldLockedRmin = 4;
    private int fieldLockedRmax = 7;

    private bool madeMove = true;
    
    private UnityScript.Lang.Array grid;
    private UnityScript.Lang.Array spriteArray;
    private UnityScript.Lang.Array cellArray;
    private UnityScript.Lang.Array cellAliveArray;
    private UnityScript.Lang.Array cellDarkArray;
    private UnityScript.Lang.Array cellBlocksArray;
    [NonSerialized] public static UnityScript.Lang.Array cellCloudArray;
    private UnityScript.Lang.Array BlockedArray;
    private UnityScript.Lang.Array iceCellArray;
    [NonSerialized] public static UnityScript.Lang.Array animFieldArray;
    
    /// <summary>
    /// Start fills one entry per column, indexed by column number.
    /// </summary>
    private UnityScript.Lang.Array HeightArray = new UnityScript.Lang.Array();  
    private GameObject gameSprite;
    private GameObject cellSprite;
    
    private bool isDropping = false;
    private bool isSwapping = false;
    private bool isDragging = true;
    private int cellList;
    private bool lookBombs = true;
    private int cellsCount;
    [NonSerialized] public static int gemsLevel;
    [NonSerialized] public static bool addMode = false;
    [NonSerialized] public static bool MoveCountMode;
    [NonSerialized] public static bool addModeBright = false;
    [NonSerialized] public static int MoveCount;
    [NonSerialized] public static int MoveCountAdd = 0;
    [NonSerialized] public static bool gemActive = false;
    [NonSerialized] public static bool M3Chaine = false;
    [NonSerialized] public static bool cellGlow = false;
    [NonSerialized] public static int brightCount;
    private int brightCountBorn = 0;
    private bool cloudsTrue = false;
    private bool iceTrue = false;
    private int iceCounter = 0;
    private int icePeriod = -10;
    private int icePeriodNeed = 50;

    private UnityScript.Lang.Array resourceAll;

    private int Ccrystal = 0;
    private int Cleaf = 0;
    private int Cladybird = 0;
    private int Ccherry = 0;
    private int Cacorn = 0;
    private int Cberry = 0;
    private int Cflower = 0;
    private int Cbutterfly = 0;
    private int Cbombs = 0;
    [NonSerialized] public static int C10levels = 0;
    private int CshortTime = 0;
    private int CbombsLevel = 0;
    private int C15chips = 0;
    private bool CbombsNon = false;
    private bool C10levelsNon = false;
    private bool CshortTimeNon = false;
    private bool CbombsLevelNon = false;
    private bool C15chipsNon = false;
    private int FWpointsCount = 0;

    private int studyCellFirst = 0;
    private int studyFreezeFirst = 0;

    [NonSerialized] public static int bonusFreezeCount = 0;
    [NonSerialized] public static int bonusLightningCount = 0;
    [NonSerialized] public static int bonusBreakCount = 0;
    [NonSerialized] public static int bonusSwapCount = 0;

    private bool symbolCan;
    private UnityScript.Lang.Array matchGemIndList;
    private UnityScript.Lang.Array matchIndHor;
    private UnityScript.Lang.Array matchIndVert;
    private UnityScript.Lang.Array BombList;

    [NonSerialized] public static UnityScript.Lang.Array selectGem01;
    [NonSerialized] public static UnityScript.Lang.Array selectGem02;
    [NonSerialized] public static bool gemSelection = false;
    /// <summary>
    /// fieldCols + 1 is one past the last column and is used as an off-board position; field
    /// initializers run when the component is created, so this reads the static fieldCols at that
    /// moment.
    /// </summary>
    private UnityScript.Lang.Array selectGems = new UnityScript.Lang.Array(new object[] { new Vector2(fieldCols + 1, fieldCols + 1), new Vector2(fieldCols + 1, fieldCols + 1) });
    private bool clickOne = true;
    private bool secondDrag = false;
    private Vector2 posMouse = new Vector2();
    private UnityScript.Lang.Array noClickGems = new UnityScript.Lang.Array();
    private bool clickNoDrag = true;
    private int clickChaine = 0;
    private UnityScript.Lang.Array chaineList = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array chaineListInd = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array chaineListAnim = new UnityScript.Lang.Array();
    private Vector2 lastGemChaine = new Vector2();
    private float selectIntensity = 2f;
    private float amplAnim = 0.0f;
    public int tempCol;
    public int tempRow;
    public int a1 = 99;
    public int b1 = 99;
    public int a2 = 99;
    public int b2 = 90;
    private float startMoveTime = 0.0f;
    private bool moveOrder = false;
    private bool moveFindGems = false;
    private Transform moveGem01;
    private Transform moveGem02;
    [NonSerialized] public static UnityScript.Lang.Array moveDownList = new UnityScript.Lang.Array();
    private int soundOnce = 0;
    private bool afterDont = true;
    public bool lockDelete = false;
    private UnityScript.Lang.Array affectAboveList = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array affectAboveListInd = new UnityScript.Lang.Array();
    private float delayNoPossibles = 0.0f;
    private int noMMcheck = 0;
    private float dontLookTime = 0.0f;
    private int rndMoveChaine = 0;
    private float rndMoveChaineTime = 0.0f;

    private bool fxOnce = true;

    [NonSerialized] public static bool noMoreMoves = false;

    private UnityScript.Lang.Array moveDownAmplList = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array affectAboveList2 = new UnityScript.Lang.Array();
    private float MoveDownTime = 0.0f;
    private bool isDown = false;
    private bool localMoveDown = false;
    private float delayDelete = 0.0f;
    private int maxAmpl = 0;
    private UnityScript.Lang.Array OldIndGrid = new UnityScript.Lang.Array();
    private float rndTime = 0.0f;
    [NonSerialized] public static bool rndMove = false;

    public UnityScript.Lang.Array newGemsList = new UnityScript.Lang.Array();
    public UnityScript.Lang.Array newGemsListAmpl = new UnityScript.Lang.Array();
    private float MoveDownNewGemsTime = 0.0f;
    private int ngAmplmax = 0;
    private UnityScript.Lang.Array newGemsMaxAmpl = new UnityScript.Lang.Array();
    private bool addNG = false;
    private int noClickGemsOnce = 0;
    private int ngMaxAmplOnce = 0;
    private float hintlastTime = 0.0f;
    private bool hintOnlyOne = true;
    [NonSerialized] public static bool hintDelete = false;
    private UnityScript.Lang.Array hintGemsList;
    private UnityScript.Lang.Array bombDelList = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array bombDelListInd = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array BombBombList = new UnityScript.Lang.Array();
    private float BombBombTime = 0.0f;
    private bool lockAbove = false;
    [NonSerialized] public static float gemAnimOffsetX = 0.0f;
    [NonSerialized] public static bool globalGlossy;
    private float gLastTime = 0.0f;
    private float curTime = 0.0f;
    private bool glossy = true;
    private bool timeLock = false;
    private float timeStart;
    private bool studyDelay = false;
    private int oncePlus = 1;
    private GameObject bonusBreakCursor;
    private int bonusBcursorOnce = 0;
    private float timeBreakDelay = 0.0f;
    private int checkBreakOnce = 0;
    private int bonusScursorOnce = 0;
    private GameObject bonusSwapCursor1;
    private GameObject bonusSwapCursor2;
    private UnityScript.Lang.Array gridRemember;
    private UnityScript.Lang.Array gridBeforePreview;
    private string BonusSwapName;
    private string hoverGemName = "gem";
    private string previewedGemName = "gem";
    private Transform studyFrObj;
    private float cloudTimePeriod = 0.0f;
    private int cloudNew = 0;
    private int studyCloudFirst = 1;
    private int cloudCount = 0;
    [NonSerialized] public static int BrightGemMode = 0;
    [NonSerialized] public static int BrightGemsCount = 0;
    private int movesSinceMark = 0;
    private float BrightGemsTime = 0.0f;
    private int brightCheck = 0;
    private bool saveOnce = true;
    private int studyOnce = 0;
    private float studyOnceTime = 0.0f;
    private float studyFrTime = 0.0f;
    [NonSerialized] public static bool darkScreenLock;
    [NonSerialized] public static bool endLevel = false;
    [NonSerialized] public static bool timeOverLock = false;
    [NonSerialized] public static bool gameOverLevel;
    private int checkCell = 0;
    private float endLevelDelay = 0.0f;

    public Ray ray2;
    public bool testActive = false;

    private float BornCellsDelay;
    private float delayClick;
    private int bonusLOnce;
    private float timedPlayingTime;
    private float delayAbove;
    private int canAbove;

    /// <summary>
    /// (99, 99) is the off-board marker; Start puts it back each round.
    /// </summary>
    [NonSerialized] public static Vector2 freezeGemPos = new Vector2(99, 99);

    /// <summary>
    /// Reads one element of a late-bound list through the Boo runtime, so it works on any object
    /// the runtime can index, such as a grid column or an option entry.
    /// </summary>
    private static object ItemAt(object list, int index)
    {
        return RuntimeServices.GetSlice(list, string.Empty, new object[] { index });
    }

    /// <summary>
    /// Each option entry keeps its value in slot 1; this reads that slot and unboxes it to an int.
    /// </summary>
    private static int OptionValue(object option)
    {
        return RuntimeServices.UnboxInt32(ItemAt(option, 1));
    }

    /// <summary>
    /// Writes slot 1 of the entry object itself, so the change shows through every list that holds
    /// that entry, including the saveGame option lists.
    /// </summary>
    private static void SetOptionValue(object option, int value)
    {
        RuntimeServices.SetSlice(option, string.Empty, new object[] { 1, value });
    }

    /// <summary>
    /// grid is indexed column first, then row; a cell that is not a string comes back as null
    /// because of the as cast.
    /// </summary>
    private string GridCell(int col, int row)
    {
        return ItemAt(grid[col], row) as string;
    }

    /// <summary>
    /// Order matters here: the mode flag must be settled before the grid is built, the prefabs are
    /// loaded before any setup call, and the counters are reset afterwards.
    /// </summary>
    public void Start()
    {
        h_menu_shop.menuShopLock = false;
        // Both selection markers start at column fieldCols + 1, off the board, in the "unselect"
        // state.
        selectGem01 = new UnityScript.Lang.Array(new object[] { fieldCols + 1, 0, "unselect" });
        selectGem02 = new UnityScript.Lang.Array(new object[] { fieldCols + 1, 4, "unselect" });

        if (OptionValue(saveGame.PlayerOptions[22]) != 0)
        {
            // Option 22 chooses the mode and option 23 is adjusted to suit it. Mode 3 turns chain
            // on and raises option 23 to at least 10. Mode 2 turns chain off and resets option 23
            // to 0 when it is above 10.
            if (OptionValue(saveGame.PlayerOptions[22]) == 3)
            {
                M3Chaine = true;
                if (OptionValue(saveGame.PlayerOptions[23]) < 10) SetOptionValue(saveGame.PlayerOptions[23], 10);
            }
            else if (OptionValue(saveGame.PlayerOptions[22]) == 2)
            {
                M3Chaine = false;
                if (OptionValue(saveGame.PlayerOptions[23]) > 10) SetOptionValue(saveGame.PlayerOptions[23], 0);
            }
            // This is a separate if, not part of the else chain above, but it only matches mode 1.
            // For example, option 23 = 4 turns chain on and raises it to 10, while option 23 = 15
            // turns chain off and resets it to 0.
            if (OptionValue(saveGame.PlayerOptions[22]) == 1 && OptionValue(saveGame.PlayerOptions[23]) >= 3 && OptionValue(saveGame.PlayerOptions[23]) < 13)
            {
                M3Chaine = true;
                if (OptionValue(saveGame.PlayerOptions[23]) < 5) SetOptionValue(saveGame.PlayerOptions[23], 10);
            }
            else if (OptionValue(saveGame.PlayerOptions[22]) == 1 && (OptionValue(saveGame.PlayerOptions[23]) >= 13 || OptionValue(saveGame.PlayerOptions[23]) < 3))
            {
                M3Chaine = false;
                if (OptionValue(saveGame.PlayerOptions[23]) >= 13) SetOptionValue(saveGame.PlayerOptions[23], 0);
            }
        }
        else M3Chaine = false;

        //цепочки/дефолт при 1-ом запуске и 5 первых уровнях бонуса
        if (levels.Level > 6 && OptionValue(saveGame.PlayerOptions[22]) == 0) SetOptionValue(saveGame.PlayerOptions[22], 1);

        // Saved values 0 to 19 give 1 to 20; a saved 20 gives 21, which the next line wraps to 0.
        gemsLevel = OptionValue(saveGame.PlayerOptions[14]) + 1;//Индекс цвета кристаллов
        if (gemsLevel > 20) gemsLevel = 0;  

        timeOverLock = false;
        darkScreenLock = false;
        // Static fields keep their values from the previous round, so Start resets the ones the
        // new round depends on.
        moveDownList.Clear();

        studyCellFirst = OptionValue(saveGame.PlayerOptions[28]);
        studyFreezeFirst = OptionValue(saveGame.PlayerOptions[29]);  
        //Cell
        addModeBright = false;
        brightCount = 10;
        
        // -1 marks that no symbol count has been set yet this round.
        allSymbols = -1;
        addMode = false;
        
        resourceAll = new UnityScript.Lang.Array();
        GameObject prefab = null;
        UnityScript.Lang.Array resourcePaths = new UnityScript.Lang.Array(new object[]
        {
            "match3/cell", "match3/cellDark", "particles/match3/p_cell_born", "particles/match3/p_cell_broke", "particles/match3/p_cell3_broke",
            "particles/match3/p_gem_broke", "match3/cell_ice", "particles/match3/p_cell_ice_broke", "particles/match3/bombsCreate", "particles/match3/p_bomb01",
            "particles/match3/p_bomb02", "particles/match3/p_bomb_broke", "particles/match3/p_freeze", "match3/cell_block1", "match3/cell_block2",
            "match3/cell_cloud", "particles/match3/p_brightGemBoom", "particles/match3/p_bonusBFlow", "particles/match3/p_bonusFFlow", "particles/match3/p_bonusSFlow",
            "particles/match3/p_bonusMFlow", "particles/match3/p_hint", "match3/lightningChain", "particles/match3/p_bonusBreakCursor", "particles/match3/p_bonusSwapCursor2",
            "particles/match3/bonusLightning", "particles/match3/p_bonusSwapCursor1"
        });

        // resourceAll keeps the same order as resourcePaths, one entry per path, so position i
        // always matches path i. Inserting or removing a path shifts every later position.
        for (int i = 0; i < resourcePaths.length; i++)
        {
            // Resources.Load returns null for a missing path, and the null is still pushed, so the
            // other positions stay aligned with resourcePaths.
            prefab = (GameObject)Resources.Load((string)resourcePaths[i]);
            resourceAll.Push(prefab);
        }
        // For each column, walks row indices from fieldRows - 1 down to 1, storing each index, and
        // stops at the first cell that is not "blocked". With 8 rows where rows 7 and 6 are
        // blocked and row 5 is not, the stored value ends as 5. Row 0 is never checked, so a
        // column blocked from row 7 down to row 1 stores 1.
        for (int c = 0; c < fieldCols; c++)
        {           
            for (int r = fieldRows - 1; r > 0; r--)
            {
                HeightArray[c] = r;
                // Setting r to 0 ends the loop after this pass, because the condition r > 0 then
                // fails.
                if ((ItemAt(levels.currentLevelcell[c], r) as string) != "blocked") r = 0;
            }
        }
        this.setupCellsGrid();
        if (!M3Chaine) setupGrid();
        else if (M3Chaine)
        {
            // Chain mode uses four gem kinds, and numGems must be set before the chain grid is
            // built.
            numGems = 4;
            setupGridChaine();
        }
        
        isDropping = false;
        isSwapping = false;
        lookBombs = true;
        // Copies cellList as it stands after the setup calls above.
        cellsCount = cellList;
        pointsCount = 0;
        // Eight per-round counters, all starting at zero.
        pointsStatistics = new UnityScript.Lang.Array(new object[] {
            0, 0, 0, 0, 0, 0, 0, 0
        });
        // Loads the running point total first; getStatistics then loads the achievement counters
        // and flags.
        allPointsCount = OptionValue(saveGame.PlayerOptions[7]);
        this.getStatistics();
                
        endLevel = false;

        h_studying.study = 0;

        freezeGemPos = new Vector2(99, 99);
        bonusFreezeCount = 0;
        
        // Every round starts with 50 moves, with no extra moves added.
        MoveCount = 50;
        BrightGemsCount = 0;
        MoveCountAdd = 0;
        cellGlow = false;
    }  

    /// <summary>
    /// Loads saved totals into the counters that rememberStatistics increases during play.
    /// </summary>
    public void getStatistics()
    {//получение статистики
        // The "Non" flags are true while an achievement slot is still 0, meaning the goal is not
        // yet reached. They keep saveAcheves from granting the same goal twice.
        // The save holds this count in tens (saveStatistics).
        FWpointsCount = OptionValue(saveGame.PlayerOptions[9]) * 10;

        // 350 is the same bomb threshold that saveStatistics uses to grant achievement slot 2.
        Cbombs = OptionValue(saveGame.achOptions[12]);
        if (Cbombs >= 350) CbombsNon = false; else CbombsNon = true;
        // Each flag checks its own achievement slot: 1, 4, 8 and 10.
        if (OptionValue(saveGame.achOptions[1]) > 0) C10levelsNon = false; else C10levelsNon = true;
        if (OptionValue(saveGame.achOptions[4]) > 0) CshortTimeNon = false; else CshortTimeNon = true;
        if (OptionValue(saveGame.achOptions[8]) > 0) CbombsLevelNon = false; else CbombsLevelNon = true;
        if (OptionValue(saveGame.achOptions[10]) > 0) C15chipsNon = false; else C15chipsNon = true;
    }
    /// <summary>
    /// Counts the gem at column aa, row bb by its name. Only the eight listed gem names and the
    /// four bomb names raise a named counter. Every call, whatever the cell holds (even null),
    /// raises FWpointsCount by 1. For example, a GemBomb02 cell raises Cbombs, CbombsLevel and
    /// FWpointsCount by one each, while a Gem02 cell raises only FWpointsCount.
    /// </summary>
    public void rememberStatistics(int aa, int bb)
    {//сохраняем статистику этого раунда
        if (GridCell(aa, bb) == "Gem01") Cacorn = Cacorn + 1;
        if (GridCell(aa, bb) == "Gem03") Cberry = Cberry + 1;
        if (GridCell(aa, bb) == "Gem04") Cbutterfly = Cbutterfly + 1;
        if (GridCell(aa, bb) == "Gem05") Ccherry = Ccherry + 1;
        if (GridCell(aa, bb) == "Gem06") Ccrystal = Ccrystal + 1;         
        if (GridCell(aa, bb) == "Gem07") Cflower = Cflower + 1;
        if (GridCell(aa, bb) == "Gem08") Cladybird = Cladybird + 1;
        if (GridCell(aa, bb) == "Gem09") Cleaf = Cleaf + 1;
        // Bombs count both toward the saved lifetime total (Cbombs) and toward this round's total
        // (CbombsLevel).
        if (GridCell(aa, bb) == "GemBomb01" || GridCell(aa, bb) == "GemBomb02" || GridCell(aa, bb) == "GemBomb03" || GridCell(aa, bb) == "GemBomb04")
        {
            Cbombs = Cbombs + 1;
            CbombsLevel = CbombsLevel + 1;
        }
        FWpointsCount = FWpointsCount + 1;
    }
    /// <summary>
    /// Grants each achievement at most once per load: a goal is written only while its "Non" flag
    /// is true, and writing it clears the flag.
    /// </summary>
    public void saveAcheves()
    {//сохранить цели достижений
        // Needs 25 bombs in this round, because CbombsLevel starts at 0 and is never loaded from
        // the save.
        if (CbombsLevel >= 25 && CbombsLevelNon)
        {
            SetOptionValue(saveGame.achOptions[8], 1);   
            CbombsLevelNon = false;
            h_menu_shop.newAcheve = true;
        }
        // Also requires levels.Level above 0, so level 0 never grants slot 10.
        if (C15chips >= 35 && C15chipsNon && levels.Level > 0)
        {
            SetOptionValue(saveGame.achOptions[10], 1);  
            C15chipsNon = false;
            h_menu_shop.newAcheve = true;
        }
    }
    /// <summary>
    /// Writes the lifetime counters back to the save; getStatistics is the matching reader.
    /// </summary>
    public void saveStatistics()
    {//сохранить статистику целиком
        //сохранение бомб
        SetOptionValue(saveGame.achOptions[12], Cbombs);
        // Checked against the total that now includes this round's bombs, so crossing 350 during
        // play grants slot 2 here.
        if (Cbombs >= 350 && CbombsNon)
        {
            SetOptionValue(saveGame.achOptions[2], 1);    
            h_menu_shop.newAcheve = true;
        }
        //сохранение общих очков      
        int storedPoints = (int)(FWpointsCount * 0.1f);
        SetOptionValue(saveGame.PlayerOptions[9], storedPoints);
    }
}
