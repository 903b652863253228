/*
 * Drives a try-again window in a match-3 scene. Each frame Update casts a ray from the mouse,
 * starts the buttons coroutine and advances windowAnim. windowAnim plays the exit animation after
 * the shared game-over flag has been set for a short time, then clears that flag. buttons
 * hit-tests the ray origin against two button rectangles, swapping textures and setting shared
 * sound codes on hover, press and release. A release over a button fades the screen and sound,
 * waits two seconds, then loads another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class m3_window_tryAgain : MonoBehaviour {
	
	private	Transform	backBtn;
    private	Transform	tryBtn;
	
	private Ray		ray1;
	private bool	click;
	private bool	btnPressed;
	
	/// <summary>
	/// Seconds accumulated only while match3.gameOverLevel is true; it is never reset here.
	/// </summary>
	private	float	timeStartAnim;
	
	/// <summary>
	/// Holds 0 for none, 1 for back hovered, 2 for try hovered and 3 for the game-over sound
	/// queued, so each texture load and sound fires once rather than every frame.
	/// </summary>
	private	int		soundOnce;

	public void Start()
	{
		backBtn = transform.Find("back");
		tryBtn = transform.Find("try");
	}
		
//_______________WINDOW

	public void 	windowAnim()
	{
		if (match3.gameOverLevel == true)
		{
			timeStartAnim += Time.deltaTime;
			if (timeStartAnim > 2.5f && timeStartAnim < 3)
			{
				animation.Play("wExit_1");
				// Clearing the flag stops the timer, so the animation and sound start only once.
				match3.gameOverLevel = false;
				
				if (soundOnce != 3) 
				{
					music_sounds_match3.numSoundM3 = 4;
					soundOnce = 3;
				}
			}
		}
	}

//_______________BUTTONS

	public IEnumerator 	buttons()
	{
		// Hover and press handling is skipped while a press is held or a scene change has begun.
		if	(click == false && btnPressed == false)
		{
			// The hit box is 100 by 50 units centred on the button, compared against the ray
			// origin in world space; a button at x=200 accepts x strictly between 150 and 250.
			if (ray1.origin.x > backBtn.transform.position.x - 50 && ray1.origin.x < backBtn.transform.position.x + 50 && 
				ray1.origin.y > backBtn.transform.position.y - 25 && ray1.origin.y < backBtn.transform.position.y + 25)
			{
				if (soundOnce != 1) 
				{
					backBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_back_active");
					music_sounds_match3.numSoundM3 = 1;
					soundOnce = 1;
				}
			}
			else 
			{
				// This test uses inclusive edges, so an origin exactly on the border counts as
				// neither hovered nor left, and the texture stays as it is.
				if (ray1.origin.x >= backBtn.transform.position.x - 50 && ray1.origin.x <= backBtn.transform.position.x + 50 && 
					ray1.origin.y >= backBtn.transform.position.y - 25 && ray1.origin.y <= backBtn.transform.position.y + 25)
				{}
				else 
				{
					if (soundOnce == 1) 
					{
						backBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_back");
						soundOnce = 0;
					}
				}
			}
			
			if (ray1.origin.x > tryBtn.transform.position.x - 50 && ray1.origin.x < tryBtn.transform.position.x + 50 && 
				ray1.origin.y > tryBtn.transform.position.y - 25 && ray1.origin.y < tryBtn.transform.position.y + 25)
			{
				if (soundOnce != 2) 
				{
					tryBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_try_active");
					music_sounds_match3.numSoundM3 = 1;
					soundOnce = 2;
				}
			}
			else 
			{
				if (ray1.origin.x >= tryBtn.transform.position.x - 50 && ray1.origin.x <= tryBtn.transform.position.x + 50 && 
					ray1.origin.y >= tryBtn.transform.position.y - 25 && ray1.origin.y <= tryBtn.transform.position.y + 25)
				{}
				else 
				{
					if (soundOnce == 2) 
					{
						tryBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_try");
						soundOnce = 0;
					}
				}
			}
		
			// A press registers only over a button, and click then blocks hover updates until
			// release.
			if (Input.GetMouseButtonDown(0))
			{
				if (ray1.origin.x > backBtn.transform.position.x - 50 && ray1.origin.x < backBtn.transform.position.x + 50 && 
					ray1.origin.y > backBtn.transform.position.y - 25 && ray1.origin.y < backBtn.transform.position.y + 25) 
				{
					backBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_back_pressed");
					click = true;
					
					music_sounds_match3.numSoundM3 = 2;
				}
				else 
				{
					if (ray1.origin.x > tryBtn.transform.position.x - 50 && ray1.origin.x < tryBtn.transform.position.x + 50 && 
						ray1.origin.y > tryBtn.transform.position.y - 25 && ray1.origin.y < tryBtn.transform.position.y + 25)
					{
						tryBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_try_pressed");
						click = true;    
						music_sounds_match3.numSoundM3 = 2;
					}
				}
			}   
		}
		
		// Any release after a press is handled here; if it is over neither button, click is reset
		// with no action.
		if (Input.GetMouseButtonUp(0) && btnPressed == false && click == true) 
		{
			if (ray1.origin.x > backBtn.transform.position.x - 50 && ray1.origin.x < backBtn.transform.position.x + 50 && 
				ray1.origin.y > backBtn.transform.position.y - 25 && ray1.origin.y < backBtn.transform.position.y + 25)
			{
				backBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_back");
                
                h_darkScreen.sceneExit = true;
				btnPressed = true;
				music_sounds.soundFade = 2;
				
				// The wait gives the dark screen and sound fade time to run; btnPressed is set
				// before it, so coroutines started on later frames do nothing.
				yield return new WaitForSeconds(2);
				
				h_darkScreen.sceneExit = false;
				Application.LoadLevel ("house_loc_scene");
				yield break;
			}
			else 
			{
				if (ray1.origin.x > tryBtn.transform.position.x - 50 && ray1.origin.x < tryBtn.transform.position.x + 50 && 
					ray1.origin.y > tryBtn.transform.position.y - 25 && ray1.origin.y < tryBtn.transform.position.y + 25)
				{
					tryBtn.renderer.material.mainTexture = (Texture)Resources.Load("match3/gui/button_try");
                    btnPressed = true;

                    h_darkScreen.sceneExit = true;
					music_sounds.soundFade = 2;
					
					yield return new WaitForSeconds(2);
					
					h_darkScreen.sceneExit = false;
					Application.LoadLevel ("nextLevel_scene");
					yield break;
				}
			}
			click = false;
		}
				
	}

//___________________________________________________	

	public void Update()
	{								
        ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// A new coroutine starts every frame; most finish within that frame, and only a release
		// over a button suspends one for the wait.
		StartCoroutine(buttons());							
		windowAnim();
	}
}
