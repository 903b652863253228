/*
 * Turns mouse input on the match3 board into gem selections, swaps and bomb triggers. clickGem
 * treats a left-button release while clickNoDrag is set as a tap, and any other call while
 * gemActive is set as a drag measured from the start point in posMouse to ray2's origin. Both
 * paths map a world point to a column and row and run the same eligibility tests on grid,
 * cellBlocksArray, cellCloudArray, noClickGems, spriteArray, iceCellArray and the locked
 * rectangle. Selections live in selectGem01 and selectGem02 as column, row and grid name, reset to
 * off-board sentinels; taps compare the two, drags fill both and call makeSwap() at once.
 */
using System;
#pragma warning disable 169,414

public partial class match3 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Runs one step of input handling. The tap branch returns early whenever the release falls on
    /// the board, so gemSelection is cleared here only for a release outside it.
    /// </summary>
    public virtual void clickGem()
    {
        // GetMouseButtonUp(0) is true only on the call during which the left button was released.
        // clickNoDrag is set by the drag branch once a press starts on the board and cleared after
        // a drag swap, so a release that already produced a swap does not also count as a tap.
        if (UnityEngine.Input.GetMouseButtonUp(0) && clickNoDrag)
        {
            // isDragging is set for every qualifying release, before the board test; the drag
            // branch clears it just before a drag swap.
            isDragging = true;
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            bool operational = true;
            // The four nested tests keep the point inside the board's outer edges, which lie half
            // a cell beyond the first and last cell centres. A release outside falls through to
            // the gemSelection reset below.
            if (ray.origin.x > (offsetX - 0.5f * spacing))
            {
                if (ray.origin.x < (offsetX + (fieldCols - 1) * spacing + 0.5f * spacing))
                {
                    if (ray.origin.y > (offsetY - 0.5f * spacing))
                    {
                        if (ray.origin.y < (offsetY + (fieldRows - 1) * spacing + 0.5f * spacing))
                        {
                            // Any release on the board, eligible or not, sets hintDelete and
                            // restarts hintlastTime from timeSinceLevelLoad.
                            hintDelete = true;
                            hintlastTime = UnityEngine.Time.timeSinceLevelLoad;
                            // Converts the world point to a column index by rounding up. With
                            // offsetX 0 and spacing 1, x 2.3 gives ceil(1.8) = 2 and x 2.6 gives
                            // ceil(2.1) = 3, so column c covers half a spacing on either side of
                            // its centre. The row index uses the same formula on y.
                            int cells = (int)UnityEngine.Mathf.Ceil((float)((ray.origin.x - offsetX - 0.5f * spacing) / spacing));
                            int rows = (int)UnityEngine.Mathf.Ceil((float)((ray.origin.y - offsetY - 0.5f * spacing) / spacing));
                            // The grid entry is read as a string, coerced when stored as another
                            // type, so obj can be matched against the bomb names later.
                            object cellValue = Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[cells], string.Empty, new object[]{rows});
                            if (!(cellValue is string)) cellValue = Boo.Lang.Runtime.RuntimeServices.Coerce(cellValue, typeof(string));
                            string obj = (string)cellValue;
                            // The tapped cell stays eligible only if its grid name is not
                            // "unUsed", its cellBlocksArray entry is falsy and its cellCloudArray
                            // entry equals 0; any other case clears operational.
                            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[cells], string.Empty, new object[]{rows}), "unUsed") && !Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(cellBlocksArray[cells], string.Empty, new object[]{rows})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(cellCloudArray[cells], string.Empty, new object[]{rows}), 0))
                            {
                                int indx = 0;
                                // Each noClickGems entry is compared with the column index cells,
                                // so a listed value excludes a whole column. The null-sprite test
                                // sits inside this loop, so it is evaluated only when noClickGems
                                // has at least one entry.
                                while (indx < noClickGems.length)
                                {
                                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(noClickGems[indx], cells) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells], string.Empty, new object[]{rows}), null))
                                    {
                                        operational = false;
                                    }
                                    indx++;
                                }
                            }
                            else
                            {
                                operational = false;
                            }
                            // When the cell has a sprite, its child named plane is looked up. A
                            // local position with z below -3 or x outside -3 to 3 makes the gem
                            // ineligible; otherwise an ice cell (iceCellArray entry 1) does the
                            // same while iceTrue is set.
                            if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells], string.Empty, new object[]{rows})))
                            {
                                UnityEngine.Transform plane = Boo.Lang.Runtime.RuntimeServices.Coerce(UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells], string.Empty, new object[]{rows}), "transform"), "Find", new object[]{"plane"}, typeof(UnityEngine.MonoBehaviour)), typeof(UnityEngine.Transform)) as UnityEngine.Transform;
                                if (plane.transform.localPosition.z < -3 || plane.transform.localPosition.x < -3 || plane.transform.localPosition.x > 3)
                                {
                                    operational = false;
                                }
                                else
                                {
                                    if (iceTrue && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[cells], string.Empty, new object[]{rows}), 1))
                                    {
                                        operational = false;
                                    }
                                }
                            }
                            // Integer tests against min - 1 and max + 1 make the locked rectangle
                            // inclusive at both ends: with fieldLockedCmin 2 and fieldLockedCmax
                            // 4, columns 2, 3 and 4 match. A cell inside it is ineligible only
                            // while addMode is set.
                            if (cells > (fieldLockedCmin - 1))
                            {
                                if (cells < (fieldLockedCmax + 1))
                                {
                                    if (rows > (fieldLockedRmin - 1))
                                    {
                                        if (rows < (fieldLockedRmax + 1))
                                        {
                                            if (addMode)
                                            {
                                                operational = false;
                                            }
                                        }
                                    }
                                }
                            }
                            if (operational)
                            {
                                // The tapped cell goes into selectGem01 and is then compared with
                                // selectGem02, which holds either the pending earlier tap or a
                                // sentinel. The sentinel's column fieldCols + 1 is off the board,
                                // so a first tap never matches it.
                                selectGem01 = new UnityScript.Lang.Array(new object[]{cells, rows, obj});
                                gemSelection = true;
                                // All three slots equal means the same cell was tapped twice in a
                                // row. Only GemBomb01, GemBomb02 and GemBomb04 trigger an effect,
                                // each taking one from MoveCount and adding one to movesSinceMark;
                                // any other gem tapped twice just drops the selection.
                                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[0], selectGem02[0]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[1], selectGem02[1]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[2], selectGem02[2]))
                                {
                                    C15chips = 0;
                                    dontLookTime = 0;
                                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb01"))
                                    {
                                        Bomb01(Boo.Lang.Runtime.RuntimeServices.UnboxUInt32(selectGem01[0]), Boo.Lang.Runtime.RuntimeServices.UnboxUInt32(selectGem01[1]));
                                        MoveCount--;
                                        movesSinceMark++;
                                        a1 = 1;
                                    }
                                    else
                                    {
                                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb02"))
                                        {
                                            // Bomb02 and Bomb04 receive fieldCols + 1 for both of
                                            // their last two arguments, the same off-board column
                                            // value the sentinels use.
                                            Bomb02(Boo.Lang.Runtime.RuntimeServices.UnboxUInt32(selectGem01[0]), Boo.Lang.Runtime.RuntimeServices.UnboxUInt32(selectGem01[1]), (System.UInt32)(fieldCols + 1), (System.UInt32)(fieldCols + 1));
                                            MoveCount--;
                                            movesSinceMark++;
                                            a1 = 1;
                                        }
                                        else
                                        {
                                            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[2], "GemBomb04"))
                                            {
                                                Bomb04(Boo.Lang.Runtime.RuntimeServices.UnboxUInt32(selectGem01[0]), Boo.Lang.Runtime.RuntimeServices.UnboxUInt32(selectGem01[1]), (System.UInt32)(fieldCols + 1), (System.UInt32)(fieldCols + 1));
                                                MoveCount--;
                                                movesSinceMark++;
                                                a1 = 1;
                                            }
                                        }
                                    }
                                    // Both slots are reset to sentinels that share the off-board
                                    // column but differ in row, 0 and 4, so they never compare
                                    // equal to each other or to a real cell.
                                    selectGem01 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 0, "unselect"});
                                    selectGem02 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 4, "unselect"});
                                    gemSelection = false;
                                }
                                else
                                {
                                    // Same row and columns one apart is the horizontal neighbour
                                    // case. The difference goes through Boo's dynamic operators
                                    // because the slots hold boxed values. Example: pending (3, 5)
                                    // and tap (4, 5) give |4 - 3| = 1, so makeSwap() runs.
                                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[1], selectGem02[1]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.Mathf), "Abs", new object[]{Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", selectGem01[0], selectGem02[0])}, typeof(UnityEngine.MonoBehaviour)), 1))
                                    {
                                        makeSwap();
                                        selectGem01 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 0, "unselect"});
                                        selectGem02 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 4, "unselect"});
                                        gemSelection = false;
                                    }
                                    else
                                    {
                                        // Same column and rows one apart is the vertical neighbour
                                        // case. Diagonal neighbours, such as (3, 5) then (4, 6),
                                        // match neither test.
                                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(selectGem01[0], selectGem02[0]) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.Mathf), "Abs", new object[]{Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", selectGem01[1], selectGem02[1])}, typeof(UnityEngine.MonoBehaviour)), 1))
                                        {
                                            makeSwap();
                                            selectGem01 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 0, "unselect"});
                                            selectGem02 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 4, "unselect"});
                                            gemSelection = false;
                                        }
                                        else
                                        {
                                            // A tap that is neither a repeat nor a neighbour
                                            // becomes the new pending gem, replacing any earlier
                                            // one, and gemSelection stays true.
                                            selectGem02[0] = selectGem01[0];
                                            selectGem02[1] = selectGem01[1];
                                            selectGem02[2] = selectGem01[2];
                                            gemSelection = true;
                                        }
                                    }
                                }
                            }
                            // Every release on the board returns here, even an ineligible one, so
                            // gemSelection keeps its value in that case; only a release outside
                            // the board reaches the reset below.
                            return;
                        }
                    }
                }
            }
            gemSelection = false;
        }
        else
        {
            // The drag branch runs on every call that is not a qualifying release, including while
            // the button is held, but only while gemActive is set.
            if (gemActive)
            {
                UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
                int row = 0;
                int col = 0;
                // clickOne makes the first call of a drag record the start point in posMouse.
                // Later calls keep that point, so every test below measures from where the drag
                // began, not from the current mouse position.
                if (clickOne)
                {
                    posMouse = new UnityEngine.Vector2((float)ray.origin.x, (float)ray.origin.y);
                    clickOne = false;
                }
                // All cell tests in this branch use the start point, so the source gem is the one
                // under the original press.
                if (posMouse.x > (offsetX - 0.5f * spacing))
                {
                    if (posMouse.x < (offsetX + (fieldCols - 1) * spacing + 0.5f * spacing))
                    {
                        if (posMouse.y > (offsetY - 0.5f * spacing))
                        {
                            if (posMouse.y < (offsetY + (fieldRows - 1) * spacing + 0.5f * spacing))
                            {
                                bool operational = true;
                                // Setting clickNoDrag here lets the release of a press that began
                                // on the board reach the tap branch, unless a drag swap clears it
                                // first.
                                clickNoDrag = true;
                                // Same rounding as in the tap branch, applied to the stored start
                                // point.
                                int cells = (int)UnityEngine.Mathf.Ceil((float)((posMouse.x - offsetX - 0.5f * spacing) / spacing));
                                int rows = (int)UnityEngine.Mathf.Ceil((float)((posMouse.y - offsetY - 0.5f * spacing) / spacing));
                                object cellValue = Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[cells], string.Empty, new object[]{rows});
                                if (!(cellValue is string)) cellValue = Boo.Lang.Runtime.RuntimeServices.Coerce(cellValue, typeof(string));
                                string obj = (string)cellValue;
                                // The source cell goes through the same unUsed, block, cloud,
                                // noClickGems, plane, ice and locked-rectangle tests as a tapped
                                // cell.
                                if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[cells], string.Empty, new object[]{rows}), "unUsed") && !Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(cellBlocksArray[cells], string.Empty, new object[]{rows})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(cellCloudArray[cells], string.Empty, new object[]{rows}), 0))
                                {
                                    int indx = 0;
                                    while (indx < noClickGems.length)
                                    {
                                        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(noClickGems[indx], cells) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells], string.Empty, new object[]{rows}), null))
                                        {
                                            operational = false;
                                        }
                                        indx++;
                                    }
                                }
                                else
                                {
                                    operational = false;
                                }
                                if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells], string.Empty, new object[]{rows})))
                                {
                                    UnityEngine.Transform plane = Boo.Lang.Runtime.RuntimeServices.Coerce(UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells], string.Empty, new object[]{rows}), "transform"), "Find", new object[]{"plane"}, typeof(UnityEngine.MonoBehaviour)), typeof(UnityEngine.Transform)) as UnityEngine.Transform;
                                    if (plane.transform.localPosition.z < -3 || plane.transform.localPosition.x < -3 || plane.transform.localPosition.x > 3)
                                    {
                                        operational = false;
                                    }
                                    else
                                    {
                                        if (iceTrue && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[cells], string.Empty, new object[]{rows}), 1))
                                        {
                                            operational = false;
                                        }
                                    }
                                }
                                if (cells > (fieldLockedCmin - 1))
                                {
                                    if (cells < (fieldLockedCmax + 1))
                                    {
                                        if (rows > (fieldLockedRmin - 1))
                                        {
                                            if (rows < (fieldLockedRmax + 1))
                                            {
                                                if (addMode)
                                                {
                                                    operational = false;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Direction comes from comparing posMouse with ray2's origin: more
                                // than 10 apart on x and less than 10 on y is a horizontal drag.
                                // Here row holds a column offset and col a row offset. Example:
                                // start x 5 and ray2 x -8 differ by 13, so row = -1 and the target
                                // is the next lower column.
                                if (UnityEngine.Mathf.Abs((float)(posMouse.x - ray2.origin.x)) > 10)
                                {
                                    if (UnityEngine.Mathf.Abs((float)(posMouse.y - ray2.origin.y)) < 10)
                                    {
                                        if (posMouse.x - ray2.origin.x > 0)
                                        {
                                            row = -1;
                                        }
                                        else
                                        {
                                            if (posMouse.x - ray2.origin.x < 0)
                                            {
                                                row = 1;
                                            }
                                        }
                                        col = 0;
                                        secondDrag = true;
                                    }
                                }
                                // The mirrored test picks a vertical drag, where a positive y
                                // difference gives col = -1, the next lower row index. If neither
                                // test passes, as for a diagonal or a move of 10 or less on both
                                // axes, row and col stay 0 and secondDrag keeps whatever value it
                                // already had.
                                if (UnityEngine.Mathf.Abs((float)(posMouse.x - ray2.origin.x)) < 10)
                                {
                                    if (UnityEngine.Mathf.Abs((float)(posMouse.y - ray2.origin.y)) > 10)
                                    {
                                        if (posMouse.y - ray2.origin.y > 0)
                                        {
                                            col = -1;
                                        }
                                        else
                                        {
                                            if (posMouse.y - ray2.origin.y < 0)
                                            {
                                                col = 1;
                                            }
                                        }
                                        row = 0;
                                        secondDrag = true;
                                    }
                                }
                                // The target cell gets the same inclusive locked-rectangle test as
                                // the source and cancels the drag while addMode is set.
                                if (cells + row > (fieldLockedCmin - 1))
                                {
                                    if (cells + row < (fieldLockedCmax + 1))
                                    {
                                        if (rows + col > (fieldLockedRmin - 1))
                                        {
                                            if (rows + col < (fieldLockedRmax + 1))
                                            {
                                                if (addMode)
                                                {
                                                    secondDrag = false;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The bounds tests come first in this || chain, so grid,
                                // cellBlocksArray and cellCloudArray are indexed only once the
                                // target is known to be on the board. The target is refused when
                                // unUsed, blocked, or when its cellCloudArray entry is 1.
                                if (cells + row < 0 || cells + row > fieldCols - 1 || rows + col < 0 || rows + col > fieldRows - 1 || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[cells + row], string.Empty, new object[]{rows + col}), "unUsed") || Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(cellBlocksArray[cells + row], string.Empty, new object[]{rows + col})) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(cellCloudArray[cells + row], string.Empty, new object[]{rows + col}), 1))
                                {
                                    secondDrag = false;
                                }
                                else
                                {
                                    // A target that has a sprite gets the same plane-position and
                                    // ice checks as the source.
                                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells + row], string.Empty, new object[]{rows + col})))
                                    {
                                        UnityEngine.Transform plane = Boo.Lang.Runtime.RuntimeServices.Coerce(UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[cells + row], string.Empty, new object[]{rows + col}), "transform"), "Find", new object[]{"plane"}, typeof(UnityEngine.MonoBehaviour)), typeof(UnityEngine.Transform)) as UnityEngine.Transform;
                                        if (plane.transform.localPosition.z < -3 || plane.transform.localPosition.x < -3 || plane.transform.localPosition.x > 3)
                                        {
                                            secondDrag = false;
                                        }
                                        else
                                        {
                                            if (iceTrue && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[cells + row], string.Empty, new object[]{rows + col}), 1))
                                            {
                                                secondDrag = false;
                                            }
                                        }
                                    }
                                }
                                // Both the source and the target must pass; the hint timer is
                                // reset only when a drag is accepted here.
                                if (operational && secondDrag)
                                {
                                    selectGem01 = new UnityScript.Lang.Array(new object[]{cells, rows, obj});
                                    hintDelete = true;
                                    hintlastTime = UnityEngine.Time.timeSinceLevelLoad;
                                    // The bounds are checked again through Boo's dynamic operators
                                    // on the boxed selectGem01 slots before testSlot01 and
                                    // testSlot02 are unboxed and used as indices.
                                    if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", selectGem01[0], row), fieldCols)) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", selectGem01[0], row), 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", selectGem01[1], col), fieldRows)) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", selectGem01[1], col), 0)))
                                    {
                                        int testSlot01 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", selectGem01[0], row));
                                        int testSlot02 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", selectGem01[1], col));
                                        // The swap happens only when the target has a sprite.
                                        // Otherwise nothing is reset, and the same drag is
                                        // evaluated again on the next call while gemActive stays
                                        // set.
                                        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[testSlot01], string.Empty, new object[]{testSlot02}), null))
                                        {
                                            selectGem02[0] = testSlot01;
                                            selectGem02[1] = testSlot02;
                                            selectGem02[2] = Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[testSlot01], string.Empty, new object[]{testSlot02});
                                            // Both selection slots are filled before makeSwap() is
                                            // called and are reset to sentinels right after it
                                            // returns.
                                            isDragging = false;
                                            makeSwap();
                                            // Clearing clickNoDrag keeps the later button release
                                            // from being handled as a tap on top of the swap.
                                            clickNoDrag = false;
                                            selectGem01 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 0, "unselect"});
                                            selectGem02 = new UnityScript.Lang.Array(new object[]{(fieldCols + 1), 4, "unselect"});
                                            // Clearing gemActive stops further drag handling until
                                            // it is set again.
                                            gemActive = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
