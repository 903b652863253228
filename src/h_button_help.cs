/*
 * Swaps normal, hover and pressed textures and sets a sound number on mouse events while
 * h_menu_shop.menuShopLock is false. Releasing it sets h_hints_window.hintsWindow and locks the
 * menu, so this button ignores the mouse until something clears the lock.
 */
using UnityEngine;

[System.Serializable]
public class h_button_help : MonoBehaviour
{
	public h_button_help()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_help_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_help");
		}
	}

	public virtual void  OnMouseDown()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_help_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual void  OnMouseUpAsButton()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			// The texture is reset before the lock is set because OnMouseExit is skipped once the
			// menu is locked, which would leave the pressed image showing.
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_help");
			h_hints_window.hintsWindow = true;
			h_menu_shop.menuShopLock = true;
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_help");
	}
}
