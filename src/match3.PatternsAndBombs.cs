using System;
using System.Collections;
using UnityEngine;
using Array = UnityScript.Lang.Array;

public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// True when the gem at (col, row) has its kind at every mustHave offset and at one or more
    /// needOne offsets. An offset off the board never matches.
    /// </summary>
    public virtual bool matchPattern(uint col, uint row, Array mustHave, Array needOne)
    {
        object thisType = ((IList)grid[(int)col])[(int)row];
        for (int i = 0; i < mustHave.length; i++)
        {
            if (!matchType(col, row, (IList)mustHave[i], thisType)) return false;
        }
        for (int i = 0; i < needOne.length; i++)
        {
            if (matchType(col, row, (IList)needOne[i], thisType)) return true;
        }
        return false;
    }

    private bool matchType(uint col, uint row, IList offset, object type)
    {
        int c = (int)col + Convert.ToInt32(offset[0]);
        int r = (int)row + Convert.ToInt32(offset[1]);
        if (c < 0 || c >= fieldCols || r < 0 || r >= fieldRows) return false;
        return Equals(((IList)grid[c])[r], type);
    }

    /// <summary>
    /// The four-run bomb clears the 3 x 3 cells around it.
    /// </summary>
    public virtual void Bomb01(uint col, uint row)
    {
        bombCell((int)col, (int)row, false);
        for (int i = -1; i <= 1; i++)
        {
            for (int j = -1; j <= 1; j++) bombCell((int)col + i, (int)row + j, true);
        }
    }

    /// <summary>
    /// The five-run bomb clears its row and its column; a bomb partner (col2, row2) adds its own
    /// row and column. fieldCols + 1 marks no partner.
    /// </summary>
    public virtual void Bomb02(uint col1, uint row1, uint col2, uint row2)
    {
        bombCell((int)col1, (int)row1, false);
        bombCell((int)col2, (int)row2, false);
        bombLines((int)col1, (int)row1, 0);
        if (col2 < fieldCols) bombLines((int)col2, (int)row2, 0);
    }

    /// <summary>
    /// The six-run bomb clears every gem of the kind it was swapped with.
    /// </summary>
    public virtual void Bomb03(uint col, uint row, string kind)
    {
        bombCell((int)col, (int)row, false);
        for (int i = 0; i < fieldCols; i++)
        {
            for (int j = 0; j < fieldRows; j++)
            {
                if (Equals(((IList)grid[i])[j], kind)) bombCell(i, j, true);
            }
        }
    }

    /// <summary>
    /// The seven-run bomb clears three rows and three columns through it, and through its bomb
    /// partner if it has one.
    /// </summary>
    public virtual void Bomb04(uint col1, uint row1, uint col2, uint row2)
    {
        bombCell((int)col1, (int)row1, false);
        bombCell((int)col2, (int)row2, false);
        bombLines((int)col1, (int)row1, 1);
        if (col2 < fieldCols) bombLines((int)col2, (int)row2, 1);
    }

    private void bombLines(int col, int row, int wide)
    {
        for (int w = -wide; w <= wide; w++)
        {
            for (int i = 0; i < fieldCols; i++) bombCell(i, row + w, true);
            for (int j = 0; j < fieldRows; j++) bombCell(col + w, j, true);
        }
    }

    /// <summary>
    /// Queues one cell for findAndRemoveMatches through bombDelList, once. Another bomb caught in
    /// the blast goes to BombBombList and fires in ChainBombs.
    /// </summary>
    private void bombCell(int col, int row, bool chain)
    {
        if (col < 0 || col >= fieldCols || row < 0 || row >= fieldRows) return;
        object gemName = ((IList)grid[col])[row];
        if (Equals(gemName, "unUsed") || Equals(gemName, "null")) return;
        Vector2 cellPos = new Vector2(col, row);
        for (int index = 0; index < bombDelListInd.length; index++)
        {
            if (((Vector2)bombDelListInd[index]).x == col && ((Vector2)bombDelListInd[index]).y == row) return;
        }
        if (chain && isSpecialCell(gemName)) BombBombList.Push(new Array(new object[] { gemName, cellPos }));
        bombDelList.Push(gemName);
        bombDelListInd.Push(cellPos);
    }

    /// <summary>
    /// Fires the bombs the last blast caught. Their cells are cleared on the next pass, so the
    /// gems are not dropped (lockAbove) until no bomb is left.
    /// </summary>
    public virtual void ChainBombs()
    {
        Array chained = BombBombList;
        BombBombList = new Array();
        lockAbove = chained.length > 0;
        for (int i = 0; i < chained.length; i++)
        {
            IList bomb = (IList)chained[i];
            Vector2 pos = (Vector2)bomb[1];
            uint none = (uint)(fieldCols + 1);
            if (Equals(bomb[0], "GemBomb01")) Bomb01((uint)pos.x, (uint)pos.y);
            else if (Equals(bomb[0], "GemBomb02")) Bomb02((uint)pos.x, (uint)pos.y, none, none);
            else if (Equals(bomb[0], "GemBomb03")) Bomb03((uint)pos.x, (uint)pos.y, (string)allGems[UnityEngine.Random.Range(gemsLevel, numGems + gemsLevel)]);
            else if (Equals(bomb[0], "GemBomb04")) Bomb04((uint)pos.x, (uint)pos.y, none, none);
        }
        if (lockAbove) isSwapping = true;
    }

    /// <summary>
    /// After the level's end is saved, back to the house, as the pause window's exit goes.
    /// </summary>
    public virtual IEnumerator backToHouse()
    {
        h_darkScreen.sceneExit = true;
        hintDelete = true;
        music_sounds.soundFade = 2;
        yield return new WaitForSeconds(2);
        Application.LoadLevel("house_loc_scene");
    }
}
