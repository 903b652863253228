/*
 * Drives a half-transparent button that leads to the fountain scene, plus two glow particle
 * effects. Start places it horizontally from the screen aspect and sets glowActive when index 1 of
 * PlayerOptions[17] is greater than index 1 of PlayerOptions[18], each capped at 24. Mouse events
 * act only when the menu is unlocked and gameModeHidden is 0, or when study is 200. Release sets
 * sceneExit, wizardAnims and soundFade, then after 2 s clears the lock, study and door lock and
 * loads "fountain_scene". Update fades the alpha out while the menu is locked and back in after
 * unlock, and hides the button while gameModeHidden is above 0.
 */
using UnityEngine;

[System.Serializable]
public class h_button_fountain : MonoBehaviour
{
	/// <summary>
	/// Seconds accumulated by animBlocked for the current fade; set back to 0 before a fade-in
	/// starts and after it ends.
	/// </summary>
	private float blockedTime;
	/// <summary>
	/// 1 means a fade-out or hide happened and a fade-in is pending, 2 means the fade-in is
	/// running, 0 means idle.
	/// </summary>
	private int timeOnce;
	
	private int glowActive;
	private Transform glowFX1;
	private Transform glowFX2;
	private Transform myTransform;
	/// <summary>
	/// Last emission state written: 1 for on, 2 for off. Particle emission is written only when
	/// this state changes.
	/// </summary>
	private int checkOnce;
	
	/// <summary>
	/// True until the branch for a non-positive PlayerOptions[17] value has moved the button out of
	/// view once; after that the branch does nothing.
	/// </summary>
	private bool giveOff;
	
	public h_button_fountain()
	{
		giveOff = true;
	}

	public virtual void  Start()
	{
		glowFX1 = transform.Find("glowFX/p_glow");
		glowFX2 = transform.Find("glowFX/p_glow/p_points");
		
		renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_active");
		renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, 0.5f));
		
		myTransform = transform;
		
		// Scales 570 by the width/height ratio relative to 16:9. At 1920×1080 the result stays
		// 570; at 1024×768 it gives 570·1024/768·9/16 = 427.5.
		float posX = (570 * Camera.main.pixelWidth / Camera.main.pixelHeight) * 9 / 16;

		Vector3 pos;
		pos = myTransform.position;
		pos.x = posX;
		myTransform.position = pos;
		
		// Reads index 1 of PlayerOptions[17] through Boo's dynamic indexing, unboxes it to an int
		// and caps it at 24 below.
		int firstOption = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.GetSlice(saveGame.PlayerOptions[17], string.Empty, new object[] {1}));
		if (firstOption >= 25)
		{
			{
				firstOption = 24;
			}
		}
		int secondOption = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.GetSlice(saveGame.PlayerOptions[18], string.Empty, new object[] {1}));
		if (secondOption >= 25)
		{
			{
				secondOption = 24;
			}
		}
		// Example: 24 against 10 turns the glow on. 30 against 27 are both capped to 24, so there
		// is no glow.
		if (firstOption > secondOption)
		{
			glowActive = 1;
		}
	}

	public virtual void  OnMouseEnter()
	{
		if ((((h_menu_shop.menuShopLock == false) && gameMode_hidden.gameModeHidden == 0) || h_studying.study == 200))
		{
			renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, 1));
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		if ((((h_menu_shop.menuShopLock == false) && gameMode_hidden.gameModeHidden == 0) || h_studying.study == 200))
		{
			renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_active");
			renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, 0.5f));
			Vector3 pos = myTransform.position;
			// Puts the button back at y 300, which undoes the 1-unit drop from OnMouseDown.
			pos.y = 300;
			myTransform.position = pos;
		}
	}

	public virtual void  OnMouseDown()
	{
		if ((((h_menu_shop.menuShopLock == false) && gameMode_hidden.gameModeHidden == 0) || h_studying.study == 200))
		{
			renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, 1));
			renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_pressed");
			Vector3 pos = myTransform.position;
			pos.y = 299;
			myTransform.position = pos;
			
			music_sounds.numSound = 2;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		if ((((h_menu_shop.menuShopLock == false) && gameMode_hidden.gameModeHidden == 0) || h_studying.study == 200))
		{
			renderer.material.mainTexture = (Texture)Resources.Load("story/button_next_active");
			Vector3 pos = myTransform.position;
			pos.y = 300;
			myTransform.position = pos;
			
			// These statics persist across level loads, so the menu lock set during the 2 s wait
			// is cleared again before the new scene is loaded.
			door.LockDoor = true;

			h_darkScreen.sceneExit = true;
			h_wizard.wizardAnims = 2;
			h_menu_shop.menuShopLock = true;
			music_sounds.soundFade = 2;
			
			yield return new WaitForSeconds(2);

			h_menu_shop.menuShopLock = false;
			h_studying.study = 0;
			door.LockDoor = false;
			Application.LoadLevel("fountain_scene");
		}
	}

	public virtual float animBlocked( float n,  float m)
	{
		// Adds the frame time to blockedTime and lerps from n to m at twice that rate. The result
		// reaches m after 0.5 s, and Mathf.Lerp clamps it there.
		blockedTime += Time.deltaTime;
		return Mathf.Lerp(n, m, (2f * blockedTime));
	}

	public virtual void  Update()
	{
		// All the fade, hide and glow logic runs only while index 1 of PlayerOptions[17] is above
		// 0. Otherwise the giveOff branch hides the button once.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Boo.Lang.Runtime.RuntimeServices.GetSlice(saveGame.PlayerOptions[17], string.Empty, new object[] {1}), 0)))
		{
			// While the menu is locked outside study step 200, the alpha fades from 0.5 to 0, and
			// timeOnce is set to 1 so a fade-in follows the unlock.
			if (h_menu_shop.menuShopLock && h_studying.study != 200 && gameMode_hidden.gameModeHidden == 0)
			{
				renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, animBlocked(0.5f, 0f)));
				timeOnce = 1;
			}
			else if ((h_menu_shop.menuShopLock == false) && gameMode_hidden.gameModeHidden == 0)
			{
				// On the first unlocked frame after a fade-out or hide, this restarts the timer
				// and moves the button back to y 300 before fading in.
				if (timeOnce == 1) {
					blockedTime = 0;
					
					timeOnce = 2;
					Vector3 pos = myTransform.position;
					pos.y = 300;
					myTransform.position = pos;
				}
				
				if (timeOnce == 2) {
					renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, animBlocked(0f, 0.5f)));
					// The fade in ends once the alpha just applied has reached 0.5.
					if (blockedTime >= 0.5f) {
						timeOnce = 0;
						blockedTime = 0;
					}
				}
			}			
			
			// Hidden mode sets the alpha to 0, moves the button to y 999, resets the timer and
			// sets timeOnce to 1, so leaving hidden mode fades it back in.
			if (gameMode_hidden.gameModeHidden > 0)
			{
				renderer.material.SetVector("_Color", new Vector4(1.0f, 1.0f, 1.0f, 0f));
				timeOnce = 1;
				blockedTime = 0;

					Vector3 pos = myTransform.position;
					pos.y = 999;
					myTransform.position = pos;
			}
			
			// The glow is on only when glowActive is set, the mode is not hidden and the menu is
			// unlocked. Any other state turns emission off, each transition only once.
			if (glowActive == 1 && gameMode_hidden.gameModeHidden == 0 && h_menu_shop.menuShopLock == false)
			{
				if (checkOnce != 1)
				{
					glowFX1.particleSystem.enableEmission = true;
					glowFX2.particleSystem.enableEmission = true;
					checkOnce = 1;
				}
			}
			else if (checkOnce != 2)
			{
				glowFX1.particleSystem.enableEmission = false;
				glowFX2.particleSystem.enableEmission = false;
				checkOnce = 2;
			}
		}
		else if (giveOff)
		{
			// Moves the button to y 999 and stops both emitters; giveOff makes this happen a
			// single time.
			Vector3 pos = myTransform.position;
			pos.y = 999;
			myTransform.position = pos;
			
			glowFX1.particleSystem.enableEmission = false;
			glowFX2.particleSystem.enableEmission = false;
			giveOff = false;
		}
	}

	public virtual void  Main()
	{
	}
}
