/*
 * Start button. Input is ignored for the first 2 s after the level loads and whenever
 * window_options.optionsLock is set. Hover shows the active texture and sets sm_wizard.startWiz to
 * 1. Release runs as a coroutine: it locks the menu, signals the screen fade and the save load,
 * and fades music on the first click only. After 2 s it clears the lock and loads a scene picked
 * from the saved player options. Update applies the same dim/restore tint as the other menu
 * buttons.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sm_start_buton  : MonoBehaviour
{
  private float blockedTime;
  private Vector4 darkLockedBtn = new Vector4(1,1,1,1); 
  private int timeOnce;
  
  private bool agreeOnce = true;
  private int sOnce;
  
    public virtual void OnMouseOver () {
	// OnMouseOver fires every frame while the cursor is over the button; agreeOnce limits the
	// texture, sound and wizard change to once per hover.
	if(!window_options.optionsLock && Time.timeSinceLevelLoad > 2){
	if(agreeOnce){
	sm_wizard.startWiz = 1;
	agreeOnce = false;
      renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/start_active");
	  music_sounds_sm.numSoundSM = 1;
	}}
	  
    }

    public virtual void OnMouseExit () {

	if(!window_options.optionsLock && Time.timeSinceLevelLoad > 2){
      renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/start");
	  // Re-arms the one-shot hover so the next entry plays the sound again.
	  agreeOnce = true;}  
    
    }

    public virtual void OnMouseDown () {

	if(!window_options.optionsLock && Time.timeSinceLevelLoad > 2){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/start_pressed");
	  music_sounds_sm.numSoundSM = 2;}

    }

    public virtual IEnumerator OnMouseUpAsButton () {

	if(!window_options.optionsLock && Time.timeSinceLevelLoad > 2){
	  renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/start");
	  sm_wizard.startWiz = 2;
	  h_darkScreen.sceneExit = true;
	  window_options.optionsLock = true;
	  saveGame.mustLoad = 1;
	  
	  // PlayerOptions[4] must be a list whose element 1 converts to an int: 0 selects story_scene,
	  // 1 selects house_loc_scene, and any other value loads nothing.
	  int toGo = System.Convert.ToInt32(((IList)saveGame.PlayerOptions[4])[1]);
	  
	  if(sOnce == 0){
	  music_sounds.soundFade = 2;
	  sOnce = 1;
	  }
	  
	  // The lock holds for these 2 s, so no menu button reacts while the fade runs.
	  yield return new WaitForSeconds(2);
	  window_options.optionsLock = false;
	  
      if(toGo == 0)
	  Application.LoadLevelAsync("story_scene");
	  else if(toGo == 1)
	  Application.LoadLevelAsync("house_loc_scene");
	  
	  }

    }
	
	public virtual float animBlocked(float n, float m){
	// Update calls this three times per frame, so each fade takes about a third of a second.
	blockedTime += Time.deltaTime;
	return Mathf.Lerp(n,m,blockedTime);
	}
	
	public virtual void Update(){
	if(window_options.optionsLock && darkLockedBtn.x > 0.8f){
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
	darkLockedBtn = new Vector4(animBlocked(0.8f, 1), animBlocked(0.7f, 1), animBlocked(0.95f, 1), 1);
	renderer.material.SetVector ("_Color", darkLockedBtn);
	}
	}
	
  public virtual void Main () {
    renderer.material.mainTexture = (Texture)Resources.Load("startmenu/textures/buttons/start");
  }
}
