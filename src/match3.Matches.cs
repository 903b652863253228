/*
 * Finds runs of three or more equal gems on the grid and decides where bombs spawn from them.
 * lookForMatches clamps the scan window and walks each row and column, calling getMatchHoriz or
 * getMatchVert. It collects each run's cells into matches and the run's coordinates into
 * matchGemIndList; the scanners hand those coordinates back through matchIndHor and matchIndVert.
 * It then checks runs against each other with checkSame for shared cells, queuing bombs in
 * BombList, and places single-run bombs using the swapped pair held in selectGems. matchGemIndList
 * and BombList are rebuilt on each call, and selectGems is reset to a sentinel at the end.
 */
#pragma warning disable 414, 3021, 1591
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class match3 : UnityEngine.MonoBehaviour
{
    public virtual UnityScript.Lang.Array lookForMatches(Int32 colmin, Int32 colmax, Int32 rowmin, Int32 rowmax)
    {
        UnityScript.Lang.Array matches = new UnityScript.Lang.Array();
        // Both lists are rebuilt here, and checkSame pushes into BombList, so it only makes sense
        // after this call has started them.
        matchGemIndList = new UnityScript.Lang.Array();
        BombList = new UnityScript.Lang.Array();
        UnityScript.Lang.Array bomb = new UnityScript.Lang.Array();
        // Clamp the window to the field; the max bounds are exclusive, so fieldCols and fieldRows
        // are the largest values they may take.
        if ((colmin < 0))
        {
            colmin = 0;
        }
        if ((rowmin < 0))
        {
            rowmin = 0;
        }
        if ((colmax > fieldCols))
        {
            colmax = fieldCols;
        }
        if ((rowmax > fieldRows))
        {
            rowmax = fieldRows;
        }
        {
            Int32 row = rowmin;
            for (; (row < rowmax); row++)
            {
                {
                    Int32 col = colmin;
                    // A run needs three cells, so starts stop two short of colmax; with colmax 8
                    // the last start is column 5.
                    for (; (col < (colmax - 2)); col++)
                    {
                        // In addMode, starts from two columns left of the locked area through its
                        // right edge are skipped, since a run from there could reach a locked
                        // cell; with fieldLockedCmin 4 the skip begins at column 2.
                        if (((col > (fieldLockedCmin - 3))
                                    && ((col < (fieldLockedCmax + 1))
                                    && ((row > (fieldLockedRmin - 1))
                                    && ((row < (fieldLockedRmax + 1))
                                    && addMode)))))
                        {
                            continue;
                        }
                        UnityScript.Lang.Array matched = getMatchHoriz(col, row);
                        // getMatchHoriz leaves the run's coordinates in matchIndHor, so they must
                        // be read right after the call, before the next scan replaces them.
                        UnityScript.Lang.Array matchedInd = matchIndHor;
                        if ((matched.length > 2))
                        {
                            addSymbols(col, row);
                            matches.Push(matched);
                            // Jump to the run's last cell; the loop increment then moves past it,
                            // so cells of one run are not found again as a shorter run. A run of 4
                            // starting at column 1 sends the next start to column 5.
                            col = (col + (matched.length - 1));
                            matchGemIndList.Push(matchedInd);
                        }
                    }
                }
            }
        }
        {
            Int32 col = colmin;
            for (; (col < colmax); col++)
            {
                {
                    Int32 row = rowmin;
                    for (; (row < (rowmax - 2)); row++)
                    {
                        // The same locked-area skip as for rows, but here the margin is two rows
                        // above the locked area instead of two columns to its left.
                        if (((col > (fieldLockedCmin - 1))
                                    && ((col < (fieldLockedCmax + 1))
                                    && ((row > (fieldLockedRmin - 3))
                                    && ((row < (fieldLockedRmax + 1))
                                    && addMode)))))
                        {
                            continue;
                        }
                        UnityScript.Lang.Array matched = getMatchVert(col, row);
                        UnityScript.Lang.Array matchedInd = matchIndVert;
                        if ((matched.length > 2))
                        {
                            addSymbols(col, row);
                            matches.Push(matched);
                            row = (row + (matched.length - 1));
                            matchGemIndList.Push(matchedInd);
                        }
                    }
                }
            }
        }
        {
            Int32 i = 0;
            for (; (i < matchGemIndList.length); i++)
            {
                // noPile marks a run whose bomb is formed by the run alone rather than by crossing
                // another run.
                System.Boolean noPile = false;
                {
                    Int32 j = 0;
                    for (; (j < matchIndices(i).length); j++)
                    {
                        // Runs up to three places later are checked for a shared cell; each check
                        // replaces noPile, so the value that counts is the one from the last run
                        // compared.
                        if ((i + 1 < matchGemIndList.length))
                        {
                            noPile = checkSame(i, j, 1);
                        }
                        if ((i + 2 < matchGemIndList.length))
                        {
                            noPile = checkSame(i, j, 2);
                        }
                        if ((i + 3 < matchGemIndList.length))
                        {
                            noPile = checkSame(i, j, 3);
                        }
                        else
                        {
                            // With fewer than three later runs, noPile is set true only while no
                            // bomb has been queued yet.
                            if ((BombList.length == 0))
                            {
                                noPile = true;
                            }
                        }
                        Int32 runLength = matchIndices(i).length;
                        // Only the pass for the run's last cell can add its bomb, so one run
                        // yields at most one bomb here.
                        if (((noPile)
                                    && ((runLength >= 4)
                                    && (j == (runLength - 1)))))
                        {
                            if ((runLength == 4))
                            {
                                Vector2 firstSelected = selectedGem(0);
                                Vector2 secondSelected = selectedGem(1);
                                Vector2 secondInRun = matchPoint(i, 1);
                                Vector2 thirdInRun = matchPoint(i, 2);
                                // If both swapped gems share a column that is not the sentinel
                                // fieldCols + 1 and that column meets the run's second or third
                                // cell, the bomb goes to that column at the third cell's row. The
                                // next branch does the same for rows; otherwise the bomb lands on
                                // the run's third cell.
                                if ((firstSelected.x == secondSelected.x)
                                            && (firstSelected.x != (fieldCols + 1))
                                            && ((firstSelected.x == secondInRun.x)
                                            || (firstSelected.x == thirdInRun.x)
                                            || (secondSelected.x == secondInRun.x)
                                            || (secondSelected.x == thirdInRun.x)))
                                {
                                    bomb = new UnityScript.Lang.Array(new System.Object[]
                                            {
                                                firstSelected.x
                                                , thirdInRun.y
                                                , "GemBomb01"
                                            });
                                }
                                else if ((firstSelected.y == secondSelected.y)
                                            && (firstSelected.y != (fieldCols + 1))
                                            && ((firstSelected.y == secondInRun.y)
                                            || (firstSelected.y == thirdInRun.y)
                                            || (secondSelected.y == secondInRun.y)
                                            || (secondSelected.y == thirdInRun.y)))
                                {
                                    bomb = new UnityScript.Lang.Array(new System.Object[]
                                            {
                                                thirdInRun.x
                                                , firstSelected.y
                                                , "GemBomb01"
                                            });
                                }
                                else
                                {
                                    bomb = new UnityScript.Lang.Array(new System.Object[]
                                            {
                                                thirdInRun.x
                                                , thirdInRun.y
                                                , "GemBomb01"
                                            });
                                }
                                BombList.Push(bomb);
                            }
                            else
                            {
                                // Longer runs put their bomb on the third cell, named by
                                // bombNameForLength; a run of 5 gives GemBomb02.
                                Vector2 thirdInRun = matchPoint(i, 2);
                                bomb = new UnityScript.Lang.Array(new System.Object[]
                                        {
                                            thirdInRun.x
                                            , thirdInRun.y
                                            , bombNameForLength(runLength)
                                        });
                                BombList.Push(bomb);
                            }
                        }
                    }
                }
            }
        }
        // Reset both selected positions to the off-field sentinel so the next call does not reuse
        // this swap.
        selectGems = new UnityScript.Lang.Array(new System.Object[]
                {
                    new UnityEngine.Vector2(((float)((fieldCols + 1))), ((float)((fieldCols + 1))))
                    , new UnityEngine.Vector2(((float)((fieldCols + 1))), ((float)((fieldCols + 1))))
                });
        return matches;
    }

    /// <summary>
    /// Compares cell j of run i with each cell of run i + a. On a shared position it queues a bomb
    /// there and returns false; otherwise it returns true only while BombList is still empty.
    /// </summary>
    public virtual System.Boolean checkSame(Int32 i, Int32 j, Int32 a)
    {
        UnityScript.Lang.Array bomb = null;
        System.Boolean noPile = false;
        {
            Int32 k = 0;
            for (; (k < matchIndices(i + a).length); k++)
            {
                Vector2 point = matchPoint(i, j);
                Vector2 other = matchPoint(i + a, k);
                if ((point.x == other.x) && (point.y == other.y))
                {
                    // The crossing cell belongs to both runs, so it is counted once: two runs of 3
                    // give 5 and GemBomb02, and runs of 3 and 4 give 6 and GemBomb03.
                    Int32 combinedLength = (matchIndices(i).length + matchIndices(i + a).length) - 1;
                    System.String bombName = bombNameForLength(combinedLength);
                    if (bombName != null)
                    {
                        bomb = new UnityScript.Lang.Array(new System.Object[]
                                {
                                    point.x
                                    , point.y
                                    , bombName
                                });
                        BombList.Push(bomb);
                        // Pushing k past the end stops the loop, so one crossing queues only one
                        // bomb for this j.
                        k = 99;
                        noPile = false;
                    }
                }
                else
                {
                    // A cell that does not match sets noPile true only if nothing is queued yet; a
                    // later matching k still sets it back to false.
                    if ((BombList.length == 0))
                    {
                        noPile = true;
                    }
                }
            }
        }
        return noPile;
    }

    /// <summary>
    /// Builds the run that starts at (col, row) and extends to the right, returning its cells and
    /// leaving their coordinates in matchIndHor.
    /// </summary>
    public virtual UnityScript.Lang.Array getMatchHoriz(System.Object col, System.Object row)
    {
        Int32 column = RuntimeServices.UnboxInt32(col);
        Single rowValue = RuntimeServices.UnboxSingle(row);
        System.Object startCell = fieldCell(grid, column, row);
        // A cell that already holds an Array is used as the list itself; any other value is
        // wrapped in a new one-element Array.
        UnityScript.Lang.Array list = startCell as UnityScript.Lang.Array;
        if (list == null)
        {
            list = new UnityScript.Lang.Array(new System.Object[] { startCell });
        }
        matchIndHor = new UnityScript.Lang.Array(new System.Object[]
                {
                    new UnityEngine.Vector2(RuntimeServices.UnboxSingle(col), rowValue)
                });
        for (Int32 i = 1; (column + i) < fieldCols; i++)
        {
            // Each step compares the start cell, not the previous one, with the next cell, so the
            // run holds cells equal to the first. The run stops at a different value, when the
            // start cell is special per isSpecialCell, or when the start cell is blocked.
            System.Object cell = fieldCell(grid, column, row);
            System.Object next = fieldCell(grid, column + i, row);
            if (!(RuntimeServices.EqualityOperator(cell, next)
                        && !isSpecialCell(cell)
                        && !RuntimeServices.ToBool(fieldCell(cellBlocksArray, column, row))))
            {
                break;
            }
            // The extra checks apply only where the next cell has a sprite: a blocked cell, either
            // cell still animating (value not 0), or a locked cell in addMode ends the run.
            if (RuntimeServices.ToBool(fieldCell(spriteArray, column + i, row)))
            {
                if (RuntimeServices.ToBool(fieldCell(cellBlocksArray, column + i, row)))
                {
                    break;
                }
                if (!(RuntimeServices.EqualityOperator(fieldCell(animFieldArray, column, row), 0)
                            && RuntimeServices.EqualityOperator(fieldCell(animFieldArray, column + i, row), 0)))
                {
                    break;
                }
                if ((((column + i) > (fieldLockedCmin - 1))
                            && ((column + i) < (fieldLockedCmax + 1))
                            && (rowValue > (fieldLockedRmin - 1))
                            && (rowValue < (fieldLockedRmax + 1))
                            && addMode))
                {
                    break;
                }
            }
            list.Push(next);
            // Coordinates grow in step with list, so both keep the same length and order;
            // lookForMatches and checkSame rely on this when they index runs.
            matchIndHor.Push(new UnityEngine.Vector2(column + i, rowValue));
        }
        return list;
    }

    /// <summary>
    /// Returns the coordinate list of one run, cast from the untyped matchGemIndList.
    /// </summary>
    private UnityScript.Lang.Array matchIndices(Int32 index)
    {
        return (UnityScript.Lang.Array)matchGemIndList[index];
    }

    private Vector2 matchPoint(Int32 index, Int32 position)
    {
        return (Vector2)matchIndices(index)[position];
    }

    private Vector2 selectedGem(Int32 index)
    {
        return (Vector2)selectGems[index];
    }

    /// <summary>
    /// Maps a run length to a bomb name, from 4 for GemBomb01 up to 7 or more for GemBomb04.
    /// Shorter lengths give null, which checkSame treats as no bomb.
    /// </summary>
    private static System.String bombNameForLength(Int32 length)
    {
        if (length == 4)
        {
            return "GemBomb01";
        }
        if (length == 5)
        {
            return "GemBomb02";
        }
        if (length == 6)
        {
            return "GemBomb03";
        }
        if (length > 6)
        {
            return "GemBomb04";
        }
        return null;
    }

    /// <summary>
    /// Reads field[column][row] through the Boo runtime, so row may be a boxed number rather than
    /// an Int32.
    /// </summary>
    private static System.Object fieldCell(UnityScript.Lang.Array field, Int32 column, System.Object row)
    {
        return RuntimeServices.GetSlice(field[column], string.Empty, new System.Object[] { row });
    }

    /// <summary>
    /// True for the bomb names and the "unUsed" and "null" marker strings, values that
    /// getMatchHoriz never grows into a run.
    /// </summary>
    private static System.Boolean isSpecialCell(System.Object cell)
    {
        return RuntimeServices.EqualityOperator(cell, "GemBomb01")
            || RuntimeServices.EqualityOperator(cell, "GemBomb02")
            || RuntimeServices.EqualityOperator(cell, "GemBomb03")
            || RuntimeServices.EqualityOperator(cell, "GemBomb04")
            || RuntimeServices.EqualityOperator(cell, "unUsed")
            || RuntimeServices.EqualityOperator(cell, "null");
    }
}
