/*
 * Re-aligns gem objects to their grid slots and resolves one round of matches on the board.
 * findAndRemoveMatches gathers match groups, either from a scan of the whole field or from the
 * chain lists, and adds the bomb deletion lists as one more group. For each listed cell it scores
 * the gem, sets sound flags, and breaks ice, dark, alive, cloud or block cells. It then destroys
 * the gem and marks the grid slot "null", which queues the cell in affectAboveList. After the loop
 * it adds or chains bombs, lets affectAbove drop gems into the gaps, may add new gems, and checks
 * whether a move is still possible. spriteArray, grid and every cell array are indexed
 * [column][row], and the gem lists and index lists must stay parallel group by group.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// Snaps each gem to its slot, where the slot is column * spacing + offsetX and row * spacing +
    /// offsetY. For example, with spacing 1.5 and offsetY 2, row 3 sits at y = 6.5. A gem that is
    /// off on both axes has only y corrected in one call, so x is fixed on the next call.
    /// </summary>
    public virtual void moveGemsAlways()
    {
        // Walks every cell column by column; fieldCols and fieldRows bound the jagged spriteArray.
        for (int i = 0; i < fieldCols; i++)
        {
            for (int j = 0; j < fieldRows; j++)
            {
                // Cells without a gem object are skipped, because the cast below would fail on
                // them.
                if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j}), null))
                {
                    // The paired < and > tests act as an inequality, so a gem already on its row
                    // target falls through to the x check.
                    if (((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position.y < j * spacing + offsetY || ((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position.y > j * spacing + offsetY)
                    {
                        Vector3 position = ((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position;
                        // Only y is overwritten; x and z keep their current values until the x
                        // branch runs.
                        position.y = j * spacing + offsetY;
                        ((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position = position;
                    }
                    else if (((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position.x < i * spacing + offsetX || ((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position.x > i * spacing + offsetX)
                    {
                        Vector3 position = ((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position;
                        // Reached only when y is already exact, so horizontal drift is corrected
                        // only after vertical drift.
                        position.x = i * spacing + offsetX;
                        ((GameObject)RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j})).transform.position = position;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Processes one batch of matches and leaves madeMove false until the very end, so other code
    /// can see that a resolution is in progress. It depends on matchGemIndList holding, for each
    /// group i and entry j, the Vector2 column and row of TempList[i][j].
    /// </summary>
    public virtual void findAndRemoveMatches()
    {
        // Clears the input and move flags before any gem is removed.
        isDown = false;
        madeMove = false;
        // symbolCan is true only while addSymbols may run in chain mode, and is reset to false
        // right after.
        symbolCan = true;

        // Sndm3 and Sndm3b make sure their sound flags are set at most once per call, however many
        // gems are removed.
        int Sndm3 = 0;
        int Sndm3b = 0;

        UnityScript.Lang.Array TempList;

        if (!M3Chaine)
        {
            // Normal mode scans the full field, from column 0 to fieldCols and row 0 to fieldRows.
            TempList = lookForMatches(0, fieldCols, 0, fieldRows);
        }
        else
        {
            // In chain mode TempList and matchGemIndList refer to the same arrays as chaineList
            // and chaineListInd. Because these are reference types, the bomb groups appended below
            // also end up in the chain lists.
            TempList = chaineList;
            matchGemIndList = chaineListInd;
            // addSymbols runs only when the first chain has more than two gems, and it uses the
            // column and row of that chain's first gem.
            if (chaineListInd.length > 0 && ((IList)chaineListInd[0]).Count > 2)
            {
                addSymbols((int)((Vector2)((IList)chaineListInd[0])[0]).x, (int)((Vector2)((IList)chaineListInd[0])[0]).y);
            }
        }

        symbolCan = false;

        // The bomb lists are added as a single last group, so cells hit by bombs go through the
        // same removal code. Both Add calls are needed together to keep gem group i and index
        // group i aligned.
        TempList.Add(bombDelList);
        matchGemIndList.Add(bombDelListInd);

        // Outer loop is over groups and inner loop over the gems in a group. A cell that appears
        // in several groups, such as a cross match or a bomb hit, is visited once per appearance.
        for (int i = 0; i < TempList.length; i++)
        {
            for (int j = 0; j < ((IList)TempList[i]).Count; j++)
            {
                {
                    dontLookTime = 0;

                    // Grid coordinates come from the index list, not from the stored gem.
                    int col = (int)((Vector2)((IList)matchGemIndList[i])[j]).x;
                    int row = (int)((Vector2)((IList)matchGemIndList[i])[j]).y;

                    // A cell is removed only when its list entry and its sprite are not the string
                    // "null", its grid slot is not "unUsed", it has no block object and its cloud
                    // state is 0. Cells that fail this test drop to the block and cloud branches
                    // at the end.
                    if (!Equals(((IList)TempList[i])[j], "null") && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(spriteArray[col], string.Empty, new object[] {row}), "null") && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[] {row}), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row})) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[] {row}), 0))
                    {
                        // Only the first removed gem in a call sets numSoundM3m.
                        if (Sndm3b == 0)
                        {
                            music_sounds_match3.numSoundM3m = 1;
                            Sndm3b = 1;
                        }

                        GameObject go = null;
                        // The four bomb kinds differ in their points (5, 10, 20, 30), in the
                        // pointsStatistics slot they count in (2 to 5) and in numSoundM3b (1 to
                        // 4). Only GemBomb01 and GemBomb02 spawn an explosion prefab,
                        // resourceAll[9] and resourceAll[10].
                        if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[] {row}), "GemBomb01"))
                        {
                            Instantiate((UnityEngine.Object)resourceAll[9], new Vector3(col * spacing + offsetX, row * spacing + offsetY, 400), Quaternion.Euler(0, 0, 0));
                            pointsCount += 5;
                            // pointsStatistics holds boxed values, so the increment goes through
                            // the runtime addition operator instead of ++.
                            pointsStatistics[2] = RuntimeServices.InvokeBinaryOperator("op_Addition", pointsStatistics[2], 1);
                            music_sounds_match3.numSoundM3b = 1;

                            bonusFreezeCount += 1;
                            bonusSwapCount += 1;
                            // The swap-bonus particle shows only while bonusSwapCount is still
                            // below m3_menu.bonusSNeed and both menu counters meet their
                            // thresholds. The same test repeats for every bomb kind.
                            if (bonusSwapCount < m3_menu.bonusSNeed && m3_menu.BonusHave >= 2 && m3_menu.studyBonusHave > 1)
                            {
                                createSmth("particles/match3/p_bonusSFlow", col * spacing + offsetX, row * spacing + offsetY, 300);
                            }
                        }
                        else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[] {row}), "GemBomb02"))
                        {
                            Instantiate((UnityEngine.Object)resourceAll[10], new Vector3(col * spacing + offsetX, row * spacing + offsetY, 400), Quaternion.Euler(0, 0, 0));
                            pointsCount += 10;
                            pointsStatistics[3] = RuntimeServices.InvokeBinaryOperator("op_Addition", pointsStatistics[3], 1);
                            music_sounds_match3.numSoundM3b = 2;

                            bonusFreezeCount += 1;
                            bonusSwapCount += 1;
                            if (bonusSwapCount < m3_menu.bonusSNeed && m3_menu.BonusHave >= 2 && m3_menu.studyBonusHave > 1)
                            {
                                createSmth("particles/match3/p_bonusSFlow", col * spacing + offsetX, row * spacing + offsetY, 300);
                            }
                        }
                        else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[] {row}), "GemBomb03"))
                        {
                            pointsCount += 20;
                            pointsStatistics[4] = RuntimeServices.InvokeBinaryOperator("op_Addition", pointsStatistics[4], 1);
                            music_sounds_match3.numSoundM3b = 3;

                            bonusFreezeCount += 1;
                            bonusSwapCount += 1;
                            if (bonusSwapCount < m3_menu.bonusSNeed && m3_menu.BonusHave >= 2 && m3_menu.studyBonusHave > 1)
                            {
                                createSmth("particles/match3/p_bonusSFlow", col * spacing + offsetX, row * spacing + offsetY, 300);
                            }
                        }
                        else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[] {row}), "GemBomb04"))
                        {
                            pointsCount += 30;
                            pointsStatistics[5] = RuntimeServices.InvokeBinaryOperator("op_Addition", pointsStatistics[5], 1);
                            music_sounds_match3.numSoundM3b = 4;

                            bonusFreezeCount += 1;
                            bonusSwapCount += 1;
                            if (bonusSwapCount < m3_menu.bonusSNeed && m3_menu.BonusHave >= 2 && m3_menu.studyBonusHave > 1)
                            {
                                createSmth("particles/match3/p_bonusSFlow", col * spacing + offsetX, row * spacing + offsetY, 300);
                            }
                        }

                        // These counters, along with rememberStatistics and saveAcheves, run once
                        // for every gem that passes the removal test, bomb or not.
                        C15chips += 1;
                        bonusLightningCount += 1;

                        rememberStatistics(col, row);
                        saveAcheves();

                        Transform getTransform = null;
                        // tIce becomes 1 when this visit breaks ice. In that case the gem
                        // survives: it is not destroyed, its grid value stays, and dark and alive
                        // cells are left for a later match.
                        int tIce = 0;

                        if (iceTrue && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[col], string.Empty, new object[] {row}), 1))
                        {
                            // The ice is a child object found by path under the gem. It is hidden
                            // rather than destroyed, and iceCellArray is cleared so the next match
                            // on this cell removes the gem.
                            getTransform = ((GameObject)RuntimeServices.GetSlice(spriteArray[col], string.Empty, new object[] {row})).transform.Find("plane/gem/cell_ice(Clone)");
                            iceCounter -= 1;
                            tIce = 1;
                            getTransform.GetComponent<Renderer>().enabled = false;
                            RuntimeServices.SetSlice(iceCellArray[col], string.Empty, new object[] {row, 0});
                            createSmth("particles/match3/p_cell_ice_broke", col * spacing + offsetX, row * spacing + offsetY, 250);
                            music_sounds_match3.numSoundM3c = 3;
                        }

                        // Dark cells are stored as objects and tested for truthiness; alive cells
                        // use 1 for present and 0 for cleared.
                        if (!RuntimeServices.ToBool(RuntimeServices.GetSlice(cellDarkArray[col], string.Empty, new object[] {row})) && tIce == 0)
                        {
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellAliveArray[col], string.Empty, new object[] {row}), 1))
                            {
                                // Clearing an alive cell gives 25 points, destroys the cell
                                // object, marks the slot 0 and lowers cellList. The sound is set
                                // only for the first one in a call.
                                Instantiate((UnityEngine.Object)resourceAll[3], new Vector3(col * spacing + offsetX, row * spacing + offsetY, 400), Quaternion.Euler(0, 0, 0));
                                pointsCount += 25;
                                pointsStatistics[0] = RuntimeServices.InvokeBinaryOperator("op_Addition", pointsStatistics[0], 1);
                                Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellArray[col], string.Empty, new object[] {row}), typeof(UnityEngine.Object)));
                                RuntimeServices.SetSlice(cellAliveArray[col], string.Empty, new object[] {row, 0});

                                if (Sndm3 == 0)
                                {
                                    music_sounds_match3.numSoundM3 = 17;
                                    Sndm3 = 1;
                                }

                                cellList -= 1;
                            }
                            else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellAliveArray[col], string.Empty, new object[] {row}), 0))
                            {
                                // byBomb is 1 when this cell also appears in bombDelListInd, which
                                // selects the bomb break effect resourceAll[11] instead of
                                // resourceAll[5].
                                int byBomb = 0;
                                GameObject breakEffect = null;

                                // The loop is bounded by bombDelList.length but reads
                                // bombDelListInd, so the two bomb lists must have equal lengths.
                                for (int n = 0; n < bombDelList.length; n++)
                                {
                                    if (((Vector2)bombDelListInd[n]).x == col && ((Vector2)bombDelListInd[n]).y == row)
                                    {
                                        byBomb = 1;
                                    }
                                }

                                // Skips the effect when the grid slot already reads "null", which
                                // the removal step below writes for a gem removed earlier in this
                                // call.
                                if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[] {row}), "null"))
                                {
                                    if (byBomb == 1)
                                    {
                                        breakEffect = (GameObject)resourceAll[11];
                                    }
                                    else if (byBomb == 0)
                                    {
                                        breakEffect = (GameObject)resourceAll[5];
                                    }

                                    // The effect is rotated 180 degrees about x and placed at z
                                    // 390, which is in front of the z 400 used for the bomb and
                                    // cell prefabs.
                                    Instantiate(breakEffect, new Vector3(col * spacing + offsetX, row * spacing + offsetY, 390), Quaternion.Euler(180, 0, 0));
                                }
                            }
                        }
                        else if (RuntimeServices.ToBool(RuntimeServices.GetSlice(cellDarkArray[col], string.Empty, new object[] {row})) && tIce == 0)
                        {
                            Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellDarkArray[col], string.Empty, new object[] {row}), typeof(UnityEngine.Object)));
                            createSmth("particles/match3/p_cell3_broke", col * spacing + offsetX, row * spacing + offsetY, 250);
                            music_sounds_match3.numSoundM3c2 = 1;
                        }

                        // In these modes a gem counts as bright when its "plane" child has more
                        // than one child. Each bright gem adds 100 points, is counted in
                        // pointsStatistics[6] and lowers brightCount.
                        if (MoveCountMode || addModeBright)
                        {
                            getTransform = ((GameObject)RuntimeServices.GetSlice(spriteArray[col], string.Empty, new object[] {row})).transform.Find("plane");
                            if (getTransform.transform.childCount > 1)
                            {
                                BrightGemsCount += 1;
                                pointsCount += 100;
                                pointsStatistics[6] = RuntimeServices.InvokeBinaryOperator("op_Addition", pointsStatistics[6], 1);

                                brightCount -= 1;
                                createSmth("particles/match3/p_brightGemBoom", col * spacing + offsetX, row * spacing + offsetY, 300);
                                music_sounds_match3.numSoundM3 = 61;
                            }
                        }

                        // Only gems that did not break ice are removed. The list entry and its
                        // column go to affectAboveList and affectAboveListInd, so affectAbove can
                        // refill those columns.
                        if (tIce == 0)
                        {
                            Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[col], string.Empty, new object[] {row}), typeof(UnityEngine.Object)));
                            RuntimeServices.SetSlice(grid[col], string.Empty, new object[] {row, "null"});
                            affectAboveList.Add(((IList)TempList[i])[j]);
                            affectAboveListInd.Add(col);
                        }

                        // Every removed gem resets these counters. In particular, noMMcheck back
                        // at 0 lets the possible-move check run after the loop.
                        delayNoPossibles = 0;
                        noMMcheck = 0;
                        fxOnce = true;

                        BrightGemsTime = 0;
                        brightCheck = 0;

                        // Runs after the Destroy call above. Unity delays the actual destruction
                        // until the end of the frame, so the transform can still be searched here.
                        if (m3_button_freeze.bonusFreeze == 10 && !MoveCountMode && !addModeBright)
                        {
                            getTransform = ((GameObject)RuntimeServices.GetSlice(spriteArray[col], string.Empty, new object[] {row})).transform.Find("plane");
                            // freezeGemPos is set to (99, 99) whenever this branch runs, whether
                            // or not a bright gem starts the freeze bonus.
                            freezeGemPos = new Vector2(99, 99);

                            if (getTransform.transform.childCount > 1)
                            {
                                m3_button_freeze.bonusFreeze = 1;
                                createSmth("particles/match3/p_bonusFFlow", col * spacing + offsetX, row * spacing + offsetY, 300);
                            }
                        }

                        // Each removed gem damages its four neighbours. A neighbour cloud in state
                        // 1 moves to state 2 and lowers cloudCount; otherwise a neighbour block is
                        // destroyed only if its level cell is "cell1". For example, at column 0
                        // the left neighbour is skipped because the bounds test fails.
                        if (col + 1 < fieldCols)
                        {
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col + 1], string.Empty, new object[] {row}), 1))
                            {
                                RuntimeServices.SetSlice(cellCloudArray[col + 1], string.Empty, new object[] {row, 2});
                                cloudCount -= 1;

                                music_sounds_match3.numSoundM3c = 4;
                            }
                            else if (RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col + 1], string.Empty, new object[] {row})) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[col + 1], string.Empty, new object[] {row}), "cell1"))
                            {
                                Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellBlocksArray[col + 1], string.Empty, new object[] {row}), typeof(UnityEngine.Object)));
                                music_sounds_match3.numSoundM3c = 1;

                                createSmth("particles/match3/p_cell1_broke", (col + 1) * spacing + offsetX, row * spacing + offsetY, 250);
                            }
                        }

                        // Left neighbour, with the same cloud-then-"cell1" rule as the right one.
                        if (col - 1 >= 0)
                        {
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col - 1], string.Empty, new object[] {row}), 1))
                            {
                                RuntimeServices.SetSlice(cellCloudArray[col - 1], string.Empty, new object[] {row, 2});
                                cloudCount -= 1;

                                music_sounds_match3.numSoundM3c = 4;
                            }
                            else if (RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col - 1], string.Empty, new object[] {row})) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[col - 1], string.Empty, new object[] {row}), "cell1"))
                            {
                                Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellBlocksArray[col - 1], string.Empty, new object[] {row}), typeof(UnityEngine.Object)));
                                music_sounds_match3.numSoundM3c = 1;

                                createSmth("particles/match3/p_cell1_broke", (col - 1) * spacing + offsetX, row * spacing + offsetY, 250);
                            }
                        }

                        // Neighbour at row + 1, with the same rule.
                        if (row + 1 < fieldRows)
                        {
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[] {row + 1}), 1))
                            {
                                RuntimeServices.SetSlice(cellCloudArray[col], string.Empty, new object[] {row + 1, 2});
                                cloudCount -= 1;

                                music_sounds_match3.numSoundM3c = 4;
                            }
                            else if (RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row + 1})) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[col], string.Empty, new object[] {row + 1}), "cell1"))
                            {
                                Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row + 1}), typeof(UnityEngine.Object)));
                                music_sounds_match3.numSoundM3c = 1;

                                createSmth("particles/match3/p_cell1_broke", col * spacing + offsetX, (row + 1) * spacing + offsetY, 250);
                            }
                        }

                        // Neighbour at row - 1, with the same rule.
                        if (row - 1 >= 0)
                        {
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[] {row - 1}), 1))
                            {
                                RuntimeServices.SetSlice(cellCloudArray[col], string.Empty, new object[] {row - 1, 2});
                                cloudCount -= 1;

                                music_sounds_match3.numSoundM3c = 4;
                            }
                            else if (RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row - 1})) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[col], string.Empty, new object[] {row - 1}), "cell1"))
                            {
                                Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row - 1}), typeof(UnityEngine.Object)));
                                music_sounds_match3.numSoundM3c = 1;

                                createSmth("particles/match3/p_cell1_broke", col * spacing + offsetX, (row - 1) * spacing + offsetY, 250);
                            }
                        }
                    }
                    else if (RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row})) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[] {row}), 0))
                    {
                        Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[] {row}), typeof(UnityEngine.Object)));

                        if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[col], string.Empty, new object[] {row}), "cell2"))
                        {
                            music_sounds_match3.numSoundM3c = 2;
                            createSmth("particles/match3/p_cell2_broke", col * spacing + offsetX, row * spacing + offsetY, 250);
                        }
                        else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(levels.currentLevelcell[col], string.Empty, new object[] {row}), "cell1"))
                        {
                            music_sounds_match3.numSoundM3c = 1;
                            createSmth("particles/match3/p_cell1_broke", col * spacing + offsetX, row * spacing + offsetY, 250);
                        }
                    }
                    else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[] {row}), 1))
                    {
                        RuntimeServices.SetSlice(cellCloudArray[col], string.Empty, new object[] {row, 2});
                        cloudCount -= 1;
                        music_sounds_match3.numSoundM3c = 4;
                    }
                }
            }

            // Reset after each group, so after the loop they hold the reset values no matter how
            // many groups there were.
            delayAbove = 0;
            canAbove = 1;
        }

        // AddBombs is skipped in chain mode, while ChainBombs runs in both modes.
        if (!M3Chaine)
            AddBombs();
        ChainBombs();

        // In refill mode affectAbove runs twice before new gems are added; the second call finds
        // the lists that the first one cleared empty, and addNewGems fills the empty cells itself.
        if (!lockAbove)
        {
            affectAbove();

            if (addNG)
            {
                affectAbove();
                addNewGems();
            }
        }

        // Records the time that the new-gem fall timing is measured from.
        MoveDownNewGemsTime = Time.timeSinceLevelLoad;

        // The move search runs only in normal mode with noMMcheck at 0. It then stores 1 when no
        // move is found and -1 when one exists, so later calls skip the search until a removal
        // resets it.
        if (!M3Chaine && noMMcheck == 0)
        {
            if (!lookForPossibles())
                noMMcheck = 1;
            else
                noMMcheck = -1;
        }
        else if (M3Chaine)
        {
            // In chain mode, an empty hintGemsList means no chain is left. The flags then request
            // a random move and mark the board as having no more moves.
            HintPossiblesChaine();
            if (hintGemsList.length == 0)
            {
                rndMoveChaine = 1;
                rndMoveChaineTime = 0;
                noMoreMoves = true;
                testActive = false;
            }
        }

        // Set last so the batch counts as finished only after the removal, the falling gems and
        // the move check are all done.
        madeMove = true;
    }
}
