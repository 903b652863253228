/*
 * Performs a player's swap of two selected gems and animates it. makeSwap exchanges the two
 * selections in the board data through swapGems. It then fires the special-gem routine for either
 * gem's kind, keeps the swap when isLucky accepts one of the cells, or calls swapGems again to
 * undo it. swappingDone records the outcome: 0 for undone, 1 for kept, and later 2. After that,
 * moveGems reads the a1/b1/a2/b2 cells and the moveFindGems flag left by swapGems to play the drag
 * animations once, then uses the time since startMoveTime to raise isSwapping and hand off to
 * findAndRemoveMatches. selectGem01 and selectGem02 hold column, row and kind at indices 0, 1 and
 * 2.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// Cells are read after swapGems has run, so selectGem01[0] and [1] already name the cell where
    /// the first gem's kind now sits, and each bomb routine gets the bomb's new position. The first
    /// gem's kind is tested against all four bomb kinds before the second gem's kind is looked at,
    /// so when both gems are bombs the first one decides the branch.
    /// </summary>
    public virtual void makeSwap()
    {
        // startMoveTime is the reference point for the 0.22 s and 0.4 s thresholds checked in
        // moveGems.
        startMoveTime = Time.timeSinceLevelLoad;
        moveOrder = true;
        // Swapping first updates grid, sprites and ice and fills a1, b1, a2, b2, which both the
        // bomb calls and moveGems then read.
        swapGems();
        if (RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb01"))
        {
            // Every bomb outcome sets swappingDone to 1, so moveGems treats the swap as kept and
            // shifts the sprites.
            swappingDone = 1;
            Bomb01(RuntimeServices.UnboxUInt32(selectGem01[0]), RuntimeServices.UnboxUInt32(selectGem01[1]));
        }
        else
        {
            if (RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb02"))
            {
                swappingDone = 1;
                // A second gem that is Bomb02 or Bomb04 passes its own cell as the partner;
                // otherwise fieldCols + 1 is passed for both partner coordinates.
                if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb02") || RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb04"))
                    Bomb02(RuntimeServices.UnboxUInt32(selectGem01[0]), RuntimeServices.UnboxUInt32(selectGem01[1]), RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]));
                else
                    Bomb02(RuntimeServices.UnboxUInt32(selectGem01[0]), RuntimeServices.UnboxUInt32(selectGem01[1]), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
            }
            else
            {
                if (RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb03"))
                {
                    swappingDone = 1;
                    // The partner's kind reaches Bomb03 as a string, coerced by the Boo runtime
                    // only when the stored object is not one already.
                    object otherKind = selectGem02[2];
                    if (!(otherKind is string))
                        otherKind = RuntimeServices.Coerce(otherKind, typeof(string));
                    Bomb03(RuntimeServices.UnboxUInt32(selectGem01[0]), RuntimeServices.UnboxUInt32(selectGem01[1]), (string)otherKind);
                    // After Bomb03, a partner that is itself Bomb01, Bomb02 or Bomb04 is also
                    // fired at its own new cell, with fieldCols + 1 as the partner coordinates for
                    // Bomb02 and Bomb04.
                    if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb01"))
                        Bomb01(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]));
                    else if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb02"))
                        Bomb02(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
                    else if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb04"))
                        Bomb04(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
                }
                else
                {
                    if (RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb04"))
                    {
                        swappingDone = 1;
                        if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb02") || RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb04"))
                            Bomb04(RuntimeServices.UnboxUInt32(selectGem01[0]), RuntimeServices.UnboxUInt32(selectGem01[1]), RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]));
                        else
                            Bomb04(RuntimeServices.UnboxUInt32(selectGem01[0]), RuntimeServices.UnboxUInt32(selectGem01[1]), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
                    }
                    else
                    {
                        // Reached only when the first gem is no bomb kind, so each second-gem bomb
                        // here is fired alone at its own cell.
                        if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb01"))
                        {
                            swappingDone = 1;
                            Bomb01(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]));
                        }
                        else
                        {
                            if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb02"))
                            {
                                swappingDone = 1;
                                Bomb02(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
                            }
                            else
                            {
                                if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb03"))
                                {
                                    swappingDone = 1;
                                    // Mirror of the Bomb03 case above with the first gem's kind as
                                    // argument; the first gem cannot be a bomb here, so no second
                                    // routine follows.
                                    object otherKind = selectGem01[2];
                                    if (!(otherKind is string))
                                        otherKind = RuntimeServices.Coerce(otherKind, typeof(string));
                                    Bomb03(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]), (string)otherKind);
                                }
                                else
                                {
                                    if (RuntimeServices.EqualityOperator(selectGem02[2], "GemBomb04"))
                                    {
                                        swappingDone = 1;
                                        Bomb04(RuntimeServices.UnboxUInt32(selectGem02[0]), RuntimeServices.UnboxUInt32(selectGem02[1]), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
                                    }
                                    else
                                    {
                                        // Neither gem is a bomb, so the swap stands only if
                                        // isLucky accepts either new cell. Calling swapGems a
                                        // second time undoes it, because exchanging the two
                                        // selections twice restores coordinates, grid kinds,
                                        // sprites and ice.
                                        if (!isLucky(RuntimeServices.UnboxInt32(selectGem01[0]), RuntimeServices.UnboxInt32(selectGem01[1])) && !isLucky(RuntimeServices.UnboxInt32(selectGem02[0]), RuntimeServices.UnboxInt32(selectGem02[1])))
                                        {
                                            swapGems();
                                            moveOrder = false;
                                            swappingDone = 0;
                                        }
                                        else
                                        {
                                            swappingDone = 1;
                                            // selectGems keeps both new cells as Vector2 values
                                            // with x taken from the column and y from the row.
                                            selectGems = new UnityScript.Lang.Array(new object[] { new Vector2(RuntimeServices.UnboxSingle(selectGem01[0]), RuntimeServices.UnboxSingle(selectGem01[1])), new Vector2(RuntimeServices.UnboxSingle(selectGem02[0]), RuntimeServices.UnboxSingle(selectGem02[1])) });
                                            delayClick = 0;
                                            // Both new cells are marked with 1 in animFieldArray.
                                            RuntimeServices.SetSlice(animFieldArray[RuntimeServices.UnboxInt32(selectGem01[0])], string.Empty, new object[] { selectGem01[1], 1 });
                                            RuntimeServices.SetSlice(animFieldArray[RuntimeServices.UnboxInt32(selectGem02[0])], string.Empty, new object[] { selectGem02[1], 1 });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // C15chips is cleared on every path, whether the swap was kept or undone.
        C15chips = 0;
    }

    /// <summary>
    /// Exchanges the coordinates of the two selections, writes each selection's kind into grid at
    /// its new cell, and trades the sprite objects and ice values of the two cells. The exchange is
    /// its own inverse: with gems at (2,5) and (3,5), a first call leaves selectGem01 at (3,5) and
    /// a second returns it to (2,5).
    /// </summary>
    public virtual void swapGems()
    {
        tempCol = RuntimeServices.UnboxInt32(selectGem01[0]);
        tempRow = RuntimeServices.UnboxInt32(selectGem01[1]);
        selectGem01[0] = selectGem02[0];
        selectGem01[1] = selectGem02[1];
        selectGem02[0] = tempCol;
        selectGem02[1] = tempRow;
        // These four fields cache the new cells for makeSwap's bomb calls and for moveGems, whose
        // guard requires them to lie inside the field.
        a1 = RuntimeServices.UnboxInt32(selectGem01[0]);
        b1 = RuntimeServices.UnboxInt32(selectGem01[1]);
        a2 = RuntimeServices.UnboxInt32(selectGem02[0]);
        b2 = RuntimeServices.UnboxInt32(selectGem02[1]);
        RuntimeServices.SetSlice(grid[a1], string.Empty, new object[] { b1, selectGem01[2] });
        RuntimeServices.SetSlice(grid[a2], string.Empty, new object[] { b2, selectGem02[2] });
        // The second cell's sprite is held in a local before its slot is overwritten, a three-step
        // exchange; Coerce runs only when the stored object is not already a GameObject.
        object spriteObject = RuntimeServices.GetSlice(spriteArray[a2], string.Empty, new object[] { b2 });
        if (!(spriteObject is GameObject))
            spriteObject = RuntimeServices.Coerce(spriteObject, typeof(GameObject));
        GameObject sprite = (GameObject)spriteObject;
        RuntimeServices.SetSlice(spriteArray[a2], string.Empty, new object[] { b2, RuntimeServices.GetSlice(spriteArray[a1], string.Empty, new object[] { b1 }) });
        RuntimeServices.SetSlice(spriteArray[a1], string.Empty, new object[] { b1, sprite });
        // Tells the next moveGems call to fetch the sprites' plane children and start the
        // animations.
        moveFindGems = true;
        // Ice values travel with the gems through the same three-step exchange.
        int ice = RuntimeServices.UnboxInt32(RuntimeServices.GetSlice(iceCellArray[a1], string.Empty, new object[] { b1 }));
        RuntimeServices.SetSlice(iceCellArray[a1], string.Empty, new object[] { b1, RuntimeServices.GetSlice(iceCellArray[a2], string.Empty, new object[] { b2 }) });
        RuntimeServices.SetSlice(iceCellArray[a2], string.Empty, new object[] { b2, ice });
    }

    /// <summary>
    /// Its first pass after a swap plays the animations. Later passes watch the clock and finally
    /// set a1 to fieldCols, which fails the guard and stops this block until swapGems sets new
    /// cells. The match search below the guard runs on every call regardless.
    /// </summary>
    public virtual void moveGems()
    {
        if (a1 < fieldCols && b1 < fieldRows && b2 < fieldRows && a2 < fieldCols)
        {
            // madeMove is cleared on every guarded call, so the 0.4 s branch always sees it false
            // and runs on the first call past 0.4 s.
            madeMove = false;
            // This block runs once per swap, including one that makeSwap undid: the move is still
            // counted and the reject animation still plays.
            if (moveFindGems)
            {
                moveGem01 = ((GameObject)RuntimeServices.GetSlice(spriteArray[a1], string.Empty, new object[] { b1 })).transform.Find("plane");
                moveGem02 = ((GameObject)RuntimeServices.GetSlice(spriteArray[a2], string.Empty, new object[] { b2 })).transform.Find("plane");
                moveFindGems = false;
                MoveCount--;
                movesSinceMark++;
                BrightGemsTime = 0;
                dontLookTime = 0;
                music_sounds_match3.numSoundM3 = 14;
                soundOnce = 0;
                // swappingDone 0 means the swap was undone, so the suffix 3/4 animations and sound
                // 15 are used. The direction comes from the sign of the coordinate difference: a1
                // = 2 and a2 = 3 give -1 and play move_dragR3 and move_dragL4.
                if (swappingDone == 0 && b1 == b2)
                {
                    if (a1 - a2 < 0)
                    {
                        moveGem01.animation.Play("move_dragR3");
                        moveGem02.animation.Play("move_dragL4");
                    }
                    else
                    {
                        if (a1 - a2 > 0)
                        {
                            moveGem01.animation.Play("move_dragL3");
                            moveGem02.animation.Play("move_dragR4");
                        }
                    }
                    music_sounds_match3.numSoundM3 = 15;
                }
                else
                {
                    if (swappingDone == 0 && a1 == a2)
                    {
                        if (b1 - b2 < 0)
                        {
                            moveGem01.animation.Play("move_dragU3");
                            moveGem02.animation.Play("move_dragD4");
                        }
                        else
                        {
                            if (b1 - b2 > 0)
                            {
                                moveGem01.animation.Play("move_dragD3");
                                moveGem02.animation.Play("move_dragU4");
                            }
                        }
                        music_sounds_match3.numSoundM3 = 15;
                    }
                    else
                    {
                        // For a kept swap the sprites have already traded slots in spriteArray, so
                        // besides the suffix 1/2 animations each transform is moved one spacing
                        // along the swap axis, in opposite directions. With a1 = 2 and a2 = 3, the
                        // sprite stored at column 2 gets x - spacing and the one at column 3 gets
                        // x + spacing. Cells that differ in both row and column match no branch
                        // and play nothing.
                        if (swappingDone == 1 && b1 == b2)
                        {
                            if (a1 - a2 < 0)
                            {
                                moveGem01.animation.Play("move_dragL1");
                                moveGem02.animation.Play("move_dragR2");
                                {
                                    GameObject sprite01 = (GameObject)RuntimeServices.GetSlice(spriteArray[a1], string.Empty, new object[] { b1 });
                                    Vector3 position01 = sprite01.transform.position;
                                    position01.x -= spacing;
                                    sprite01.transform.position = position01;
                                }
                                {
                                    GameObject sprite02 = (GameObject)RuntimeServices.GetSlice(spriteArray[a2], string.Empty, new object[] { b2 });
                                    Vector3 position02 = sprite02.transform.position;
                                    position02.x += spacing;
                                    sprite02.transform.position = position02;
                                }
                            }
                            else
                            {
                                if (a1 - a2 > 0)
                                {
                                    moveGem01.animation.Play("move_dragR1");
                                    moveGem02.animation.Play("move_dragL2");
                                    {
                                        GameObject sprite01 = (GameObject)RuntimeServices.GetSlice(spriteArray[a1], string.Empty, new object[] { b1 });
                                        Vector3 position01 = sprite01.transform.position;
                                        position01.x += spacing;
                                        sprite01.transform.position = position01;
                                    }
                                    {
                                        GameObject sprite02 = (GameObject)RuntimeServices.GetSlice(spriteArray[a2], string.Empty, new object[] { b2 });
                                        Vector3 position02 = sprite02.transform.position;
                                        position02.x -= spacing;
                                        sprite02.transform.position = position02;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Vertical counterpart: when b1 is less than b2, the sprite at b1 has
                            // its y lowered by spacing and the other sprite has its y raised.
                            if (swappingDone == 1 && a1 == a2)
                                if (b1 - b2 < 0)
                                {
                                    moveGem01.animation.Play("move_dragD1");
                                    moveGem02.animation.Play("move_dragU2");
                                    {
                                        GameObject sprite01 = (GameObject)RuntimeServices.GetSlice(spriteArray[a1], string.Empty, new object[] { b1 });
                                        Vector3 position01 = sprite01.transform.position;
                                        position01.y -= spacing;
                                        sprite01.transform.position = position01;
                                    }
                                    {
                                        GameObject sprite02 = (GameObject)RuntimeServices.GetSlice(spriteArray[a2], string.Empty, new object[] { b2 });
                                        Vector3 position02 = sprite02.transform.position;
                                        position02.y += spacing;
                                        sprite02.transform.position = position02;
                                    }
                                }
                                else
                                {
                                    if (b1 - b2 > 0)
                                    {
                                        moveGem01.animation.Play("move_dragU1");
                                        moveGem02.animation.Play("move_dragD2");
                                        {
                                            GameObject sprite01 = (GameObject)RuntimeServices.GetSlice(spriteArray[a1], string.Empty, new object[] { b1 });
                                            Vector3 position01 = sprite01.transform.position;
                                            position01.y += spacing;
                                            sprite01.transform.position = position01;
                                        }
                                        {
                                            GameObject sprite02 = (GameObject)RuntimeServices.GetSlice(spriteArray[a2], string.Empty, new object[] { b2 });
                                            Vector3 position02 = sprite02.transform.position;
                                            position02.y -= spacing;
                                            sprite02.transform.position = position02;
                                        }
                                    }
                                }
                        }
                    }
                }
            }
            // A kept swap turns isSwapping on after 0.22 s and moves swappingDone to 2, so this
            // fires only once. Later calls fall through to the 0.4 s check.
            if (!((Time.timeSinceLevelLoad - startMoveTime) <= 0.22f) && swappingDone == 1)
            {
                isSwapping = true;
                soundOnce = 0;
                swappingDone = 2;
            }
            else
            {
                // After 0.4 s the block ends for kept and undone swaps alike: isSwapping is set,
                // and a1 = fieldCols makes the guard false.
                if (!((Time.timeSinceLevelLoad - startMoveTime) <= 0.4f))
                {
                    if (!madeMove || !isSwapping)
                    {
                        madeMove = true;
                        isSwapping = true;
                        a1 = fieldCols;
                    }
                }
            }
        }
        // Each raised flag triggers one search, because the flag is cleared before the call. A
        // drop takes priority over a swap, and neither runs while lockDelete is set or once
        // dontLookTime reaches 3 s.
        if (isDropping && madeMove && !lockDelete && !(dontLookTime >= 3))
        {
            isDropping = false;
            findAndRemoveMatches();
        }
        else
        {
            if (isSwapping && !lockDelete && !(dontLookTime >= 3))
            {
                isSwapping = false;
                findAndRemoveMatches();
            }
        }
        // dontLookTime counts seconds since the last swap reset it to 0.
        dontLookTime = dontLookTime + Time.deltaTime;
        // Past 2 s the pending flags are dropped on alternate calls: when afterDont is true the
        // flags are cleared and afterDont goes false, and the next call sets it back to true. For
        // example, at 2.1 s with afterDont true, both isSwapping and isDropping become false.
        if (!(dontLookTime <= 2) && afterDont)
        {
            isSwapping = false;
            isDropping = false;
            afterDont = false;
        }
        else
            afterDont = true;
    }
}
