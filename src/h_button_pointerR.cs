/*
 * A right arrow that steps menu_element_globals.elementsPointer down. It is active while the
 * pointer is in -9..0 and the menu is unlocked. Each release decrements the pointer, sets sound 4,
 * shows the active or normal texture depending on whether another step fits, and pulses MoveAnimL
 * for 0.05 s. Together with the left arrow, it keeps the pointer within -10..0.
 */
using UnityEngine;

[System.Serializable]
public class h_button_pointerR : MonoBehaviour
{
	public h_button_pointerR()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if ((menu_element_globals.elementsPointer <= 0 && menu_element_globals.elementsPointer > -10) && h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerR_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerR");
	}

	public virtual void  OnMouseDown()
	{
		if ((menu_element_globals.elementsPointer <= 0 && menu_element_globals.elementsPointer > -10) && h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerR_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		// h_menu_shop.newBuying is cleared on every release, before the range and lock check and
		// whatever its result.
		h_menu_shop.newBuying = false;
		if ((menu_element_globals.elementsPointer <= 0 && menu_element_globals.elementsPointer > -10) && h_menu_shop.menuShopLock == false)
		{
			menu_element_globals.elementsPointer--;
			music_sounds.numSound = 4;
			// Example: from -9 the pointer becomes -10, which is outside -9..0, so the normal
			// texture shows and later right clicks do nothing.
			if (menu_element_globals.elementsPointer <= 0 && menu_element_globals.elementsPointer > -10)
			{
				renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerR_active");
			}
			else
			{
				renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerR");
			}
			menu_element_globals.MoveAnimL = true;
			yield return new WaitForSeconds(0.05f);
			menu_element_globals.MoveAnimL = false;
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_pointerR");
	}
}
