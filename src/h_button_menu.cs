/*
 * Uses the same hover and press texture swaps and sounds as the other lock-checking buttons.
 * Releasing it locks the door and the menu, sets wizardAnims to 2, sets sceneExit and sets
 * soundFade to 2. It then waits 2 s, clears the menu lock and loads "startMenu_scene".
 */
using UnityEngine;

[System.Serializable]
public class h_button_menu : MonoBehaviour
{
	public h_button_menu()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_menu_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_menu");
		}
	}

	public virtual void  OnMouseDown()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_menu_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_menu");
			door.LockDoor = true;
			h_wizard.wizardAnims = 2;
			h_darkScreen.sceneExit = true;
			h_menu_shop.menuShopLock = true;
			music_sounds.soundFade = 2;
			yield return new WaitForSeconds(2);
			// The lock is a static that would carry into the loaded scene, so it is cleared just
			// before loading.
			h_menu_shop.menuShopLock = false;
			Application.LoadLevel("startMenu_scene");
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_menu");
	}
}
