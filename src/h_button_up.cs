/*
 * Unlike the other shop buttons, this one has no lock check and reacts to every hover and click.
 * Release shows the active texture and sets h_menu_shop.menuMoveUp, then clears the menu lock
 * after 0.1 s. This is the counterpart to what h_button_down's release sets.
 */
using UnityEngine;

[System.Serializable]
public class h_button_up : MonoBehaviour
{
	public h_button_up()
	{
	}

	public virtual void  OnMouseEnter()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_up_active");
		music_sounds.numSound = 1;
	}

	public virtual void  OnMouseExit()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_up");
	}

	public virtual void  OnMouseDown()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_up_pressed");
		music_sounds.numSound = 2;
	}

	public virtual System.Collections.IEnumerator OnMouseUpAsButton()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_up_active");
		h_menu_shop.menuMoveUp = true;
		yield return new WaitForSeconds(0.1f);
		h_menu_shop.menuShopLock = false;
	}

	public virtual void  Main()
	{
		renderer.material.mainTexture = (Texture)Resources.Load("house_location/textures/gui/button_up");
	}
}
