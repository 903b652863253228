/*
 * Lets the player build a chain of same-valued gems by pressing on a grid cell and dragging
 * through cells that touch side by side, then resolves the chain on release. clickGemChaine maps
 * ray2 to a cell on each call and keeps three stores in step: chaineList[0] holds gem values,
 * chaineListInd[0] holds cell coordinates and chaineListAnim holds the plane transforms of the
 * chained cells. A press starts the chain and sets clickChaine. While clickChaine is 1, the drag
 * appends cells or steps back. A release restores each cell's look, spends a move and fires
 * bonuses and bombs by chain length when the chain has three or more gems, then clears all three
 * stores. animRndChaine runs at the end of every call and wobbles the chained planes while at
 * least three are held.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// Relies on Unity's per-frame mouse button events, so presses and releases are only seen if
    /// this is polled every frame.
    /// </summary>
    public virtual void clickGemChaine()
    {
        int xPos = default(int);
        int yPos = default(int);
        Transform anim = null;
        string gemName;
        // A chain can only start on the frame the button goes down; a press on an ineligible cell
        // leaves clickChaine and the stores unchanged.
        if (Input.GetMouseButtonDown(0))
        {
            // Maps the ray's world x to the column whose centre (col*spacing+offsetX) is nearest.
            // Example: spacing 2, offsetX 1, x 4.9 gives ceil((4.9-1-1)/2)=ceil(1.45)=2, and
            // column 2 covers x in (4,6] around its centre 5.
            xPos = (int)Mathf.Ceil((ray2.origin.x - offsetX - 0.5f * spacing) / spacing);
            yPos = (int)Mathf.Ceil((ray2.origin.y - offsetY - 0.5f * spacing) / spacing);
            if (xPos >= 0 && xPos < fieldCols && yPos >= 0 && yPos < fieldRows)
            {
                // The locked rectangle includes its bounds and applies only while addMode is set;
                // with Cmin 2 and Cmax 4, columns 2, 3 and 4 are locked.
                bool locked = xPos > fieldLockedCmin - 1 && xPos < fieldLockedCmax + 1 && yPos > fieldLockedRmin - 1 && yPos < fieldLockedRmax + 1 && addMode;
                // A cell is usable if its grid value is not "unUsed", it has a sprite, it is not
                // blocked and its cloud value equals 0. The same five checks are repeated for drag
                // targets below, so change both together.
                if (!locked
                    && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[xPos], string.Empty, new object[1] { yPos }), "unUsed")
                    && RuntimeServices.ToBool(RuntimeServices.GetSlice(spriteArray[xPos], string.Empty, new object[1] { yPos }))
                    && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[xPos], string.Empty, new object[1] { yPos }))
                    && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[xPos], string.Empty, new object[1] { yPos }), 0))
                {
                    // clickChaine stays 1 until release, which turns on the drag handling below
                    // from this same call onward.
                    clickChaine = 1;
                    lastGemChaine = new Vector2(xPos, yPos);
                    object gemValue = RuntimeServices.GetSlice(grid[xPos], string.Empty, new object[1] { yPos });
                    // The grid slot is read dynamically, so the value is coerced to string before
                    // it is stored as the chain's first value.
                    if (!(gemValue is string))
                    {
                        gemValue = RuntimeServices.Coerce(gemValue, typeof(string));
                    }
                    gemName = (string)gemValue;
                    // A new array is pushed, but only index 0 is read later; the clear on release
                    // keeps the next chain at index 0.
                    chaineList.Push(new Array(gemName));
                    // The coordinate store starts with the same cell, so chaineList[0] and
                    // chaineListInd[0] always have matching lengths.
                    chaineListInd.Push(new Array(new object[1] { lastGemChaine }));
                    // The gem child under "plane/gem" is looked up dynamically and coerced to
                    // Transform so its material can be tinted.
                    object gemNode = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[xPos], string.Empty, new object[1] { yPos }), "transform"), "Find", new object[1] { "plane/gem" }, typeof(MonoBehaviour));
                    if (!(gemNode is Transform))
                    {
                        gemNode = RuntimeServices.Coerce(gemNode, typeof(Transform));
                    }
                    anim = (Transform)gemNode;
                    // Darkens the gem to a grey of selectIntensity with alpha 1 to mark it as
                    // chained; backtracking or release sets it back to white.
                    anim.renderer.material.SetVector("_Color", new Vector4(selectIntensity, selectIntensity, selectIntensity, 1f));
                    // The "plane" node, not the gem, is the object that animRndChaine moves, so it
                    // goes into chaineListAnim at the same index as the cell.
                    object planeNode = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[xPos], string.Empty, new object[1] { yPos }), "transform"), "Find", new object[1] { "plane" }, typeof(MonoBehaviour));
                    if (!(planeNode is Transform))
                    {
                        planeNode = RuntimeServices.Coerce(planeNode, typeof(Transform));
                    }
                    anim = (Transform)planeNode;
                    chaineListAnim.Push(anim);
                }
            }
        }
        // Also runs in the same call as the press; the cell then equals lastGemChaine, so nothing
        // is added on that first frame.
        if (clickChaine == 1)
        {
            // Refreshed on every held call, so hintlastTime ends at the time of the last frame the
            // button was held.
            hintDelete = true;
            hintlastTime = Time.timeSinceLevelLoad;
            // The cell is recomputed here because the press branch may not have run on this call.
            xPos = (int)Mathf.Ceil((ray2.origin.x - offsetX - 0.5f * spacing) / spacing);
            yPos = (int)Mathf.Ceil((ray2.origin.y - offsetY - 0.5f * spacing) / spacing);
            if (xPos >= 0 && xPos < fieldCols && yPos >= 0 && yPos < fieldRows)
            {
                bool locked = xPos > fieldLockedCmin - 1 && xPos < fieldLockedCmax + 1 && yPos > fieldLockedRmin - 1 && yPos < fieldLockedRmax + 1 && addMode;
                if (!locked
                    && !RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[xPos], string.Empty, new object[1] { yPos }), "unUsed")
                    && RuntimeServices.ToBool(RuntimeServices.GetSlice(spriteArray[xPos], string.Empty, new object[1] { yPos }))
                    && !RuntimeServices.ToBool(RuntimeServices.GetSlice(cellBlocksArray[xPos], string.Empty, new object[1] { yPos }))
                    && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(cellCloudArray[xPos], string.Empty, new object[1] { yPos }), 0))
                {
                    // Offsets are measured from the chain's current end, not from its start.
                    int dx = (int)(xPos - lastGemChaine.x);
                    int dy = (int)(yPos - lastGemChaine.y);
                    if (xPos != lastGemChaine.x || yPos != lastGemChaine.y)
                    {
                        // Accepts only a one-cell move along a row or a column. From (3,3), (4,3)
                        // is taken, while the diagonal (4,4) and the jump to (5,3) are ignored. A
                        // drag that crosses a whole cell between two calls therefore leaves the
                        // chain unchanged until the pointer returns next to the end.
                        if (Mathf.Abs(dx) == 1 && Mathf.Abs(dy) == 0 || Mathf.Abs(dx) == 0 && Mathf.Abs(dy) == 1)
                        {
                            // The target must hold the same value as the end cell; since every
                            // appended cell passed this test, the whole chain shares its starting
                            // value.
                            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(grid[(int)lastGemChaine.x], string.Empty, new object[1] { lastGemChaine.y }), RuntimeServices.GetSlice(grid[xPos], string.Empty, new object[1] { yPos })))
                            {
                                // i counts how many chain entries already sit on the target cell;
                                // zero means the cell is new to the chain.
                                int i = 0;
                                for (int j = 0; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", j, UnityRuntimeServices.GetProperty(chaineListInd[0], "length"))); j++)
                                {
                                    if (RuntimeServices.EqualityOperator(xPos, UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { j }), "x")) && RuntimeServices.EqualityOperator(yPos, UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { j }), "y")))
                                    {
                                        i++;
                                    }
                                }
                                if (i == 0)
                                {
                                    lastGemChaine = new Vector2(xPos, yPos);
                                    // Value, coordinates and plane are all pushed in this branch,
                                    // which keeps the three stores the same length for the
                                    // index-based loops on release.
                                    UnityRuntimeServices.Invoke(chaineList[0], "Push", new object[1] { RuntimeServices.GetSlice(grid[xPos], string.Empty, new object[1] { yPos }) }, typeof(MonoBehaviour));
                                    UnityRuntimeServices.Invoke(chaineListInd[0], "Push", new object[1] { lastGemChaine }, typeof(MonoBehaviour));
                                    object gemNode = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[xPos], string.Empty, new object[1] { yPos }), "transform"), "Find", new object[1] { "plane/gem" }, typeof(MonoBehaviour));
                                    if (!(gemNode is Transform))
                                    {
                                        gemNode = RuntimeServices.Coerce(gemNode, typeof(Transform));
                                    }
                                    anim = (Transform)gemNode;
                                    anim.renderer.material.SetVector("_Color", new Vector4(selectIntensity, selectIntensity, selectIntensity, 1f));
                                    object planeNode = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[xPos], string.Empty, new object[1] { yPos }), "transform"), "Find", new object[1] { "plane" }, typeof(MonoBehaviour));
                                    if (!(planeNode is Transform))
                                    {
                                        planeNode = RuntimeServices.Coerce(planeNode, typeof(Transform));
                                    }
                                    anim = (Transform)planeNode;
                                    chaineListAnim.Push(anim);
                                }
                                else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 1)) && RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 2) }), new Vector2(xPos, yPos)))
                                {
                                    // The target cell is the chain's second-to-last, so the drag
                                    // steps back. Only the last entry is popped and the target
                                    // becomes the new end. The guard above keeps the starting
                                    // cell, so the chain never empties while the button is held.
                                    object lastIndex = RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) });
                                    // The gem of the entry being dropped (the current last one) is
                                    // looked up before anything is removed.
                                    object lastGemNode = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(lastIndex, "x"))], string.Empty, new object[1] { UnityRuntimeServices.GetProperty(lastIndex, "y") }), "transform"), "Find", new object[1] { "plane/gem" }, typeof(MonoBehaviour));
                                    if (!(lastGemNode is Transform))
                                    {
                                        lastGemNode = RuntimeServices.Coerce(lastGemNode, typeof(Transform));
                                    }
                                    anim = (Transform)lastGemNode;
                                    // Restores the dropped gem to plain white, undoing the
                                    // selection tint.
                                    anim.renderer.material.SetVector("_Color", new Vector4(1f, 1f, 1f, 1f));
                                    // Drops the last value and coordinates; the matching plane is
                                    // removed from chaineListAnim after its position is reset
                                    // below.
                                    UnityRuntimeServices.Invoke(chaineList[0], "RemoveAt", new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 1) }, typeof(MonoBehaviour));
                                    UnityRuntimeServices.Invoke(chaineListInd[0], "RemoveAt", new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }, typeof(MonoBehaviour));
                                    // The target is now the last entry, so it becomes the end
                                    // again. A target that is in the chain but not second-to-last
                                    // changes nothing, so the chain cannot loop back onto itself.
                                    lastGemChaine = new Vector2(xPos, yPos);
                                    int resetX = 0;
                                    // The last plane entry is the one paired with the entry just
                                    // removed.
                                    object animX = chaineListAnim[chaineListAnim.length - 1];
                                    object animXTransform = UnityRuntimeServices.GetProperty(animX, "transform");
                                    object animXPosition = UnityRuntimeServices.GetProperty(animXTransform, "localPosition");
                                    // localPosition is a Vector3 value, so the change is made on a
                                    // boxed copy; the propagate call writes it back through
                                    // localPosition and transform. Without it the plane would keep
                                    // its wobble offset.
                                    RuntimeServices.SetProperty(animXPosition, "x", resetX);
                                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
                                    {
                                        new UnityRuntimeServices.MemberValueTypeChange(animXTransform, "localPosition", animXPosition),
                                        new UnityRuntimeServices.MemberValueTypeChange(animX, "transform", animXTransform)
                                    });
                                    int resetZ = 0;
                                    object animZ = chaineListAnim[chaineListAnim.length - 1];
                                    object animZTransform = UnityRuntimeServices.GetProperty(animZ, "transform");
                                    object animZPosition = UnityRuntimeServices.GetProperty(animZTransform, "localPosition");
                                    RuntimeServices.SetProperty(animZPosition, "z", resetZ);
                                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
                                    {
                                        new UnityRuntimeServices.MemberValueTypeChange(animZTransform, "localPosition", animZPosition),
                                        new UnityRuntimeServices.MemberValueTypeChange(animZ, "transform", animZTransform)
                                    });
                                    // Removed only after its x and z offsets are zeroed, so it is
                                    // left resting in place.
                                    chaineListAnim.RemoveAt(chaineListAnim.length - 1);
                                }
                            }
                        }
                    }
                }
            }
        }
        // The release ends the drag even when no chain was started.
        if (Input.GetMouseButtonUp(0))
        {
            clickChaine = 0;
            // The stores are empty when the press did not land on a usable cell.
            if (chaineList.length > 0)
            {
                // Indexes chaineListAnim with j as well, which depends on the three stores having
                // been pushed and popped together.
                for (int j = 0; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", j, UnityRuntimeServices.GetProperty(chaineList[0], "length"))); j++)
                {
                    object gemIndex = RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { j });
                    object gemNode = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(spriteArray[RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(gemIndex, "x"))], string.Empty, new object[1] { UnityRuntimeServices.GetProperty(gemIndex, "y") }), "transform"), "Find", new object[1] { "plane/gem" }, typeof(MonoBehaviour));
                    if (!(gemNode is Transform))
                    {
                        gemNode = RuntimeServices.Coerce(gemNode, typeof(Transform));
                    }
                    anim = (Transform)gemNode;
                    // Each chained gem is set back to white and its plane's x and z offsets from
                    // the wobble are zeroed; y is left as it is.
                    anim.renderer.material.SetVector("_Color", new Vector4(1f, 1f, 1f, 1f));
                    int resetX = 0;
                    object animX = chaineListAnim[j];
                    object animXTransform = UnityRuntimeServices.GetProperty(animX, "transform");
                    object animXPosition = UnityRuntimeServices.GetProperty(animXTransform, "localPosition");
                    RuntimeServices.SetProperty(animXPosition, "x", resetX);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
                    {
                        new UnityRuntimeServices.MemberValueTypeChange(animXTransform, "localPosition", animXPosition),
                        new UnityRuntimeServices.MemberValueTypeChange(animX, "transform", animXTransform)
                    });
                    int resetZ = 0;
                    object animZ = chaineListAnim[j];
                    object animZTransform = UnityRuntimeServices.GetProperty(animZ, "transform");
                    object animZPosition = UnityRuntimeServices.GetProperty(animZTransform, "localPosition");
                    RuntimeServices.SetProperty(animZPosition, "z", resetZ);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
                    {
                        new UnityRuntimeServices.MemberValueTypeChange(animZTransform, "localPosition", animZPosition),
                        new UnityRuntimeServices.MemberValueTypeChange(animZ, "transform", animZTransform)
                    });
                }
                // Only chains of three or more gems cost a move and are resolved. Chains of one or
                // two gems just get their look reset and are then cleared.
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 2)))
                {
                    MoveCount--;
                    movesSinceMark++;
                    // Converts the last cell back to world space as col*spacing+offsetX, the
                    // reverse of the mapping used for input. With spacing 2 and offsetX 1, column
                    // 2 gives 5. The particle effects below start here.
                    int xFly = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }), "x"), spacing), offsetX));
                    int yFly = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }), "y"), spacing), offsetY));
                    // Thresholds by length: 3 or 4 gems only spend the move and call
                    // findAndRemoveMatches; 5 adds the freeze and break counters and Bomb01; 6
                    // also adds the swap counter; 7 or more uses Bomb02 instead of Bomb01.
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 4)))
                    {
                        // Sets sound 1, but a chain of seven or more sets sound 2 further down,
                        // which replaces it.
                        music_sounds_match3.numSoundM3b = 1;
                        bonusFreezeCount++;
                        bonusBreakCount++;
                        // The extra move, with its delay reset and particle, is granted only in
                        // these two modes.
                        if (MoveCountMode || addModeBright)
                        {
                            MoveCountAdd++;
                            m3_timeLine.delayMovesView = 0;
                            createSmth("particles/match3/p_bonusMFlow", xFly, yFly, 300);
                        }
                        // The check is made after bonusBreakCount was raised, so the particle
                        // stops once the raised count reaches bonusBNeed.
                        if (bonusBreakCount < m3_menu.bonusBNeed && m3_menu.BonusHave >= 1 && m3_menu.studyBonusHave > 0)
                        {
                            createSmth("particles/match3/p_bonusBFlow", xFly, yFly, 300);
                        }
                        // Combined with the check above, Bomb01 fires only for chains of exactly 5
                        // or 6 gems.
                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 7)))
                        {
                            createSmth("particles/match3/p_bomb01", xFly, yFly, 300);
                            // Bomb01 is centred on the chain's last cell, passed as unsigned
                            // column and row.
                            Bomb01(RuntimeServices.UnboxUInt32(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }), "x")), RuntimeServices.UnboxUInt32(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }), "y")));
                        }
                    }
                    // Chains of six or more raise bonusSwapCount; the particle follows the same
                    // kind of count and menu checks as the break bonus.
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 5)))
                    {
                        bonusSwapCount++;
                        if (bonusSwapCount < m3_menu.bonusSNeed && m3_menu.BonusHave >= 2 && m3_menu.studyBonusHave > 1)
                        {
                            createSmth("particles/match3/p_bonusSFlow", xFly, yFly, 300);
                        }
                    }
                    // Chains of seven or more get sound 2 and Bomb02 centred on the last cell.
                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(chaineList[0], "length"), 6)))
                    {
                        music_sounds_match3.numSoundM3b = 2;
                        createSmth("particles/match3/p_bomb02", xFly, yFly, 300);
                        Bomb02(RuntimeServices.UnboxUInt32(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }), "x")), RuntimeServices.UnboxUInt32(UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(chaineListInd[0], string.Empty, new object[1] { RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(chaineListInd[0], "length"), 1) }), "y")), (uint)(fieldCols + 1), (uint)(fieldCols + 1));
                    }
                    // Called after the bombs, and only for chains of three or more gems.
                    findAndRemoveMatches();
                }
            }
            // All three stores are cleared on every release, so the next press pushes its arrays
            // at index 0 again.
            chaineList.Clear();
            chaineListInd.Clear();
            chaineListAnim.Clear();
        }
        // Runs on every call, held or not; with the stores cleared it does nothing.
        animRndChaine();
    }

    /// <summary>
    /// Wobbles each chained plane in its local x and z plane while the chain has three or more
    /// entries; the positions are zeroed again on backtracking or release.
    /// </summary>
    public virtual void animRndChaine()
    {
        // Chains of one or two cells stay still.
        if (chaineListAnim.length > 2)
        {
            float speedAnim = default(float);
            for (int i = 0; i < chaineListAnim.length; i++)
            {
                // Amplitude by chain size: 3 or 4 planes use 1.1, 5 to 7 use 1.4 and 8 or more use
                // 1.6.
                if (chaineListAnim.length <= 4)
                {
                    speedAnim = 1.1f;
                }
                else if (chaineListAnim.length > 4 && chaineListAnim.length <= 7)
                {
                    speedAnim = 1.4f;
                }
                else if (chaineListAnim.length > 7)
                {
                    speedAnim = 1.6f;
                }
                // The offset is a product of a sine and a cosine of level time, so it stays within
                // plus or minus speedAnim. The phase term grows with i, which puts neighbouring
                // planes out of step.
                float xPos = speedAnim * Mathf.Sin(21.99115f * Time.timeSinceLevelLoad + i * 3.1415927f * 0.3f) * Mathf.Cos(34.55752f * Time.timeSinceLevelLoad);
                object s = chaineListAnim[i];
                object props = UnityRuntimeServices.GetProperty(s, "transform");
                object xPos2 = UnityRuntimeServices.GetProperty(props, "localPosition");
                RuntimeServices.SetProperty(xPos2, "x", xPos);
                // localPosition is a value type, so the edited copy must be written back through
                // the transform, as on release.
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
                {
                    new UnityRuntimeServices.MemberValueTypeChange(props, "localPosition", xPos2),
                    new UnityRuntimeServices.MemberValueTypeChange(s, "transform", props)
                });
                // z uses different time rates from x, so each plane moves on a two-axis path
                // rather than along a single line.
                float zPos = speedAnim * Mathf.Sin(12.566371f * Time.timeSinceLevelLoad + i * 3.1415927f * 0.3f) * Mathf.Cos(47.12389f * Time.timeSinceLevelLoad);
                object s2 = chaineListAnim[i];
                object props2 = UnityRuntimeServices.GetProperty(s2, "transform");
                object zPos2 = UnityRuntimeServices.GetProperty(props2, "localPosition");
                RuntimeServices.SetProperty(zPos2, "z", zPos);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
                {
                    new UnityRuntimeServices.MemberValueTypeChange(props2, "localPosition", zPos2),
                    new UnityRuntimeServices.MemberValueTypeChange(s2, "transform", props2)
                });
            }
        }
    }
}
