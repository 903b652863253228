/*
 * Start-menu button for the houses window. While window_options.optionsLock is clear, hover, press
 * and release swap its texture, and hover and press set music_sounds_sm.numSoundSM to 1 and 2.
 * Release sets the shared lock and window_myHouses.wHouses, so all lock-checking buttons go idle.
 * Meanwhile Update fades the material's _Color toward a dim purple tint and restores white after
 * the lock clears.
 */
using UnityEngine;

[System.Serializable]
public class sm_button_houses  : MonoBehaviour
{
  private float blockedTime;
  private Vector4 darkLockedBtn = new Vector4(1,1,1,1); 
  private int timeOnce;
    public virtual void OnMouseEnter () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/houses_active");
	  music_sounds_sm.numSoundSM = 1;}

    }

    public virtual void OnMouseExit () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/houses");}

    }

    public virtual void OnMouseDown () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/houses_pressed");
	  music_sounds_sm.numSoundSM = 2;}

    }

    public virtual void OnMouseUpAsButton () {

	if(!window_options.optionsLock){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/houses");
	  // The lock is set before the window flag, so this button ignores input from this point.
	  window_options.optionsLock = true;
      window_myHouses.wHouses = true;}

    }
	
	public virtual float animBlocked(float n, float m){
	// Three calls per frame advance blockedTime by 3 × deltaTime, so a fade lasts about 1/3 s.
	blockedTime += Time.deltaTime;
	return Mathf.Lerp(n,m,blockedTime);
	}
	
	public virtual void Update(){
	if(window_options.optionsLock && darkLockedBtn.x > 0.8f){
	// A value of 0 means no fade has run yet; 2 means the last fade was the lightening one, so the
	// clock restarts.
	if(timeOnce == 2 || timeOnce == 0){
	blockedTime = 0;
	timeOnce = 1;
	}
	darkLockedBtn = new Vector4(animBlocked(1, 0.8f), animBlocked(1, 0.7f), animBlocked(1, 0.95f), 1);
	renderer.material.SetVector ("_Color", darkLockedBtn);
	}
	else if(window_options.optionsLock == false && darkLockedBtn.x < 1){
	if(timeOnce == 1 || timeOnce == 0){
	blockedTime = 0;
	timeOnce = 2;
	}
	// With an uneven deltaTime the three channels reach their targets on different frames, but all
	// of them within the same fade.
	darkLockedBtn = new Vector4(animBlocked(0.8f, 1), animBlocked(0.7f, 1), animBlocked(0.95f, 1), 1);
	renderer.material.SetVector ("_Color", darkLockedBtn);
	}
	}
	
  public virtual void Main () {
    renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/houses");
  }
}
