/*
 * A left arrow that steps menu_element_globals.elementsPointer toward 0. It is active only while
 * the pointer is in -10..-1 and the menu is unlocked. Each release increments the pointer, sets
 * sound 4, shows the active or normal texture depending on whether another step is still possible,
 * and pulses MoveAnimR.
 */
using UnityEngine;

[System.Serializable]
public class h_button_pointerL : MonoBehaviour
{
	public h_button_pointerL()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if ((menu_element_globals.elementsPointer < 0 && menu_element_globals.elementsPointer >= -10) && h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerL_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		// Exit resets the texture with no range or lock check, so the button returns to its normal
		// image even when it is inactive.
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerL");
	}

	public virtual void  OnMouseDown()
	{
		if ((menu_element_globals.elementsPointer < 0 && menu_element_globals.elementsPointer >= -10) && h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerL_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		if ((menu_element_globals.elementsPointer < 0 && menu_element_globals.elementsPointer >= -10) && h_menu_shop.menuShopLock == false)
		{
			menu_element_globals.elementsPointer++;
			music_sounds.numSound = 4;
			// Example: from -1 the pointer becomes 0, which fails this check, so the normal
			// texture shows and later left clicks are ignored.
			if (menu_element_globals.elementsPointer < 0 && menu_element_globals.elementsPointer >= -10)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerL_active");
			}
			else
			{
				renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerL");
			}
			menu_element_globals.MoveAnimR = true;
			// MoveAnimR stays true for 0.05 s, a short pulse for whatever reads it.
			yield return new WaitForSeconds(0.05f);
			menu_element_globals.MoveAnimR = false;
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerL");
	}
}
