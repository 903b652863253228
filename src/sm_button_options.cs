/*
 * Start-menu options button. Its texture follows hover, press and release, and it sets
 * music_sounds_sm.numSoundSM to 1 on hover and 2 on press, all only while
 * window_options.optionsLock is clear. Release sets window_options.SM_activeOptions to 1 together
 * with the lock. Update dims the material's _Color while the lock holds and brightens it back to
 * white after the lock drops.
 */
using UnityEngine;

[System.Serializable]
public class sm_button_options  : MonoBehaviour
{
  private float blockedTime;
  private Vector4 darkLockedBtn = new Vector4(1,1,1,1); 
  private int timeOnce;
    public virtual void OnMouseEnter () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/options_active");
	  music_sounds_sm.numSoundSM = 1;}

    }

    public virtual void OnMouseExit () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/options");}

    }

    public virtual void OnMouseDown () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/options_pressed");
	  music_sounds_sm.numSoundSM = 2;}

    }

    public virtual void OnMouseUpAsButton () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/options");
	  // Setting the lock here also disables the hover, press and release handlers on the other
	  // start-menu buttons.
	  window_options.SM_activeOptions = 1;
	  window_options.optionsLock = true;}

    }
	
	public virtual float animBlocked(float n, float m){
	// Three calls each frame move blockedTime by 3 × deltaTime, so a fade takes about 1/3 s.
	blockedTime += Time.deltaTime;
	return Mathf.Lerp(n,m,blockedTime);
	}
	
	public virtual void Update(){
	if(window_options.optionsLock && darkLockedBtn.x > 0.8f){
	// The clock resets once per change of direction: entering this branch from state 0 or from the
	// lightening state 2.
	if(timeOnce == 2 || timeOnce == 0){
	blockedTime = 0;
	timeOnce = 1;
	}
	// Example at 60 fps: the first frame gives t of about 0.017, 0.033 and 0.05, so x becomes
	// about 0.997. The clamped Lerp reaches 0.8 in about 20 frames, and the branch then stops.
	darkLockedBtn = new Vector4(animBlocked(1, 0.8f), animBlocked(1, 0.7f), animBlocked(1, 0.95f), 1);
	renderer.material.SetVector ("_Color", darkLockedBtn);
	}
	else if(window_options.optionsLock == false && darkLockedBtn.x < 1){
	if(timeOnce == 1 || timeOnce == 0){
	blockedTime = 0;
	timeOnce = 2;
	}
	// This is the mirror of the darkening step, running until x is back at 1.
	darkLockedBtn = new Vector4(animBlocked(0.8f, 1), animBlocked(0.7f, 1), animBlocked(0.95f, 1), 1);
	renderer.material.SetVector ("_Color", darkLockedBtn);
	}
	}
	
  public virtual void Main () {
    renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/options");
  }
}
