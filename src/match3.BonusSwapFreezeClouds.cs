/*
 * Runs three board effects for the match-3 game on the shared column-major grid of gem names and
 * its parallel per-cell tables (cellBlocksArray, cellCloudArray, spriteArray). BonusSwapFunc is a
 * state machine driven by m3_button_freeze.bonusSwap. State 1 waits for a source gem, and state 2
 * previews recolouring a whole colour group before ending in 0 (confirmed, through m3_menu.m3Mech
 * and isSwapping) or 10 (cancelled). BonusFreezeFunc attaches a freeze object to one random
 * eligible gem once bonusFreeze is 2, then sets it to 10. cloudsBorn times and places clouds and
 * marks cellCloudArray, which both bonuses read to skip clouded cells.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class match3 : MonoBehaviour
{
    /// <summary>
    /// Each call reads only the current mouse state and advances at most one step. Cursors, colour
    /// groups and the chosen source persist between calls in fields, and bonusScursorOnce records
    /// whether the current state's one-time setup has already run.
    /// </summary>
    public virtual void BonusSwapFunc()
    {

        int xs = default(int);

        int ys = default(int);

        Ray r1 = default(Ray);

        int i;

        if (m3_button_freeze.bonusSwap == 1)
        {
            // Resetting hintlastTime to curTime on every call in this state keeps the time
            // measured from it at zero while the bonus is active.
            hintlastTime = curTime;
            // One-time setup for state 1 creates the first cursor from resourceAll[24] at y 999,
            // and the lines below then move it to the mouse.
            if (bonusScursorOnce == 0)
            {
                object cursorResource = resourceAll[24];

                if (!(cursorResource is UnityEngine.Object))
                {
                    cursorResource = RuntimeServices.Coerce(cursorResource, typeof(UnityEngine.Object));
                }

                object cursorInstance = UnityEngine.Object.Instantiate((UnityEngine.Object)cursorResource, new Vector3(0f, 999f, 200f), Quaternion.Euler(0f, 0f, 0f));

                if (!(cursorInstance is GameObject))
                {
                    cursorInstance = RuntimeServices.Coerce(cursorInstance, typeof(GameObject));
                }

                bonusSwapCursor1 = (GameObject)cursorInstance;
                bonusScursorOnce = 1;
            }

            // The cursor follows the mouse ray's origin at a fixed depth of 200, while the cell
            // under the pointer is derived from ray2 instead.
            r1 = Camera.main.ScreenPointToRay(Input.mousePosition);
            bonusSwapCursor1.transform.position = new Vector3(r1.origin.x, r1.origin.y, 200f);

            if (Input.GetMouseButtonUp(0))
            {
                // Rounds a world position to the nearest cell centre xs*spacing+offsetX. With
                // offsetX 0 and spacing 1, x 2.3 gives ceil(1.8) = 2 and x 2.6 gives ceil(2.1) =
                // 3, while x -0.6 gives -1 and fails the bounds check.
                xs = (int)Mathf.Ceil((ray2.origin.x - offsetX - 0.5f * spacing) / spacing);
                ys = (int)Mathf.Ceil((ray2.origin.y - offsetY - 0.5f * spacing) / spacing);

                // A source must be inside the board and a real cell, not "unUsed". It must also
                // not be one of the four bomb gems, not be blocked and not lie under a cloud.
                if (xs >= 0 && xs < fieldCols && (ys >= 0 && (ys < fieldRows && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "unUsed") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb01") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb02") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb03") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb04") && (!RuntimeServices.ToBool(((Array)cellBlocksArray[xs])[ys]) && RuntimeServices.EqualityOperator(((Array)cellCloudArray[xs])[ys], 0))))))))))
                {
                    // In addMode the locked rectangle from fieldLockedCmin to Cmax and from
                    // fieldLockedRmin to Rmax is inclusive at both ends, so its edge cells are
                    // refused too.
                    if (!addMode || !(xs > fieldLockedCmin - 1 && (xs < fieldLockedCmax + 1 && (ys > fieldLockedRmin - 1 && ys < fieldLockedRmax + 1))))
                    {
                        // Clearing bonusScursorOnce while moving to state 2 makes the next call
                        // run state 2's setup. The first cursor is kept and goes on following the
                        // mouse there.
                        m3_button_freeze.bonusSwap = 2;
                        bonusScursorOnce = 0;

                        object swapName = ((Array)grid[xs])[ys];

                        if (!(swapName is string))
                        {
                            swapName = RuntimeServices.Coerce(swapName, typeof(string));
                        }

                        // BonusSwapName is the colour that will be painted onto the chosen target
                        // group.
                        BonusSwapName = (string)swapName;
                        music_sounds_match3.numSoundM3bb = 60;
                    }
                }
            }

            // Cancels on a right-button release, or on a left press while ray2 lies left of x
            // -330. State 10 matches neither branch, so later calls do nothing.
            if (Input.GetMouseButtonUp(1) || Input.GetMouseButtonDown(0) && !(ray2.origin.x >= -330f))
            {
                bonusScursorOnce = 0;
                m3_button_freeze.bonusSwap = 10;
                UnityEngine.Object.Destroy(bonusSwapCursor1);
            }
        }
        else if (m3_button_freeze.bonusSwap == 2)
        {
            hintlastTime = curTime;
            if (bonusScursorOnce == 0)
            {
                // Setup for state 2 places a second cursor from resourceAll[26] on the source
                // cell's centre and builds two tables from the grid as it stands now.
                object cursorResource = resourceAll[26];

                if (!(cursorResource is UnityEngine.Object))
                {
                    cursorResource = RuntimeServices.Coerce(cursorResource, typeof(UnityEngine.Object));
                }

                object cursorInstance = UnityEngine.Object.Instantiate((UnityEngine.Object)cursorResource, new Vector3(0f, 999f, 200f), Quaternion.Euler(0f, 0f, 0f));

                if (!(cursorInstance is GameObject))
                {
                    cursorInstance = RuntimeServices.Coerce(cursorInstance, typeof(GameObject));
                }

                bonusSwapCursor2 = (GameObject)cursorInstance;
                // This is the same nearest-centre conversion as in state 1, taken from ray2 on the
                // setup call.
                xs = (int)Mathf.Ceil((ray2.origin.x - offsetX - 0.5f * spacing) / spacing);
                ys = (int)Mathf.Ceil((ray2.origin.y - offsetY - 0.5f * spacing) / spacing);
                bonusSwapCursor2.transform.position = new Vector3(xs * spacing + offsetX, ys * spacing + offsetY, 200f);
                bonusScursorOnce = 1;
                // gridRemember becomes a list of colour groups, each a list of [column, row, name]
                // entries, and a group is identified by the name in its first entry.
                // gridBeforePreview is a full copy of grid taken before any preview paints over
                // it.
                gridRemember = new Array();
                gridBeforePreview = new Array();

                // Cells are scanned column by column. Only real, unblocked, cloud-free cells join
                // a group, and bombs are not excluded here.
                for (i = 0; i < fieldCols; i++)
                {
                    gridBeforePreview.Push(new Array());

                    for (int j = 0; j < fieldRows; j++)
                    {
                        // The first eligible cell found starts group 0.
                        if (gridRemember.length == 0 && !RuntimeServices.EqualityOperator(((Array)grid[i])[j], "unUsed") && !RuntimeServices.ToBool(((Array)cellBlocksArray[i])[j]) && RuntimeServices.EqualityOperator(((Array)cellCloudArray[i])[j], 0))
                        {
                            gridRemember.Push(new Array());

                            UnityRuntimeServices.Invoke(((Array)gridRemember[0]), "Push", new object[]
                            {
                                new Array(new object[]
                                {
                                    i,
                                    j,
                                    ((Array)grid[i])[j]
                                })
                            }, typeof(MonoBehaviour));
                        }
                        else if (gridRemember.length > 0 && !RuntimeServices.EqualityOperator(((Array)grid[i])[j], "unUsed") && !RuntimeServices.ToBool(((Array)cellBlocksArray[i])[j]) && RuntimeServices.EqualityOperator(((Array)cellCloudArray[i])[j], 0))
                        {
                            // Searches the groups for one whose first entry carries this cell's
                            // name, and setting k to 99 ends the search after a match.
                            for (int k = 0; k < gridRemember.length; k++)
                            {
                                if (RuntimeServices.EqualityOperator(((Array)grid[i])[j], ((Array)((Array)gridRemember[k])[0])[2]))
                                {
                                    UnityRuntimeServices.Invoke(((Array)gridRemember[k]), "Push", new object[]
                                    {
                                        new Array(new object[]
                                        {
                                            i,
                                            j,
                                            ((Array)grid[i])[j]
                                        })
                                    }, typeof(MonoBehaviour));
                                    k = 99;
                                }

                                // Reaching the last group without a match opens a new group for
                                // this name, so the third distinct colour seen creates
                                // gridRemember[2].
                                if (k == gridRemember.length - 1 && !RuntimeServices.EqualityOperator(((Array)grid[i])[j], ((Array)((Array)gridRemember[k])[0])[2]))
                                {
                                    gridRemember.Push(new Array());

                                    UnityRuntimeServices.Invoke(((Array)gridRemember[k + 1]), "Push", new object[]
                                    {
                                        new Array(new object[]
                                        {
                                            i,
                                            j,
                                            ((Array)grid[i])[j]
                                        })
                                    }, typeof(MonoBehaviour));
                                }
                            }
                        }

                        ((Array)gridBeforePreview[i])[j] = ((Array)grid[i])[j];
                    }
                }
            }

            // On every call in state 2, the first cursor is kept on the mouse and the hovered cell
            // is recomputed from ray2.
            r1 = Camera.main.ScreenPointToRay(Input.mousePosition);
            bonusSwapCursor1.transform.position = new Vector3(r1.origin.x, r1.origin.y, 200f);
            xs = (int)Mathf.Ceil((ray2.origin.x - offsetX - 0.5f * spacing) / spacing);
            ys = (int)Mathf.Ceil((ray2.origin.y - offsetY - 0.5f * spacing) / spacing);

            if (xs >= 0 && (xs < fieldCols && (ys >= 0 && ys < fieldRows)))
            {
                object hoverName = ((Array)grid[xs])[ys];

                if (!(hoverName is string))
                {
                    hoverName = RuntimeServices.Coerce(hoverName, typeof(string));
                }

                // hoverGemName reads the grid as it is now. A cell already painted by the preview
                // therefore reads as BonusSwapName and is skipped by the check below.
                hoverGemName = (string)hoverName;
                if (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "unUsed") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb01") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb02") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb03") && (!RuntimeServices.EqualityOperator(((Array)grid[xs])[ys], "GemBomb04") && (!RuntimeServices.ToBool(((Array)cellBlocksArray[xs])[ys]) && RuntimeServices.EqualityOperator(((Array)cellCloudArray[xs])[ys], 0)))))))
                {
                    if (!addMode || !(xs > fieldLockedCmin - 1 && (xs < fieldLockedCmax + 1 && (ys > fieldLockedRmin - 1 && ys < fieldLockedRmax + 1))))
                    {
                        // Preview work runs only when the pointer reaches a different colour that
                        // is not the source colour, so staying over one group repaints nothing.
                        if (previewedGemName != hoverGemName && hoverGemName != BonusSwapName)
                        {
                            // Paint the hovered colour's group with the source colour. Then
                            // restore the previously hovered group (previewedGemName) to its own name
                            // and texture, so only one colour is previewed at a time.
                            for (i = 0; i < gridRemember.length; i++)
                            {
                                string spriteName = null;

                                // Every cell of the matching group gets BonusSwapName in grid, and
                                // its "plane/gem" texture is loaded from "match3/textures/" plus
                                // that name.
                                if (RuntimeServices.EqualityOperator(hoverGemName, ((Array)((Array)gridRemember[i])[0])[2]))
                                {
                                    for (int k = 0; k < ((Array)gridRemember[i]).length; k++)
                                    {
                                        ((Array)grid[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[0])])[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[1])] = BonusSwapName;
                                        Transform t0 = (Transform)UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(((Array)spriteArray[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[0])])[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[1])], "transform"), "Find", new object[]
                                        {
                                            "plane/gem"
                                        }, typeof(MonoBehaviour));

                                        spriteName = "match3/textures/" + BonusSwapName;
                                        ((Component)t0).renderer.material.mainTexture = (Texture)Resources.Load(spriteName);
                                    }
                                }

                                // Groups are found by their stored first-entry name rather than by
                                // the grid, so a group painted over by an earlier preview can
                                // still be located and restored.
                                if (RuntimeServices.EqualityOperator(previewedGemName, ((Array)((Array)gridRemember[i])[0])[2]))
                                {
                                    for (int k = 0; k < ((Array)gridRemember[i]).length; k++)
                                    {
                                        ((Array)grid[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[0])])[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[1])] = previewedGemName;
                                        Transform t0 = (Transform)UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(((Array)spriteArray[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[0])])[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[1])], "transform"), "Find", new object[]
                                        {
                                            "plane/gem"
                                        }, typeof(MonoBehaviour));

                                        spriteName = "match3/textures/" + previewedGemName;
                                        ((Component)t0).renderer.material.mainTexture = (Texture)Resources.Load(spriteName);
                                    }
                                }
                            }

                            // Remembering the hovered colour lets the next hover change, or a
                            // cancel, undo exactly this group.
                            previewedGemName = hoverGemName;
                            music_sounds_match3.numSoundM3bb = 60;
                        }

                        // Confirms on a left release. The check uses gridBeforePreview, so a
                        // target whose colour before the preview equals the source is refused. The
                        // painted group already holds BonusSwapName in grid, so confirming keeps
                        // the preview as the result.
                        if (Input.GetMouseButtonUp(0) && !RuntimeServices.EqualityOperator(((Array)gridBeforePreview[xs])[ys], BonusSwapName))
                        {
                            // State 0 ends the swap, with m3Mech set to 2 and isSwapping set to
                            // true. Both cursors are destroyed and the setup flag is cleared.
                            m3_button_freeze.bonusSwap = 0;
                            UnityEngine.Object.Destroy(bonusSwapCursor1);
                            UnityEngine.Object.Destroy(bonusSwapCursor2);
                            m3_menu.m3Mech = 2;
                            bonusScursorOnce = 0;
                            bonusSwapCount = 0;
                            isSwapping = true;
                            music_sounds_match3.numSoundM3bb = 59;
                            dontLookTime = 0f;
                        }
                    }
                }
            }

            // Cancelling in state 2 uses the same inputs as state 1. It undoes the current preview
            // by writing previewedGemName back into its group's grid cells and textures.
            if (Input.GetMouseButtonUp(1) || (Input.GetMouseButtonDown(0) && !(ray2.origin.x >= -330f)))
            {
                bonusScursorOnce = 0;
                m3_button_freeze.bonusSwap = 10;
                UnityEngine.Object.Destroy(bonusSwapCursor1);
                UnityEngine.Object.Destroy(bonusSwapCursor2);

                for (i = 0; i < gridRemember.length; i++)
                {
                    if (RuntimeServices.EqualityOperator(previewedGemName, ((Array)((Array)gridRemember[i])[0])[2]))
                    {
                        for (int k = 0; k < ((Array)gridRemember[i]).length; k++)
                        {
                            ((Array)grid[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[0])])[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[1])] = previewedGemName;
                            Transform t0 = (Transform)UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(((Array)spriteArray[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[0])])[RuntimeServices.UnboxInt32(((Array)((Array)gridRemember[i])[k])[1])], "transform"), "Find", new object[]
                            {
                                "plane/gem"
                            }, typeof(MonoBehaviour));

                            string spriteName = "match3/textures/" + previewedGemName;
                            ((Component)t0).renderer.material.mainTexture = (Texture)Resources.Load(spriteName);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Freezes at most one gem per activation, and only while the gate below holds.
    /// </summary>
    public virtual void BonusFreezeFunc()
    {

        // Acts only when the freeze bonus is armed at 2, the time mode is 1, and move-count mode,
        // addModeBright, level end and the dark-screen lock are all off.
        if (m3_button_freeze.bonusFreeze == 2 && !MoveCountMode && !addModeBright && m3_timeLine.timeGameMode == 1 && !endLevel && !darkScreenLock)
        {
            // A failed draw sets i back to 0, so after the increment the loop draws again, up to
            // ten draws a cell. A success sets i to 50 to leave the loop.
            for (int i = 0, draws = 0; i < 2 && draws < maxCellDraws; i++, draws++)
            {
                // Random.Range with integers excludes its upper bound, so x falls in
                // 0..fieldCols-1 and y in 0..fieldRows-1.
                int x = UnityEngine.Random.Range(0, fieldCols);
                int y = UnityEngine.Random.Range(0, fieldRows);
                // freezeGemPos holds the last drawn cell, including draws that are rejected.
                freezeGemPos = new Vector2(x, y);
                // A draw is rejected if it lands in the inclusive locked rectangle, on a blocked
                // or clouded cell, on a bomb or "unUsed" cell, or on a gem that already has
                // something attached.
                if (addMode && x > fieldLockedCmin - 1 && x < fieldLockedCmax + 1 && y > fieldLockedRmin - 1 && y < fieldLockedRmax + 1)
                {
                    i = 0;
                }
                else if (RuntimeServices.ToBool(((Array)cellBlocksArray[x])[y]) || RuntimeServices.EqualityOperator(((Array)cellCloudArray[x])[y], 1))
                {
                    i = 0;
                }
                else if (!RuntimeServices.EqualityOperator(((Array)grid[x])[y], "GemBomb01") && (!RuntimeServices.EqualityOperator(((Array)grid[x])[y], "GemBomb02") && (!RuntimeServices.EqualityOperator(((Array)grid[x])[y], "GemBomb03") && (!RuntimeServices.EqualityOperator(((Array)grid[x])[y], "GemBomb04") && !RuntimeServices.EqualityOperator(((Array)grid[x])[y], "unUsed")))))
                {
                    object planeObj = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(((Array)spriteArray[x])[y], "transform"), "Find", new object[]
                    {
                        "plane"
                    }, typeof(MonoBehaviour));

                    if (!(planeObj is Transform))
                    {
                        planeObj = RuntimeServices.Coerce(planeObj, typeof(Transform));
                    }

                    Transform t = (Transform)planeObj;

                    // The gem's "plane" must have exactly one child. The freeze object is parented
                    // under plane below, which makes the count 2, so a frozen gem is never picked
                    // again.
                    if (((Component)t).transform.childCount == 1)
                    {
                        i = 50;
                        // With hints on, the first freeze becomes tutorial step 14 instead. The
                        // screen is locked, the cell and plane are stored for the tutorial, saved
                        // player option 29 is changed by a slice assignment, and no freeze object
                        // is created in this call.
                        if (studyFreezeFirst == 0 && window_options.optionsHints == 1)
                        {
                            h_studying.studyPosFreeze = new Vector2(x * spacing + offsetX, y * spacing + offsetY);
                            h_studying.study = 14;
                            darkScreenLock = true;
                            studyFreezeFirst = 1;
                            studyFrObj = t;
                            studyDelay = true;
                            RuntimeServices.SetSlice(saveGame.PlayerOptions[29], string.Empty, new object[]
                            {
                                1,
                                1
                            });
                        }
                        else
                        {
                            object freezeResource = resourceAll[12];

                            if (!(freezeResource is UnityEngine.Object))
                            {
                                freezeResource = RuntimeServices.Coerce(freezeResource, typeof(UnityEngine.Object));
                            }

                            // The freeze object is created at the cell centre at depth 470.
                            object freezeInstance = UnityEngine.Object.Instantiate((UnityEngine.Object)freezeResource, new Vector3(x * spacing + offsetX, y * spacing + offsetY, 470f), Quaternion.Euler(0f, 0f, 0f));

                            if (!(freezeInstance is GameObject))
                            {
                                freezeInstance = RuntimeServices.Coerce(freezeInstance, typeof(GameObject));
                            }

                            GameObject o = (GameObject)freezeInstance;
                            o.transform.parent = ((Component)t).transform;
                            // After parenting, zeroing local x and z centres the object on the
                            // plane while keeping its local height.
                            o.transform.localPosition = new Vector3(0f, o.transform.localPosition.y, 0f);
                            music_sounds_match3.numSoundM3bb = 62;
                        }
                    }
                    else
                    {
                        i = 0;
                    }
                }
                else
                {
                    i = 0;
                }
            }

            // The bonus is set to 10 whether or not a cell was frozen, so running out of draws
            // still uses it up.
            m3_button_freeze.bonusFreeze = 10;
        }
    }

    /// <summary>
    /// Spawns a cloud at most once per period, with each cloud landing on a random real cell.
    /// </summary>
    public virtual void cloudsBorn()
    {

        // Clouds spawn only when cloudsTrue is set and both add modes are off.
        if (!addModeBright && (!addMode && cloudsTrue))
        {
            // While fewer than 10 clouds exist, frame time accumulates. Once it exceeds 20 seconds
            // it resets to 0 and requests one cloud through cloudNew.
            if (cloudCount < 10)
            {
                cloudTimePeriod = cloudTimePeriod + UnityEngine.Time.deltaTime;
                if (cloudTimePeriod > 20f)
                {
                    cloudTimePeriod = 0;
                    cloudNew = 1;
                }
            }
            if (cloudNew == 1)
            {
                Vector2 posC = default(Vector2);
                // This loop has no attempt limit: a rejected draw resets i to 0 and retries, and a
                // success sets i to 50 to leave.
                for (int i = 0; i < 2; i++)
                {
                    int x = UnityEngine.Random.Range(0, fieldCols);
                    int y = UnityEngine.Random.Range(0, fieldRows);
                    posC = new Vector2(x, y);
                    // Cells already clouded and "unUsed" cells are rejected, while blocked cells
                    // and bombs can receive a cloud.
                    if (addMode && x > fieldLockedCmin - 1 && x < fieldLockedCmax + 1 && y > fieldLockedRmin - 1 && y < fieldLockedRmax + 1)
                    {
                        i = 0;
                    }
                    else if (RuntimeServices.EqualityOperator(((Array)cellCloudArray[x])[y], 1))
                    {
                        i = 0;
                    }
                    else if (!RuntimeServices.EqualityOperator(((Array)grid[x])[y], "unUsed"))
                    {
                        i = 50;
                        cloudCount++;
                        // cloudCount is increased before this check. With hints on and
                        // studyCloudFirst at 0, the cell is therefore counted but no cloud is
                        // spawned and cellCloudArray stays 0.
                        if (studyCloudFirst == 0 && window_options.optionsHints == 1)
                        {
                        }
                        else
                        {
                            object cloudResource = resourceAll[15];

                            if (!(cloudResource is UnityEngine.Object))
                            {
                                cloudResource = RuntimeServices.Coerce(cloudResource, typeof(UnityEngine.Object));
                            }

                            // The cloud is created at the cell centre at depth 430. Marking the
                            // cell with 1 is what the swap and freeze checks read as clouded.
                            UnityEngine.Object.Instantiate((UnityEngine.Object)cloudResource, new Vector3(x * spacing + offsetX, y * spacing + offsetY, 430f), Quaternion.Euler(0f, 0f, 0f));
                            ((Array)cellCloudArray[x])[y] = 1;
                        }
                    }
                    else
                    {
                        i = 0;
                    }
                }

                // Clearing the request after one placement means each timer period adds a single
                // cloud.
                cloudNew = 0;
            }
        }
    }
}
