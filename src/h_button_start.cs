/*
 * Uses the same hover and press texture swaps and sounds as the other lock-checking buttons.
 * Releasing it locks the door and the menu, sets saveGame.mustSave to 4, sets sceneExit, clears
 * match3.endLevel and sets soundFade to 2. It then waits 2 s, clears the menu lock and starts
 * loading "nextLevel_scene".
 */
using UnityEngine;

[System.Serializable]
public class h_button_start : MonoBehaviour
{
	public h_button_start()
	{
	}

	public virtual void  OnMouseEnter()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_start_active");
			music_sounds.numSound = 1;
		}
	}

	public virtual void  OnMouseExit()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_start");
		}
	}

	public virtual void  OnMouseDown()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_start_pressed");
			music_sounds.numSound = 2;
		}
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		if (h_menu_shop.menuShopLock == false)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_start");
			door.LockDoor = true;
			saveGame.mustSave = 4;
			h_darkScreen.sceneExit = true;
			h_menu_shop.menuShopLock = true;
			match3.endLevel = false;
			music_sounds.soundFade = 2;
			// The menu lock stays set during this wait, so the other lock-checking buttons ignore
			// input.
			yield return new WaitForSeconds(2);
			h_menu_shop.menuShopLock = false;
			// LoadLevelAsync returns at once and loads in the background; the returned operation
			// is not kept.
			Application.LoadLevelAsync("nextLevel_scene");
		}
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_start");
	}
}
