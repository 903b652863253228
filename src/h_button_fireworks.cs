/*
 * Swaps the normal, hover and pressed textures and sets sound numbers like the other shop buttons.
 * Unlike them, it also reacts while the menu is locked if h_studying.study is 100. Releasing it
 * sets h_fireworks_window.FWwindow to 1, locks the menu and sets door.LockDoor to false.
 */
using UnityEngine;

[System.Serializable]
public class h_button_fireworks : MonoBehaviour
{
	public h_button_fireworks()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if ((h_menu_shop.menuShopLock == false) || h_studying.study == 100)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_fireworks_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		if ((h_menu_shop.menuShopLock == false) || h_studying.study == 100)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_fireworks");
		}
	}

	public virtual void  OnMouseDown()
	{
		if ((h_menu_shop.menuShopLock == false) || h_studying.study == 100)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_fireworks_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual void  OnMouseUpAsButton()
	{
		if ((h_menu_shop.menuShopLock == false) || h_studying.study == 100)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_fireworks");
			h_fireworks_window.FWwindow = 1;
			h_menu_shop.menuShopLock = true;
			door.LockDoor = false;
			
			// After a click at study step 100, study becomes -2, so the study exception stops
			// applying and the now-locked menu blocks this button too.
			if (h_studying.study == 100)
				h_studying.study = -2;
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_fireworks");
	}
}
