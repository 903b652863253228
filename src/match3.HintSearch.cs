/*
 * Searches the board for swaps that would line up matching gems and records them in the shared
 * hintGemsList field, which each search method replaces with a fresh Array before filling it.
 * HintPossiblesRND probes randomly drawn cells. It tests offsets for a gem beside a pair or across
 * a one-cell gap through matchPattern, and stores each cell to move as a Vector2; bomb gems are
 * listed at their own cell. HintPossiblesChaine scans every cell, first row by row and then column
 * by column, and stores Vector3 entries whose z tags the pattern that matched. Both methods skip
 * cells that are unUsed, blocked or clouded, and, while addMode is set, the rectangle bounded by
 * the fieldLocked fields.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using UnityEngine;
using Array = UnityScript.Lang.Array;

public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// Samples random cells until at least one possible move is found (or ten draws a cell find
    /// none), then stores the cells to highlight in hintGemsList as Vector2 (col, row).
    /// </summary>
    public virtual void HintPossiblesRND()
    {
        // Clearing first means a caller sees only the hints of this run, so an empty list after
        // return means no draw produced one.
        hintGemsList = new Array();
        // draws counts every iteration, including draws that land on locked or iced cells, so
        // maxCellDraws caps the total work; i only carries the found or not-found state set at the
        // end of the body.
        for (int i = 0, draws = 0; i < 2 && draws < maxCellDraws; i++, draws++)
        {
            // Random.Range with int arguments excludes the upper bound, so col is drawn from 0 to
            // fieldCols - 1; the same holds for row.
            int col = UnityEngine.Random.Range(0, fieldCols);
            int row = UnityEngine.Random.Range(0, fieldRows);
            // The four comparisons mean fieldLockedCmin <= col <= fieldLockedCmax and
            // fieldLockedRmin <= row <= fieldLockedRmax, bounds included; with Cmin 2 and Cmax 4,
            // for example, columns 2, 3 and 4 are inside. The rectangle is honoured only while
            // addMode is true.
            if (col > fieldLockedCmin - 1 && col < fieldLockedCmax + 1 && row > fieldLockedRmin - 1 && row < fieldLockedRmax + 1 && addMode)
            {
                i = 0;
            }
            else if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[col], string.Empty, new object[1] { row }), 1))
            {
                // Reached when the drawn cell's iceCellArray value is 1: no pattern is searched
                // from that cell, and the draw still counts toward maxCellDraws.
                i = 0;
            }
            else if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[1] { row })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[1] { row }), 0))
            {
                // Reached only for a cell that is in use, not blocked and has cloud value 0
                // (called usable below). hintCell is reused for every candidate and is pushed only
                // when its own iceCellArray value is 0.
                Vector2 hintCell = default(Vector2);
                // Offsets relative to (col, row) of a gem to swap in. The destination checks below
                // treat a negative x as moving into (col-1, row) and a positive x as moving into
                // (col+2, row).
                Array horizontalSwaps = new Array(new object[6]
                {
                    new Vector2(-2f, 0f),
                    new Vector2(-1f, -1f),
                    new Vector2(-1f, 1f),
                    new Vector2(2f, -1f),
                    new Vector2(2f, 1f),
                    new Vector2(3f, 0f)
                });
                // Same scheme turned vertical: a negative y targets (col, row-1) and a positive y
                // targets (col, row+2).
                Array verticalSwaps = new Array(new object[6]
                {
                    new Vector2(0f, -2f),
                    new Vector2(-1f, -1f),
                    new Vector2(1f, -1f),
                    new Vector2(-1f, 2f),
                    new Vector2(1f, 2f),
                    new Vector2(0f, 3f)
                });
                // When the right-side destination col+2 falls in the locked column range, only the
                // three negative-x offsets are kept; otherwise, when the left-side destination
                // col-1 is locked, only the positive-x ones are kept. Only columns are compared
                // here, not rows, so a locked column range trims offsets for every row.
                if (col + 2 > fieldLockedCmin - 1 && col + 2 < fieldLockedCmax + 1 && addMode)
                {
                    horizontalSwaps = new Array(new object[3]
                    {
                        new Vector2(-2f, 0f),
                        new Vector2(-1f, -1f),
                        new Vector2(-1f, 1f)
                    });
                }
                else if (col - 1 > fieldLockedCmin - 1 && col - 1 < fieldLockedCmax + 1 && addMode)
                {
                    horizontalSwaps = new Array(new object[3]
                    {
                        new Vector2(2f, -1f),
                        new Vector2(2f, 1f),
                        new Vector2(3f, 0f)
                    });
                }
                // Vertical counterpart: a locked row+2 keeps the negative-y offsets, and otherwise
                // a locked row-1 keeps the positive-y ones; columns are not compared.
                if (row + 2 > fieldLockedRmin - 1 && row + 2 < fieldLockedRmax + 1 && addMode)
                {
                    verticalSwaps = new Array(new object[3]
                    {
                        new Vector2(0f, -2f),
                        new Vector2(-1f, -1f),
                        new Vector2(1f, -1f)
                    });
                }
                else if (row - 1 > fieldLockedRmin - 1 && row - 1 < fieldLockedRmax + 1 && addMode)
                {
                    verticalSwaps = new Array(new object[3]
                    {
                        new Vector2(-1f, 2f),
                        new Vector2(1f, 2f),
                        new Vector2(0f, 3f)
                    });
                }
                // For each offset, matchPattern gets the pattern {1,0} and that single offset. On
                // success, the destination cell on the offset's side must also be usable before
                // the swapped-in gem's cell is recorded.
                for (int j = 0; j < horizontalSwaps.length; j++)
                {
                    if (matchPattern((uint)col, (uint)row, new int[1][] { new int[2] { 1, 0 } }, new object[1][] { new object[2]
                    {
                        UnityRuntimeServices.GetProperty(horizontalSwaps[j], "x"),
                        UnityRuntimeServices.GetProperty(horizontalSwaps[j], "y")
                    } }))
                    {
                        // x < 0: the destination (col-1, row) must be usable. Example: col 5, row
                        // 3 and offset (-2, 0) give hintCell (3, 3).
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(horizontalSwaps[j], "x"), 0)) && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col - 1], string.Empty, new object[1] { row }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col - 1], string.Empty, new object[1] { row })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col - 1], string.Empty, new object[1] { row }), 0))
                        {
                            hintCell = new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", col, UnityRuntimeServices.GetProperty(horizontalSwaps[j], "x"))), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", row, UnityRuntimeServices.GetProperty(horizontalSwaps[j], "y"))));
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                            {
                                hintGemsList.Push(hintCell);
                            }
                        }
                        else
                        {
                            // Offsets with x not negative land here. horizontalSwaps holds no x of
                            // 0, and a positive x whose destination (col+2, row) is not usable is
                            // skipped.
                            if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(horizontalSwaps[j], "x"), 0)) || RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col + 2], string.Empty, new object[1] { row }), "unUsed") || RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col + 2], string.Empty, new object[1] { row })) || !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col + 2], string.Empty, new object[1] { row }), 0))
                            {
                                continue;
                            }
                            // Example: col 5, row 3 and offset (2, -1) give hintCell (7, 2).
                            hintCell = new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", col, UnityRuntimeServices.GetProperty(horizontalSwaps[j], "x"))), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", row, UnityRuntimeServices.GetProperty(horizontalSwaps[j], "y"))));
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                            {
                                hintGemsList.Push(hintCell);
                            }
                        }
                    }
                }
                // Gap test: matchPattern gets {2,0} and a diagonal offset, and the middle cell
                // (col+1, row) must be usable; the hint is the gem at (col+1, row-1).
                if (matchPattern((uint)col, (uint)row, new int[1][] { new int[2] { 2, 0 } }, new int[1][] { new int[2] { 1, -1 } }) && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col + 1], string.Empty, new object[1] { row }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col + 1], string.Empty, new object[1] { row })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col + 1], string.Empty, new object[1] { row }), 0))
                {
                    hintCell = new Vector2(col + 1, row + -1);
                    if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                    {
                        hintGemsList.Push(hintCell);
                    }
                }
                // Same gap test, with the gem at row+1 instead of row-1.
                if (matchPattern((uint)col, (uint)row, new int[1][] { new int[2] { 2, 0 } }, new int[1][] { new int[2] { 1, 1 } }) && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col + 1], string.Empty, new object[1] { row }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col + 1], string.Empty, new object[1] { row })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col + 1], string.Empty, new object[1] { row }), 0))
                {
                    hintCell = new Vector2(col + 1, row + 1);
                    if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                    {
                        hintGemsList.Push(hintCell);
                    }
                }
                // The vertical pass mirrors the horizontal one with pattern {0,1}; destinations
                // are (col, row-1) for negative y and (col, row+2) for positive y.
                for (int k = 0; k < verticalSwaps.length; k++)
                {
                    if (matchPattern((uint)col, (uint)row, new int[1][] { new int[2] { 0, 1 } }, new object[1][] { new object[2]
                    {
                        UnityRuntimeServices.GetProperty(verticalSwaps[k], "x"),
                        UnityRuntimeServices.GetProperty(verticalSwaps[k], "y")
                    } }))
                    {
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(verticalSwaps[k], "y"), 0)) && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row - 1 }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[1] { row - 1 })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[1] { row - 1 }), 0))
                        {
                            // Example: col 4, row 6 and offset (0, -2) give hintCell (4, 4).
                            hintCell = new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", col, UnityRuntimeServices.GetProperty(verticalSwaps[k], "x"))), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", row, UnityRuntimeServices.GetProperty(verticalSwaps[k], "y"))));
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                            {
                                hintGemsList.Push(hintCell);
                            }
                        }
                        else
                        {
                            // Offsets with a y that is not positive, or whose destination (col,
                            // row+2) is not usable, are skipped.
                            if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(verticalSwaps[k], "y"), 0)) || RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row + 2 }), "unUsed") || RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[1] { row + 2 })) || !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[1] { row + 2 }), 0))
                            {
                                continue;
                            }
                            hintCell = new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", col, UnityRuntimeServices.GetProperty(verticalSwaps[k], "x"))), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", row, UnityRuntimeServices.GetProperty(verticalSwaps[k], "y"))));
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                            {
                                hintGemsList.Push(hintCell);
                            }
                        }
                    }
                }
                // Vertical gap: matchPattern gets {0,2}, the middle cell (col, row+1) must be
                // usable, and the hint sits beside it at column col-1.
                if (matchPattern((uint)col, (uint)row, new int[1][] { new int[2] { 0, 2 } }, new int[1][] { new int[2] { -1, 1 } }) && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row + 1 }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[1] { row + 1 })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[1] { row + 1 }), 0))
                {
                    hintCell = new Vector2(col - 1, row + 1);
                    if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                    {
                        hintGemsList.Push(hintCell);
                    }
                }
                if (matchPattern((uint)col, (uint)row, new int[1][] { new int[2] { 0, 2 } }, new int[1][] { new int[2] { 1, 1 } }) && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row + 1 }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[col], string.Empty, new object[1] { row + 1 })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[col], string.Empty, new object[1] { row + 1 }), 0))
                {
                    // This hint has the same coordinates as the horizontal gap hint at row+1, so
                    // one cell can be pushed twice; hintGemsList is not deduplicated.
                    hintCell = new Vector2(col + 1, row + 1);
                    if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                    {
                        hintGemsList.Push(hintCell);
                    }
                }
                // A gem stored under one of these four names is hinted at its own cell whatever
                // the pattern results were, even when other hints were already pushed for this
                // draw.
                if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row }), "GemBomb01") || RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row }), "GemBomb02") || RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row }), "GemBomb03") || RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[col], string.Empty, new object[1] { row }), "GemBomb04"))
                {
                    hintCell = new Vector2(col, row);
                    if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(iceCellArray[(int)hintCell.x], string.Empty, new object[1] { hintCell.y }), 0))
                    {
                        hintGemsList.Push(hintCell);
                    }
                }
            }
            // Any hint found sets i to 11, which ends the loop after the increment; with none
            // found i resets to 0 and the loop retries, up to ten draws a cell, so a board with
            // no qualifying move leaves hintGemsList empty.
            i = ((!(hintGemsList.length > 0)) ? 0 : 11);
        }
    }

    /// <summary>
    /// Deterministic full scan that records, for each usable cell, which pair patterns matchPattern
    /// accepts, as Vector3 (col, row, tag): tags 1 and -1 come from the horizontal pass, 2 and -2
    /// from the vertical pass. Unlike HintPossiblesRND, it does not consult iceCellArray and does
    /// not record bombs.
    /// </summary>
    public virtual void HintPossiblesChaine()
    {
        // Reset once before both passes, so the vertical pass appends to the horizontal results.
        hintGemsList = new Array();
        // Horizontal pass: the outer loop runs over rows i and the inner loop over columns j, so
        // the grids are read as grid[j][i].
        for (int i = 0; i < fieldRows; i++)
        {
            for (int j = 0; j < fieldCols; j++)
            {
                // Same inclusive locked-rectangle test as in HintPossiblesRND.
                if (j > fieldLockedCmin - 1 && j < fieldLockedCmax + 1 && i > fieldLockedRmin - 1 && i < fieldLockedRmax + 1 && addMode)
                {
                    continue;
                }
                if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[j], string.Empty, new object[1] { i }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[j], string.Empty, new object[1] { i })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[j], string.Empty, new object[1] { i }), 0))
                {
                    Vector3 hint = default(Vector3);
                    // step starts at 0 for each usable cell, and each matching pattern overwrites
                    // it, so the last match decides how far j skips.
                    int step = default(int);
                    // Pattern {1,0} with the offsets {1,1} and {1,-1}; on a match the entry is
                    // tagged 1 at (j, i).
                    if (matchPattern((uint)j, (uint)i, new int[1][] { new int[2] { 1, 0 } }, new int[2][]
                    {
                        new int[2] { 1, 1 },
                        new int[2] { 1, -1 }
                    }))
                    {
                        hint = new Vector3(j, i, 1f);
                        hintGemsList.Push(hint);
                        step = 1;
                    }
                    // Pattern {1,0} with {2,0}; a match also tags 1 but sets step to 2.
                    if (matchPattern((uint)j, (uint)i, new int[1][] { new int[2] { 1, 0 } }, new int[1][] { new int[2] { 2, 0 } }))
                    {
                        hint = new Vector3(j, i, 1f);
                        hintGemsList.Push(hint);
                        step = 2;
                    }
                    // Offsets {0,1} and {0,-1}: this entry is stored one column to the right, at
                    // j+1, with tag -1.
                    if (matchPattern((uint)j, (uint)i, new int[1][] { new int[2] { 1, 0 } }, new int[2][]
                    {
                        new int[2] { 0, 1 },
                        new int[2] { 0, -1 }
                    }))
                    {
                        hint = new Vector3(j + 1, i, -1f);
                        hintGemsList.Push(hint);
                        step = 1;
                    }
                    // Skips columns just covered. Example: at j 3, if the {2,0} pattern matches
                    // and the third does not, step is 2, j becomes 5 and the loop's increment
                    // resumes at 6, so columns 4 and 5 are not tested as starting cells; one cell
                    // can add up to three entries.
                    j += step;
                }
            }
        }
        // Vertical pass: the outer loop runs over columns k and the inner loop over rows l, with
        // the same checks as the horizontal pass and the axes swapped.
        for (int k = 0; k < fieldCols; k++)
        {
            for (int l = 0; l < fieldRows; l++)
            {
                if (k > fieldLockedCmin - 1 && k < fieldLockedCmax + 1 && l > fieldLockedRmin - 1 && l < fieldLockedRmax + 1 && addMode)
                {
                    continue;
                }
                if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[k], string.Empty, new object[1] { l }), "unUsed") && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[k], string.Empty, new object[1] { l })) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[k], string.Empty, new object[1] { l }), 0))
                {
                    int step = 0;
                    // Pattern {0,1} with the offsets {-1,1} and {1,1}; on a match the entry is
                    // tagged 2 at (k, l).
                    if (matchPattern((uint)k, (uint)l, new int[1][] { new int[2] { 0, 1 } }, new int[2][]
                    {
                        new int[2] { -1, 1 },
                        new int[2] { 1, 1 }
                    }))
                    {
                        Vector3 hint = new Vector3(k, l, 2f);
                        hintGemsList.Push(hint);
                        step = 1;
                    }
                    // Pattern {0,1} with {0,2}; tagged 2 with step 2.
                    if (matchPattern((uint)k, (uint)l, new int[1][] { new int[2] { 0, 1 } }, new int[1][] { new int[2] { 0, 2 } }))
                    {
                        Vector3 hint = new Vector3(k, l, 2f);
                        hintGemsList.Push(hint);
                        step = 2;
                    }
                    // Offsets {-1,0} and {1,0}: the entry is stored one row further, at l+1, with
                    // tag -2.
                    if (matchPattern((uint)k, (uint)l, new int[1][] { new int[2] { 0, 1 } }, new int[2][]
                    {
                        new int[2] { -1, 0 },
                        new int[2] { 1, 0 }
                    }))
                    {
                        Vector3 hint = new Vector3(k, l + 1, -2f);
                        hintGemsList.Push(hint);
                        step = 1;
                    }
                    // Same skip rule along the column: a step of 2 at row l resumes testing at row
                    // l+3.
                    l += step;
                }
            }
        }
    }
}
