using UnityEngine;

/// <summary>
/// The pointer and the buttons of the start menu's options and exit windows.
/// </summary>
public class window_buttons : MonoBehaviour
{
	protected Ray ray1;
	protected bool click;
	protected int soundOnce;

	/// <summary>
	/// True while the pointer is inside the box of half width w and half height h around t.
	/// </summary>
	public virtual bool over(Transform t, int w, int h)
	{
		return ray1.origin.x > t.position.x - w && ray1.origin.x < t.position.x + w
			&& ray1.origin.y > t.position.y - h && ray1.origin.y < t.position.y + h;
	}

	/// <summary>
	/// Hover and press of one button, as window_myHouses does it: tex + "_active" under the pointer
	/// with the hover sound once per entry (soundOnce n), tex + "_pressed" on a press.
	/// </summary>
	public virtual void button(Transform t, string tex, int w, int h, int n)
	{
		if (over(t, w, h)) {
			t.renderer.material.mainTexture = (Texture)Resources.Load(tex + "_active");
			if (soundOnce != n) { music_sounds_sm.numSoundSM = 1;
			soundOnce = n; }
			if (Input.GetMouseButtonDown(0)) {
				t.renderer.material.mainTexture = (Texture)Resources.Load(tex + "_pressed");
				click = true;
				music_sounds_sm.numSoundSM = 2;
			}
		}
		else {	t.renderer.material.mainTexture = (Texture)Resources.Load(tex);
			if (soundOnce == n) soundOnce = 0;
		}
	}
}
