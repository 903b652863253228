/*
 * Reads mouse and keyboard input to drive a match-three board. match3.Update advances timers,
 * decides when a click may be passed to clickGem or clickGemChaine, and then runs the hint,
 * cell-spawning, bonus and movement steps in a fixed order. testBombCreate lets the B, N, M, V, C
 * and G keys replace the gem under the cursor with a named prefab, while H and K log animation
 * state. match3_dragMouse reduces each GUI mouse delta to one horizontal or vertical direction
 * kept in static fields. match3_gem and match3_gemBomb switch a gem's texture animations when it
 * is pressed, reading match3's static flags endLevel, darkScreenLock, noMoreMoves and M3Chaine.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class match3 : MonoBehaviour{
	
	/// <summary>
	/// Only the first matching key in the chain B, N, M, V, C, G, H, K is handled per call, and
	/// each branch repeats the same bounds test and cell arithmetic.
	/// </summary>
	public virtual void testBombCreate()
	{
		if (Input.GetKeyDown(KeyCode.B))
		{
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The four tests reject points outside the board, whose cell centres sit at offsetX +
			// i*spacing and offsetY + j*spacing, with half a spacing of margin on every side.
			if (!(ray.origin.x <= offsetX - 0.5f*spacing))
			{
				if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
				{
					if (!(ray.origin.y <= offsetY - 0.5f*spacing))
					{
						if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
						{
							int i;
							int j;
							// Rounds to the nearest cell centre. With offsetX 0 and spacing 1, x
							// 2.3 gives ceil(1.8) = 2, and x 2.0 gives ceil(1.5) = 2. A point
							// exactly halfway, x 1.5, gives ceil(1.0) = 1, so ties go to the lower
							// cell.
							i = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
							j = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
							// grid holds the prefab name and spriteArray holds the live object.
							// Both are updated together, and the old sprite is destroyed before
							// the new one is stored, so the cell keeps a single object.
							RuntimeServices.SetSlice(grid[i], string.Empty, new object[] {j, "GemBomb01"});
							UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[i], string.Empty, new object[] {j}), typeof(UnityEngine.Object)));
							gameSprite = (GameObject)Resources.Load("match3/GemBomb01");
							// Bomb prefabs are placed at z 480, while the ordinary gems placed by
							// the C and G keys use z 500.
							RuntimeServices.SetSlice(spriteArray[i], string.Empty, new object[] {j, (GameObject)UnityEngine.Object.Instantiate(gameSprite, new Vector3(i*spacing + offsetX, j*spacing + offsetY, 480), Quaternion.Euler(90, 180, 0))});
						}
					}
				}
			}
		}
		else{
			if (Input.GetKeyDown(KeyCode.N))
			{
				Ray ray;
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (!(ray.origin.x <= offsetX - 0.5f*spacing))
				{
					if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
					{
						if (!(ray.origin.y <= offsetY - 0.5f*spacing))
						{
							if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
							{
								int x;
								int y;
								x = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
								y = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
								RuntimeServices.SetSlice(grid[x], string.Empty, new object[] {y, "GemBomb02"});
								UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[x], string.Empty, new object[] {y}), typeof(UnityEngine.Object)));
								gameSprite = (GameObject)Resources.Load("match3/GemBomb02");
								RuntimeServices.SetSlice(spriteArray[x], string.Empty, new object[] {y, (GameObject)UnityEngine.Object.Instantiate(gameSprite, new Vector3(x*spacing + offsetX, y*spacing + offsetY, 480), Quaternion.Euler(90, 180, 0))});
							}
						}
					}
				}
			}
			else{
				if (Input.GetKeyDown(KeyCode.M))
				{
					Ray ray;
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if (!(ray.origin.x <= offsetX - 0.5f*spacing))
					{
						if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
						{
							if (!(ray.origin.y <= offsetY - 0.5f*spacing))
							{
								if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
								{
									int a;
									int b;
									a = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
									b = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
									RuntimeServices.SetSlice(grid[a], string.Empty, new object[] {b, "GemBomb03"});
									UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[a], string.Empty, new object[] {b}), typeof(UnityEngine.Object)));
									gameSprite = (GameObject)Resources.Load("match3/GemBomb03");
									RuntimeServices.SetSlice(spriteArray[a], string.Empty, new object[] {b, (GameObject)UnityEngine.Object.Instantiate(gameSprite, new Vector3(a*spacing + offsetX, b*spacing + offsetY, 480), Quaternion.Euler(90, 180, 0))});
								}
							}
						}
					}
				}
				else{
					if (Input.GetKeyDown(KeyCode.V))
					{
						Ray ray;
						ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if (!(ray.origin.x <= offsetX - 0.5f*spacing))
						{
							if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
							{
								if (!(ray.origin.y <= offsetY - 0.5f*spacing))
								{
									if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
									{
										int x1;
										int y1;
										x1 = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
										y1 = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
										RuntimeServices.SetSlice(grid[x1], string.Empty, new object[] {y1, "GemBomb04"});
										UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[x1], string.Empty, new object[] {y1}), typeof(UnityEngine.Object)));
										gameSprite = (GameObject)Resources.Load("match3/GemBomb04");
										RuntimeServices.SetSlice(spriteArray[x1], string.Empty, new object[] {y1, (GameObject)UnityEngine.Object.Instantiate(gameSprite, new Vector3(x1*spacing + offsetX, y1*spacing + offsetY, 480), Quaternion.Euler(90, 180, 0))});
									}
								}
							}
						}
					}
					else{
						if (Input.GetKeyDown(KeyCode.C))
						{
							Ray ray;
							ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							if (!(ray.origin.x <= offsetX - 0.5f*spacing))
							{
								if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
								{
									if (!(ray.origin.y <= offsetY - 0.5f*spacing))
									{
										if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
										{
											int x2;
											int y2;
											x2 = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
											y2 = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
											RuntimeServices.SetSlice(grid[x2], string.Empty, new object[] {y2, "Gem03"});
											UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[x2], string.Empty, new object[] {y2}), typeof(UnityEngine.Object)));
											gameSprite = (GameObject)Resources.Load("match3/Gem03");
											RuntimeServices.SetSlice(spriteArray[x2], string.Empty, new object[] {y2, (GameObject)UnityEngine.Object.Instantiate(gameSprite, new Vector3(x2*spacing + offsetX, y2*spacing + offsetY, 500), Quaternion.Euler(90, 180, 0))});
										}
									}
								}
							}
						}
						else{
							if (Input.GetKeyDown(KeyCode.G))
							{
								Ray ray;
								ray = Camera.main.ScreenPointToRay(Input.mousePosition);
								if (!(ray.origin.x <= offsetX - 0.5f*spacing))
								{
									if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
									{
										if (!(ray.origin.y <= offsetY - 0.5f*spacing))
										{
											if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
											{
												int x3;
												int y3;
												x3 = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
												y3 = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
												RuntimeServices.SetSlice(grid[x3], string.Empty, new object[] {y3, "Gem05"});
												UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetSlice(spriteArray[x3], string.Empty, new object[] {y3}), typeof(UnityEngine.Object)));
												gameSprite = (GameObject)Resources.Load("match3/Gem05");
												RuntimeServices.SetSlice(spriteArray[x3], string.Empty, new object[] {y3, (GameObject)UnityEngine.Object.Instantiate(gameSprite, new Vector3(x3*spacing + offsetX, y3*spacing + offsetY, 500), Quaternion.Euler(90, 180, 0))});
											}
										}
									}
								}
								// This sits outside the bounds checks, so addModeBright is set on
								// any G press, even with the cursor off the board. Update reads it
								// to allow clickGem while brightCount > 0.
								addModeBright = true;
							}
							else{
								if (Input.GetKeyDown(KeyCode.H))
								{
									Ray ray;
									ray = Camera.main.ScreenPointToRay(Input.mousePosition);
									if (!(ray.origin.x <= offsetX - 0.5f*spacing))
									{
										if (!(ray.origin.x >= offsetX + (fieldCols - 1)*spacing + 0.5f*spacing))
										{
											if (!(ray.origin.y <= offsetY - 0.5f*spacing))
											{
												if (!(ray.origin.y >= offsetY + (fieldRows - 1)*spacing + 0.5f*spacing))
												{
													int x4;
													int y4;
													x4 = (int)Mathf.Ceil((ray.origin.x - offsetX - 0.5f*spacing)/spacing);
													y4 = (int)Mathf.Ceil((ray.origin.y - offsetY - 0.5f*spacing)/spacing);
													Debug.Log("anim = " + RuntimeServices.GetSlice(animFieldArray[x4], string.Empty, new object[] {y4}) + "    t = " + Time.timeSinceLevelLoad);
												}
											}
										}
									}
									// These option values are set on every H press, whether or not
									// the cursor is over the board.
									window_options.optionsHints = 1;
									window_options.optionsMusic = 40;
									window_options.optionsSound = 70;
								}
								else{
									if (Input.GetKeyDown(KeyCode.K))
									{
										int c;
										c = 0;
										{
											int x6;
											for (x6 = 0; x6 < fieldCols; x6 ++)
											{
												int y6;
												for (y6 = 0; y6 < fieldRows; y6 ++)
												{
													// Logs every cell whose animFieldArray value is not
													// 0, and then logs how many there were.
													if (!RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(animFieldArray[x6], string.Empty, new object[] {y6}), 0))
													{
														Debug.Log("animFieldArray[" + x6 + "][" + y6 + "] = " + RuntimeServices.GetSlice(animFieldArray[x6], string.Empty, new object[] {y6}));
														c ++;
													}
												}
											}
										}
										Debug.Log("cc = " + c);
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void Update()
	{
		// ray2 is refreshed first, so every later step in this frame sees the current mouse ray.
		ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
		// delayClick grows every frame, and clicks are only passed on once it exceeds 0.25
		// seconds.
		delayClick += Time.deltaTime;
		rndMoveChaineTime += Time.deltaTime;
		// Releasing the left button re-arms clickOne and clears secondDrag and hintDelete before
		// any click handling below runs.
		if (Input.GetMouseButtonUp(0))
		{
			clickOne = true;
			secondDrag = false;
			hintDelete = false;
		}
		curTime = Time.timeSinceLevelLoad;
		// timedPlayingTime only accumulates in time game mode 1 and outside move-count mode.
		if (m3_timeLine.timeGameMode == 1 && !MoveCountMode)
		{
			timedPlayingTime += Time.deltaTime;
		}
		if (rndMove)
		{
			RandomMove();
		}
		if (darkScreenLock)
		{
			BornCellsDelay += Time.deltaTime;
		}
		// Fires once rndMoveChaine is 1 and more than 4 seconds have built up in
		// rndMoveChaineTime. Resetting rndMoveChaine to 0 stops the grid from being rebuilt on
		// every later frame.
		if (rndMoveChaine == 1 && !(rndMoveChaineTime <= 4))
		{
			RandomNewGrid();
			music_sounds_match3.numSoundM3 = 31;
			rndMoveChaine = 0;
		}
		// Runs before the gate below, so noMoreMoves reflects this frame's board.
		checkNoMoreMoves();
		if (!endLevel && !darkScreenLock && !noMoreMoves)
		{
			if (madeMove)
			{
				if (!(delayClick <= 0.25f))
				{
					// Clicks are only processed when bonusSwap is 0 or 10 and bonusBreak is not 1,
					// the same conditions that allow board movement further down.
					if (m3_button_freeze.bonusSwap == 0 || m3_button_freeze.bonusSwap == 10)
					{
						if (m3_button_break.bonusBreak != 1)
						{
							// clickGem runs in free mode, in move-count mode while moves remain,
							// or whenever brightCount > 0 and addModeBright is set. Example: with
							// MoveCountMode true, MoveCount 0, brightCount 2 and addModeBright
							// true, the third branch calls clickGem even though no moves are left.
							if (!MoveCountMode && !M3Chaine)
							{
								clickGem();
							}
							else{
								if (MoveCountMode && MoveCount > 0 && !M3Chaine)
								{
									clickGem();
								}
								else{
									if (brightCount > 0 && addModeBright)
									{
										clickGem();
									}
								}
							}
							// The chain counterpart follows the same rules minus the bright case.
							// With M3Chaine true, MoveCount 3 and brightCount > 0 with
							// addModeBright, both clickGem and clickGemChaine run in one frame.
							if (!MoveCountMode && M3Chaine)
							{
								clickGemChaine();
							}
							else{
								if (MoveCountMode && MoveCount > 0 && M3Chaine)
								{
									clickGemChaine();
								}
							}
						}
					}
				}
			}
			Hint();
			if (!darkScreen.timeLevelOut && !MoveCountMode && levels.Level > 1)
			{
				BornCells();
			}
			// The freeze bonus only runs after more than 100 seconds since the level loaded.
			if (!(curTime <= 100) && !endLevel)
			{
				BonusFreezeFunc();
			}
			BonusBreakFunc();
			BonusSwapFunc();
			if (brightCount > 0 && brightCountBorn < 10)
			{
				MoveCountModeFunc();
			}
		}
		// Movement runs even while endLevel, darkScreenLock or noMoreMoves is set, but it pauses
		// under the same bonus conditions as clicks. moveGems is skipped in chain mode.
		if (m3_button_freeze.bonusSwap == 0 || m3_button_freeze.bonusSwap == 10)
		{
			if (m3_button_break.bonusBreak != 1)
			{
				if (!M3Chaine)
				{
					moveGems();
				}
				study();
				moveDown();
				TheEnd();
			}
		}
		// bonusLOnce stops the lightning button from being offered again until it has been used.
		// After use the count restarts at -15, so it must climb bonusLNeed + 15 before the next
		// offer.
		if (bonusLightningCount >= m3_menu.bonusLNeed && bonusLOnce == 0)
		{
			m3_button_lightning.bonusLightning = 2;
			bonusLOnce = 1;
		}
		if (m3_button_lightning.bonusLightning == 1)
		{
			BonusLightningFunc();
			m3_button_lightning.bonusLightning = 0;
			bonusLOnce = 0;
			bonusLightningCount = - 15;
		}
		// The property is read and written by name at run time, so renaming bonusBreak on
		// m3_button_break would break this without a compile error. 2 is the break's cancel.
		if (RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(typeof(m3_button_break), "bonusBreak"), 2))
		{
			bonusBreakCount = 0;
			RuntimeServices.SetProperty(typeof(m3_button_break), "bonusBreak", 0);
		}
		// cellGlow is true only while cellList is below 4.
		if (cellList < 4)
		{
			cellGlow = true;
		}
		else{
			cellGlow = false;
		}
	}
}
[Serializable()]

public class match3_dragMouse : MonoBehaviour{
	
	/// <summary>
	/// Holds -1, 0 or 1. The field is static, so one value is shared by every instance.
	/// </summary>
	[NonSerialized()]
	public static int dragGemDirX;
	
	[NonSerialized()]
	public static int dragGemDirY;
	
	[NonSerialized()]
	public static float dragGemAbsX;
	
	[NonSerialized()]
	public static float dragGemAbsY;
	
	public virtual void OnGUI()
	{
		Event my_event;
		my_event = Event.current;
		if (my_event.isMouse)
		{
			float cMouseX;
			float cMouseY;
			cMouseX = Mathf.Abs(my_event.delta.x);
			cMouseY = Mathf.Abs(my_event.delta.y);
			dragGemAbsX = my_event.delta.x;
			dragGemAbsY = my_event.delta.y;
			// The axis with the larger absolute delta wins, and its sign gives the direction. Y is
			// inverted because GUI y grows downward: delta (-3, 1) gives X -1, and delta (1, -4)
			// gives Y 1. Equal magnitudes, including a zero delta, match no branch and leave the
			// previous direction unchanged.
			if (!(cMouseX <= cMouseY) && !(my_event.delta.x >= 0))
			{
				dragGemDirX = - 1;
				dragGemDirY = 0;
			}
			else if (!(cMouseX <= cMouseY) && !(my_event.delta.x <= 0))
			{
				dragGemDirX = 1;
				dragGemDirY = 0;
			}
			else if (!(cMouseX >= cMouseY) && !(my_event.delta.y >= 0))
			{
				dragGemDirX = 0;
				dragGemDirY = 1;
			}
			else if (!(cMouseX >= cMouseY) && !(my_event.delta.y <= 0))
			{
				dragGemDirX = 0;
				dragGemDirY = - 1;
			}
		}
		else{
			dragGemDirX = 0;
			dragGemDirY = 0;
			dragGemAbsX = 0;
			dragGemAbsY = 0;
		}
	}
}
[Serializable()]

public class match3_gem : MonoBehaviour{
	
	/// <summary>
	/// Set to 1 when a press is accepted by OnMouseDown, and back to 0 when a later click arrives
	/// during gem_textureAnim2.
	/// </summary>
	private int clickOn;
	
	/// <summary>
	/// Hovering plays the first texture animation only when the gem is not fading in and not
	/// selected.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if (!animation.IsPlaying("gem_FadeIn"))
		{
			if (clickOn == 0)
			{
				animation.Play("gem_textureAnim1");
			}
		}
	}
	
	/// <summary>
	/// A press is ignored once the level has ended, while the screen is locked, or when no moves
	/// remain.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!match3.endLevel)
		{
			if (!match3.darkScreenLock)
			{
				if (!match3.noMoreMoves)
				{
					match3.gemActive = true;
					music_sounds_match3.numSoundM3 = 13;
					clickOn = 1;
				}
			}
		}
	}
	
	public virtual void OnMouseUp()
	{
		// gemActive is cleared on every release, without the checks that guard setting it.
		match3.gemActive = false;
	}
	
	public virtual void Update()
	{
		// When the gem is selected and a new left click arrives while gem_textureAnim2 plays, the
		// selection is dropped, the animation stops and the texture offset returns to (0, 0.857).
		if (!animation.IsPlaying("gem_FadeIn"))
		{
			if (clickOn == 1)
			{
				if (Input.GetMouseButtonDown(0))
				{
					if (animation.IsPlaying("gem_textureAnim2"))
					{
						clickOn = 0;
						animation.Stop();
						renderer.material.mainTextureOffset = new Vector2(0, 0.857f);
					}
				}
			}
		}
		// Runs after the deselect check, so a clickOn just cleared above keeps gem_textureAnim2
		// from restarting in the same frame. In chain mode the selected animation is never
		// started.
		if (!animation.IsPlaying("gem_FadeIn"))
		{
			if (clickOn == 1)
			{
				if (!match3.M3Chaine)
				{
					animation.Play("gem_textureAnim2");
				}
			}
		}
	}
}
[Serializable()]

public class match3_gemBomb : MonoBehaviour{
	
	/// <summary>
	/// Same selection flag as match3_gem: 1 after an accepted press, 0 after a click during
	/// gem_textureAnim2.
	/// </summary>
	private int clickOn;
	
	public virtual void OnMouseDown()
	{
		if (!match3.endLevel)
		{
			if (!match3.darkScreenLock)
			{
				if (!match3.noMoreMoves)
				{
					match3.gemActive = true;
					music_sounds_match3.numSoundM3 = 13;
					clickOn = 1;
				}
			}
		}
	}
	
	public virtual void OnMouseUp()
	{
		match3.gemActive = false;
	}
	
	/// <summary>
	/// Unlike match3_gem, gem_textureAnim1 plays whenever the bomb is unselected rather than only
	/// on hover, and gem_textureAnim2 also plays in chain mode.
	/// </summary>
	public virtual void Update()
	{
		if (!animation.IsPlaying("gem_FadeIn"))
		{
			if (clickOn == 1)
			{
				if (Input.GetMouseButtonDown(0))
				{
					if (animation.IsPlaying("gem_textureAnim2"))
					{
						clickOn = 0;
						animation.Stop();
						renderer.material.mainTextureOffset = new Vector2(0, 0.857f);
					}
				}
			}
		}
		if (!animation.IsPlaying("gem_FadeIn"))
		{
			if (clickOn == 1)
			{
				animation.Play("gem_textureAnim2");
			}
			else{
				if (!animation.IsPlaying("gem_FadeIn"))
				{
					if (clickOn == 0)
					{
						animation.Play("gem_textureAnim1");
					}
				}
			}
		}
	}
}
