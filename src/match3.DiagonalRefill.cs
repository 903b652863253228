public partial class match3 : UnityEngine.MonoBehaviour {
    
    /// <summary>
    /// Tries to fill cell (n, h) with a piece pulled diagonally down from above. Four sources are
    /// tried in turn: up-right, up-left, a two-step search on the right, and one on the left. The
    /// pEnd flag lets at most one source win; once a move is made, each later attempt fails its
    /// pEnd test. A move rewrites grid, spriteArray, animFieldArray and iceCellArray at both cells.
    /// It also shifts the moved sprite and its "plane" child on screen, and records the source
    /// column through newAboveCheck.
    /// </summary>
    public virtual UnityScript.Lang.Array diagonalAbove(int n, int h, int i, UnityScript.Lang.Array matches) {
        // Column and row distance from (n, h) to the source picked by a two-step search. Both stay
        // 0 until such a search chooses a cell, and they scale the move: offsets (2, 2) shift the
        // sprite by 2*spacing on each axis.
        int colOffset = 0;
        int rowOffset = 0;
        // Set to 1 by whichever attempt moves a piece. Each later attempt tests pEnd == 0, so the
        // first source that succeeds, in the order up-right, up-left, right search, left search,
        // is the only one used in a call.
        int pEnd = 0;
        // Receives the child transform named "plane" of the moved sprite; it is filled only inside
        // a successful move.
        UnityEngine.Transform plane = null;
        // Up-right source is (n+1, h+1). Column bounds here are the full 0..fieldCols-1, as on
        // the left. Because && short-circuits, the bounds tests run
        // before any index. Cells holding "null" or "unUsed" are skipped, and the sprite at both
        // (n, h) and the source must be truthy.
        if (((((((((Boo.Lang.Runtime.RuntimeServices.ToBool((((n + 1) >= 0) && ((n + 1) < fieldCols))) && Boo.Lang.Runtime.RuntimeServices.ToBool((((h + 1) > 0) && ((h + 1) < fieldRows))))) && (pEnd == 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                            (h + 1)}), "null")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                            (h + 1)}), "unUsed")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[n], string.Empty, new object[] {
                            h}))) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n + 1)], string.Empty, new object[] {
                        (h + 1)}))) {
            // The grid value is copied before the source is overwritten with "null". Swapping
            // these two steps would copy the "null" marker instead of the piece. After the pair,
            // the source counts as empty, which is exactly what the two-step searches test for in
            // the neighbouring cell.
            Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[n], string.Empty, new object[] {
                    h,
                    Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                            (h + 1)})});
            Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[(n + 1)], string.Empty, new object[] {
                    (h + 1),
                    "null"});
            // The sprite reference moves to (n, h) before any position change, because every
            // following read reaches the moved sprite through spriteArray[n][h].
            Boo.Lang.Runtime.RuntimeServices.SetSlice(spriteArray[n], string.Empty, new object[] {
                    h,
                    Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n + 1)], string.Empty, new object[] {
                            (h + 1)})});
            // The source lies one column right and one row up, so the sprite steps left and down
            // by spacing. For example, with spacing 1.5 a sprite at x 6, y 9 ends at x 4.5, y 7.5.
            // The arithmetic goes through late-bound operator calls on the position read from
            // spriteArray[n][h].
            object newX = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                        h}), "transform"), "position"), "x"), spacing);
            // transform.position is a Vector3 value type, so setting x on the fetched copy alone
            // does not move the object. The PropagateValueTypeChanges call below writes the
            // changed copy back.
            object xSprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                        h});
            object xTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(xSprite, "transform");
            object xPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(xTransform, "position");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(xPosition, "x", newX);
            // The write-back runs from the inside out: the edited position goes into the
            // transform, the transform into the sprite, then the sprite into spriteArray[n][h].
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xTransform, "position", xPosition),
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xSprite, "transform", xTransform),
                        new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, xSprite)});
            // Same write-back pattern for y. Its position is read fresh after the x change was
            // stored, so both axes end up shifted.
            object newY = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                        h}), "transform"), "position"), "y"), spacing);
            object ySprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                        h});
            object yTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(ySprite, "transform");
            object yPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(yTransform, "position");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(yPosition, "y", newY);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(yTransform, "position", yPosition),
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(ySprite, "transform", yTransform),
                        new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, ySprite)});
            // transform.Find looks for a child named "plane" under the moved sprite. The code
            // expects that child to exist with an Animation component, since the result is used
            // below without a null test.
            object found = UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                            h}), "transform"), "Find", new object[] {
                        "plane"}, typeof(UnityEngine.MonoBehaviour));
            // The late-bound call yields an object; when it is not already a Transform it goes
            // through Coerce so that the cast that follows can succeed.
            if ((found is UnityEngine.Transform)) {
            } else {
                found = ((UnityEngine.Transform)(Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(UnityEngine.Transform))));
            }
            plane = ((UnityEngine.Transform)(found));
            // Any animation running on the child is stopped before its local position is edited,
            // so the edit is not driven back by the animation.
            plane.animation.Stop();
            // The child's local x shifts by the same step as the sprite's world x, and its local z
            // (not y) by the same step as the world y. Each axis is written back as a whole
            // Vector3, because localPosition is a struct.
            float planeX = (plane.transform.localPosition.x - spacing);
            UnityEngine.Vector3 planeXPos = plane.transform.localPosition;
            planeXPos.x = planeX;
            plane.transform.localPosition = planeXPos;
            float planeZ = (plane.transform.localPosition.z - spacing);
            UnityEngine.Vector3 planeZPos = plane.transform.localPosition;
            planeZPos.z = planeZ;
            plane.transform.localPosition = planeZPos;
            // Animation flags: the filled cell is marked 1 and the vacated source 0.
            Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[n], string.Empty, new object[] {
                    h,
                    1});
            Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[(n + 1)], string.Empty, new object[] {
                    (h + 1),
                    0});
            // Records the source column, which has just lost a piece, in affectAboveList2;
            // newAboveCheck skips a column already listed.
            this.newAboveCheck((n + 1));
            // Makes the remaining attempts in this call fail their pEnd test.
            pEnd = 1;
            // Ice state travels with the piece: the target takes the source's value, then the
            // source is reset to 0.
            Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[n], string.Empty, new object[] {
                    h,
                    Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[(n + 1)], string.Empty, new object[] {
                            (h + 1)})});
            // Clearing the source's ice only after it was copied keeps the value from being lost;
            // in the other order the target would receive 0.
            Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[(n + 1)], string.Empty, new object[] {
                    (h + 1),
                    0});
        }
        // Up-left attempt, the mirror of the up-right one. It runs only if no up-right move
        // happened. Here the sprite moves right by spacing (op_Addition on x) while still moving
        // down.
        if (((((((((Boo.Lang.Runtime.RuntimeServices.ToBool((((n - 1) >= 0) && ((n - 1) < fieldCols))) && Boo.Lang.Runtime.RuntimeServices.ToBool((((h + 1) > 0) && ((h + 1) < fieldRows))))) && (pEnd == 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                            (h + 1)}), "null")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                            (h + 1)}), "unUsed")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[n], string.Empty, new object[] {
                            h}))) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n - 1)], string.Empty, new object[] {
                        (h + 1)}))) {
            // Same copy-then-clear order as in the up-right move, with the source at (n-1, h+1).
            Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[n], string.Empty, new object[] {
                    h,
                    Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                            (h + 1)})});
            Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[(n - 1)], string.Empty, new object[] {
                    (h + 1),
                    "null"});
            Boo.Lang.Runtime.RuntimeServices.SetSlice(spriteArray[n], string.Empty, new object[] {
                    h,
                    Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n - 1)], string.Empty, new object[] {
                            (h + 1)})});
            // The source is to the left, so x grows. With spacing 1.5 and x at 6, the sprite ends
            // at x 7.5, while y still drops by spacing.
            object newX = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                        h}), "transform"), "position"), "x"), spacing);
            object xSprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                        h});
            object xTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(xSprite, "transform");
            object xPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(xTransform, "position");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(xPosition, "x", newX);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xTransform, "position", xPosition),
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xSprite, "transform", xTransform),
                        new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, xSprite)});
            object newY = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                        h}), "transform"), "position"), "y"), spacing);
            object ySprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                        h});
            object yTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(ySprite, "transform");
            object yPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(yTransform, "position");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(yPosition, "y", newY);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(yTransform, "position", yPosition),
                        new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(ySprite, "transform", yTransform),
                        new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, ySprite)});
            // Same child lookup and expectation as in the up-right move: a "plane" child with an
            // Animation component must exist.
            object found = UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                            h}), "transform"), "Find", new object[] {
                        "plane"}, typeof(UnityEngine.MonoBehaviour));
            if ((found is UnityEngine.Transform)) {
            } else {
                found = ((UnityEngine.Transform)(Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(UnityEngine.Transform))));
            }
            plane = ((UnityEngine.Transform)(found));
            plane.animation.Stop();
            // The child's local x also rises by spacing here, mirroring the sprite, while its
            // local z still drops.
            float planeX = (plane.transform.localPosition.x + spacing);
            UnityEngine.Vector3 planeXPos = plane.transform.localPosition;
            planeXPos.x = planeX;
            plane.transform.localPosition = planeXPos;
            float planeZ = (plane.transform.localPosition.z - spacing);
            UnityEngine.Vector3 planeZPos = plane.transform.localPosition;
            planeZPos.z = planeZ;
            plane.transform.localPosition = planeZPos;
            Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[n], string.Empty, new object[] {
                    h,
                    1});
            Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[(n - 1)], string.Empty, new object[] {
                    (h + 1),
                    0});
            // Records column n-1 as the column that lost a piece.
            this.newAboveCheck((n - 1));
            pEnd = 1;
            Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[n], string.Empty, new object[] {
                    h,
                    Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[(n - 1)], string.Empty, new object[] {
                            (h + 1)})});
            Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[(n - 1)], string.Empty, new object[] {
                    (h + 1),
                    0});
        }
        // Two-step search to the right, used when the direct up-right cell is empty ("null"). Only
        // the column and row-above bounds are checked here (row h+2 too, as on the left, before
        // row h+1 is read), and the rest is tested inside.
        if ((((Boo.Lang.Runtime.RuntimeServices.ToBool(((n + 1) > 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(((n + 1) < (fieldCols - 1))))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((h + 1) > 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(((h + 2) < fieldRows)))) {
            // This block is entered only when the direct up-right cell (n+1, h+1) is empty
            // ("null") and (n+2, h+2) holds a usable piece. That far cell must qualify even when a
            // nearer cell ends up chosen below. The n+2 and h+2 bounds here repeat the outer test
            // and cannot fail once it has passed.
            if (((((((((((((pEnd == 0) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                                    (h + 1)}), "null")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((n + 2) > 0)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((n + 2) < fieldCols)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((h + 2) < fieldRows)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 2)], string.Empty, new object[] {
                            (h + 2)}), "null")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 2)], string.Empty, new object[] {
                            (h + 2)}), "unUsed")))) {
                // The first choice is the cell straight above the empty one, (n+1, h+2).
                if ((Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                                        (h + 2)}), "null")) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                                        (h + 2)}), "unUsed")))) {
                    // Offsets (1, 2): one column right and two rows up from (n, h).
                    colOffset = 1;
                    rowOffset = 2;
                } else {
                    // Otherwise, if one more row exists, (n+1, h+3) is tried, giving offsets (1,
                    // 3). If no row h+3 exists, or that cell fails, the code falls back to
                    // (n+2, h+2).
                    if (((h + 3) < fieldRows)) {
                        // (n+1, h+3) is chosen only when (n+1, h+2) is exactly "null"; if it is
                        // "unUsed", this test fails and the far cell is used. For example, h = 2
                        // and fieldRows = 6 allow row 5. With (n+1, 4) "null" and (n+1, 5) holding
                        // a piece, the offsets become (1, 3).
                        if (((Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                                                (h + 2)}), "null")) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                                                (h + 3)}), "null"))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + 1)], string.Empty, new object[] {
                                                (h + 3)}), "unUsed")))) {
                            colOffset = 1;
                            rowOffset = 3;
                        } else {
                            colOffset = 2;
                            rowOffset = 2;
                        }
                    } else {
                        // For example, h = 3 and fieldRows = 6 give h+3 = 6, which fails the row
                        // test above, so offsets (2, 2) apply.
                        colOffset = 2;
                        rowOffset = 2;
                    }
                }
                // Both the target and the chosen source must hold sprites. If either is missing,
                // nothing moves, pEnd stays 0, and the left search below may still run.
                if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[n], string.Empty, new object[] {
                                h})) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n + colOffset)], string.Empty, new object[] {
                            (h + rowOffset)}))) {
                    // Offsets are added here, so the source is (n+colOffset, h+rowOffset), to the
                    // right of and above the target.
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[n], string.Empty, new object[] {
                            h,
                            Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n + colOffset)], string.Empty, new object[] {
                                    (h + rowOffset)})});
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[(n + colOffset)], string.Empty, new object[] {
                            (h + rowOffset),
                            "null"});
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(spriteArray[n], string.Empty, new object[] {
                            h,
                            Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n + colOffset)], string.Empty, new object[] {
                                    (h + rowOffset)})});
                    // The displacement scales with the offsets. With offsets (1, 3) and spacing 2,
                    // the sprite moves 2 left and 6 down; with (2, 2) it moves 4 on each axis.
                    object newX = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                                h}), "transform"), "position"), "x"), (colOffset * spacing));
                    object xSprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                h});
                    object xTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(xSprite, "transform");
                    object xPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(xTransform, "position");
                    Boo.Lang.Runtime.RuntimeServices.SetProperty(xPosition, "x", newX);
                    UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                                new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xTransform, "position", xPosition),
                                new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xSprite, "transform", xTransform),
                                new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, xSprite)});
                    object newY = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                                h}), "transform"), "position"), "y"), (rowOffset * spacing));
                    object ySprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                h});
                    object yTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(ySprite, "transform");
                    object yPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(yTransform, "position");
                    Boo.Lang.Runtime.RuntimeServices.SetProperty(yPosition, "y", newY);
                    UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                                new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(yTransform, "position", yPosition),
                                new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(ySprite, "transform", yTransform),
                                new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, ySprite)});
                    object found = UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                    h}), "transform"), "Find", new object[] {
                                "plane"}, typeof(UnityEngine.MonoBehaviour));
                    if ((found is UnityEngine.Transform)) {
                    } else {
                        found = ((UnityEngine.Transform)(Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(UnityEngine.Transform))));
                    }
                    plane = ((UnityEngine.Transform)(found));
                    plane.animation.Stop();
                    // The child is shifted by the same scaled steps: local x by colOffset*spacing
                    // and local z by rowOffset*spacing.
                    float planeX = (plane.transform.localPosition.x - (colOffset * spacing));
                    UnityEngine.Vector3 planeXPos = plane.transform.localPosition;
                    planeXPos.x = planeX;
                    plane.transform.localPosition = planeXPos;
                    float planeZ = (plane.transform.localPosition.z - (rowOffset * spacing));
                    UnityEngine.Vector3 planeZPos = plane.transform.localPosition;
                    planeZPos.z = planeZ;
                    plane.transform.localPosition = planeZPos;
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[n], string.Empty, new object[] {
                            h,
                            1});
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[(n + colOffset)], string.Empty, new object[] {
                            (h + rowOffset),
                            0});
                    // The recorded column is n+1 or n+2, depending on which source was chosen.
                    this.newAboveCheck((n + colOffset));
                    pEnd = 1;
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[n], string.Empty, new object[] {
                            h,
                            Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[(n + colOffset)], string.Empty, new object[] {
                                    (h + rowOffset)})});
                    Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[(n + colOffset)], string.Empty, new object[] {
                            (h + rowOffset),
                            0});
                }
            }
        }
        // Left two-step search. It needs columns n-1 and n-2 to exist, row h+2 to be inside the
        // board, and no earlier move in this call. It also needs an empty (n-1, h+1) and a usable
        // piece at (n-2, h+2). All bounds sit in the same condition as the cell reads, so
        // short-circuiting guards every index.
        if (((((((((((((((((Boo.Lang.Runtime.RuntimeServices.ToBool(((n - 1) >= 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(((n - 1) < fieldCols)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((h + 1) > 0)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((n - 2) >= 0)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((n - 2) < fieldCols)))) && Boo.Lang.Runtime.RuntimeServices.ToBool(((h + 2) < fieldRows)))) && (pEnd == 0)) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                            (h + 1)}), "null")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 2)], string.Empty, new object[] {
                            (h + 2)}), "null")))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 2)], string.Empty, new object[] {
                            (h + 2)}), "unUsed")))) {
            // Same preference order as on the right: (n-1, h+2), then (n-1, h+3), and if no row
            // h+3 exists or that cell fails, (n-2, h+2).
            if ((Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                                (h + 2)}), "null")) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                                (h + 2)}), "unUsed")))) {
                // Offsets (1, 2) here mean one column left and two rows up, since they are
                // subtracted from n below.
                colOffset = 1;
                rowOffset = 2;
            } else {
                if (((h + 3) < fieldRows)) {
                    // (n-1, h+3) requires (n-1, h+2) to be exactly "null"; an "unUsed" cell there
                    // sends the choice to (n-2, h+2) instead.
                    if (((Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                                            (h + 2)}), "null")) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                                            (h + 3)}), "null"))) && Boo.Lang.Runtime.RuntimeServices.ToBool(!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - 1)], string.Empty, new object[] {
                                            (h + 3)}), "unUsed")))) {
                        colOffset = 1;
                        rowOffset = 3;
                    } else {
                        colOffset = 2;
                        rowOffset = 2;
                    }
                } else {
                    // With no row h+3, the source is the far cell (n-2, h+2), which the outer
                    // condition has already checked.
                    colOffset = 2;
                    rowOffset = 2;
                }
            }
            // Same sprite test as on the right, with the source at (n-colOffset, h+rowOffset).
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[n], string.Empty, new object[] {
                            h})) && Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n - colOffset)], string.Empty, new object[] {
                        (h + rowOffset)}))) {
                // Offsets are subtracted from n here, so the source lies to the left.
                Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[n], string.Empty, new object[] {
                        h,
                        Boo.Lang.Runtime.RuntimeServices.GetSlice(grid[(n - colOffset)], string.Empty, new object[] {
                                (h + rowOffset)})});
                Boo.Lang.Runtime.RuntimeServices.SetSlice(grid[(n - colOffset)], string.Empty, new object[] {
                        (h + rowOffset),
                        "null"});
                Boo.Lang.Runtime.RuntimeServices.SetSlice(spriteArray[n], string.Empty, new object[] {
                        h,
                        Boo.Lang.Runtime.RuntimeServices.GetSlice(spriteArray[(n - colOffset)], string.Empty, new object[] {
                                (h + rowOffset)})});
                // x grows by colOffset*spacing because the piece arrives from the left, while y
                // still drops by rowOffset*spacing. For example, offsets (2, 2) with spacing 1
                // move the sprite 2 right and 2 down.
                object newX = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                        h}), "transform"), "position"), "x"), (colOffset * spacing));
                object xSprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                            h});
                object xTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(xSprite, "transform");
                object xPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(xTransform, "position");
                Boo.Lang.Runtime.RuntimeServices.SetProperty(xPosition, "x", newX);
                UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xTransform, "position", xPosition),
                            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(xSprite, "transform", xTransform),
                            new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, xSprite)});
                object newY = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                            h}), "transform"), "position"), "y"), (rowOffset * spacing));
                object ySprite = Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                            h});
                object yTransform = UnityScript.Lang.UnityRuntimeServices.GetProperty(ySprite, "transform");
                object yPosition = UnityScript.Lang.UnityRuntimeServices.GetProperty(yTransform, "position");
                Boo.Lang.Runtime.RuntimeServices.SetProperty(yPosition, "y", newY);
                UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
                            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(yTransform, "position", yPosition),
                            new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(ySprite, "transform", yTransform),
                            new UnityScript.Lang.UnityRuntimeServices.SliceValueTypeChange(this.spriteArray[n], h, ySprite)});
                object found = UnityScript.Lang.UnityRuntimeServices.Invoke(UnityScript.Lang.UnityRuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetSlice(this.spriteArray[n], string.Empty, new object[] {
                                h}), "transform"), "Find", new object[] {
                            "plane"}, typeof(UnityEngine.MonoBehaviour));
                if ((found is UnityEngine.Transform)) {
                } else {
                    found = ((UnityEngine.Transform)(Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(UnityEngine.Transform))));
                }
                plane = ((UnityEngine.Transform)(found));
                plane.animation.Stop();
                // The child's local x rises and its local z drops by the scaled steps, mirroring
                // the sprite's move.
                float planeX = (plane.transform.localPosition.x + (colOffset * spacing));
                UnityEngine.Vector3 planeXPos = plane.transform.localPosition;
                planeXPos.x = planeX;
                plane.transform.localPosition = planeXPos;
                float planeZ = (plane.transform.localPosition.z - (rowOffset * spacing));
                UnityEngine.Vector3 planeZPos = plane.transform.localPosition;
                planeZPos.z = planeZ;
                plane.transform.localPosition = planeZPos;
                Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[n], string.Empty, new object[] {
                        h,
                        1});
                // The left source is cleared in the animation flags just as the target is set.
                Boo.Lang.Runtime.RuntimeServices.SetSlice(animFieldArray[(n - colOffset)], string.Empty, new object[] {
                        (h + rowOffset),
                        0});
                // Records column n-1 or n-2, whichever supplied the piece.
                this.newAboveCheck((n - colOffset));
                pEnd = 1;
                Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[n], string.Empty, new object[] {
                        h,
                        Boo.Lang.Runtime.RuntimeServices.GetSlice(iceCellArray[(n - colOffset)], string.Empty, new object[] {
                                (h + rowOffset)})});
                Boo.Lang.Runtime.RuntimeServices.SetSlice(iceCellArray[(n - colOffset)], string.Empty, new object[] {
                        (h + rowOffset),
                        0});
            }
        }
        // No value is returned; the call's effects live in the shared arrays, the sprites, and
        // affectAboveList2.
        return null;
    }
    
    /// <summary>
    /// Adds column a to affectAboveList2 unless it is already listed, so repeated moves out of one
    /// column leave a single entry. An empty list gets the push at once; otherwise a linear scan
    /// counts equal entries in b.
    /// </summary>
    public virtual void newAboveCheck(int a) {
        int b = 0;
        if ((affectAboveList2.length == 0)) {
            affectAboveList2.Push(a);
        }
        else {
            {
                int index = 0;
                for (; (index < affectAboveList2.length); ++index) {
                    // EqualityOperator compares the list entry with a at run time, so a column
                    // stored earlier matches the same number passed now.
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, affectAboveList2[index])) {
                        b++;
                    }
                }
            }
            // b is a count rather than a flag, but only zero matters: one or more matches skip the
            // push.
            if ((b == 0)) {
                affectAboveList2.Push(a);
            }
        }
    }
}
