/*
 * Swaps the object's texture between normal, hover and pressed images and sets
 * music_sounds.numSound on mouse events, but only while h_menu_shop.menuShopLock is false. On
 * release it sets h_menu_shop.menuMoveDown, then sets the lock after 0.6 s.
 */
using UnityEngine;

[System.Serializable]
public class h_button_down : MonoBehaviour
{
	public h_button_down()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_down_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_down");
		}
	}

	public virtual void  OnMouseDown()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_down_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_down");
			h_menu_shop.menuMoveDown = true;
			// The lock is set only after this delay, so hover and press still react during the 0.6
			// s.
			yield return new WaitForSeconds(0.6f);
			h_menu_shop.menuShopLock = true;
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_down");
	}
}
