/*
 * Drives a menu wizard through a small state machine keyed by the static startWiz. Start caches
 * child transforms, parks the object out of place and loads 49 frame textures. Each FixedUpdate
 * then acts on the current state and advances the frame animation. State 3 brings the wizard in
 * with a reversed frame run, 2 plays the exit run and hides it, 1 plays a short agree run with
 * sound, and 0 idles with random eye blinks. The state branches fill the animOpt array, and
 * animTexture plays whatever run it describes.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class sm_wizard : MonoBehaviour
{
	public AudioClip audio1;
	public AudioClip audio2;
	public AudioClip audio3;

	[System.NonSerialized]
	public static int startWiz;
	private Transform wizard;
	private Transform wizardEyes;
	private Transform shadow1;
	private Transform shadow2;
	private Transform glowFX1;
	private Transform glowFX2;
	private Transform glowFX3;
	private float timeEyes;
	private bool once;
	private float timePlus;
	private bool FXonce = true;
	private GameObject magicFX;
	private Transform myTransform;
	private Array texturesAll = new Array();
	private float animTime;
	/// <summary>
	/// Starts outside the frame range 0 to 48, so the first frame chosen is always applied.
	/// </summary>
	private int prevNum = 99;
	/// <summary>
	/// Slots are first frame, last frame, playing flag (1 plays), direction (0 forward, 1 reverse)
	/// and hide-at-end flag.
	/// </summary>
	private Array animOpt = new Array(new object[] { 0, 0, 0, 0, 0 });
	
	public virtual void Start ()
	{
		wizard = transform.Find("wizard");
		wizardEyes = transform.Find("wizard_eyes");
		shadow1 = transform.Find("shadow1");
		shadow2 = transform.Find("shadow2");
		glowFX1 = transform.Find("p_glow");
		glowFX2 = transform.Find("p_glow/p_aura");
		glowFX3 = transform.Find("p_glow/p_shine");
		
		startWiz = 3;
		myTransform = transform;
		
		var tempPos = myTransform.position;
		// Keeps the object far above until state 3 sets y back to 0, no earlier than 1.4 s after
		// load.
		tempPos.y = 2222;
		myTransform.position = tempPos;
		
		var tempVec = wizardEyes.transform.localPosition;
		tempVec.y = -999;
		wizardEyes.transform.localPosition = tempVec;
		
		h_wizard.wizardAnims = 1;
		glowFX1.particleSystem.enableEmission = false;
		glowFX2.particleSystem.enableEmission = false;
		glowFX3.particleSystem.enableEmission = false;
		
		for (int i = 0; i < 49; i++)
		{
			 string path1 = null;
			 // Pads the index to five digits: i = 7 gives MainMenu_00007 and i = 12 gives
			 // MainMenu_00012.
			 if (i < 10) path1 = "startMenu/textures/wizard/MainMenu_0000" + i;
			 else path1 = "startMenu/textures/wizard/MainMenu_000" + i;
			 var tex = (Texture2D)Resources.Load(path1);
			 texturesAll.push(tex);
		}
	}
	
	public virtual void fw (string path)
	{
	    magicFX = (GameObject)Resources.Load("startMenu/" + path);
	    // Every effect spawns at the same fixed position with no rotation.
	    Instantiate(magicFX, new Vector3(-174,-107,300), Quaternion.Euler(0, 0, 0));
	}
	
	public virtual void animTexture ()
	{
	    if((int)animOpt[2] == 1)
	    {
	        animTime += Time.deltaTime;  
	        int num;
	        // Frames advance at 25 per second: forward from 0 at 0.4 s gives 10, and in reverse
	        // from 48 at 0.2 s gives 43.
	        if ((int)animOpt[3] == 0) num = Mathf.RoundToInt(25*animTime+(int)animOpt[0]);
	        else num = Mathf.RoundToInt((int)animOpt[1]-25*animTime);
	        // The prevNum check skips reassigning the texture while rounding still yields the same
	        // frame.
	        if(num >= (int)animOpt[0] && num <= (int)animOpt[1] && prevNum != num)
	        {   
	            wizard.renderer.material.mainTexture = (Texture)texturesAll[num];
	            prevNum = num;
	        } else if(num < (int)animOpt[0] || num > (int)animOpt[1])
	        {
	            // Once num leaves the range, the run stops and animTime resets, so the next run
	            // starts at its first frame.
	            if((int)animOpt[4] == 1)
	                wizard.renderer.enabled = false;
	            animOpt[2] = 0;
	            animTime = 0;
	        } 
	    }        
	}
	
	public virtual void FixedUpdate ()
	{
	    if(startWiz == 0)
	    {
	        timeEyes  += Time.deltaTime; 
	        // After 2 s a random extra wait of 1.7 to 7 s is chosen once, and the blink plays when
	        // both have passed.
	        if (timeEyes > 2 && !once)
	        {
	            timePlus = Random.Range(1.7f,7f);
	            once = true;
	        } else if  (timeEyes > 2+timePlus)
	        {
	            wizardEyes.animation.Play("eyes");
	            timeEyes = 0;
	            once = false;
	        }
	    } else if (startWiz == 1)
	    {
	        // A new run starts only when none is playing, yet the state returns to 0 either way.
	        if((int)animOpt[2] == 0)
	        {
	            wizard.renderer.enabled = true;
	            animOpt = new Array(new object[] { 0, 35, 1, 0, 0 });
	            glowFX1.animation.Play("glow_agree");
	            audio.clip = audio3;
	            // The option is scaled to the 0 to 1 volume range, so 50 gives 0.5.
	            audio.volume = window_options.optionsSound*0.01f;
	            if (window_options.optionsSound > 0) audio.Play();
	            timeEyes = 0;
	        }
	        startWiz = 0;
	    } else if (startWiz == 2)
	    {
	        fw("FXfadeOut");
	        animTime = 0;
	        wizard.renderer.enabled = true;
	        animOpt = new Array(new object[] { 35, 48, 1, 0, 1 });
	        shadow1.animation.Play("fadeShadow");
	        shadow2.animation.Play("fadeShadow");
	        glowFX1.animation.Play("glow_out");
	        glowFX2.particleSystem.enableEmission = false;
	        glowFX3.particleSystem.enableEmission = false;
	        // No branch handles 5, so only the running exit animation continues.
	        startWiz = 5;
	    } else if (startWiz == 3 && Time.timeSinceLevelLoad > 1.4f)
	    {
	        // From 1.4 s to 1.7 s after load this runs on every fixed step, and FXonce keeps the
	        // fade-in effect to one instance.
	        wizard.renderer.enabled = true;
	        animOpt = new Array(new object[] { 35, 48, 1, 1, 0 });
	        shadow1.animation.Play("fadeShadow2");
	        shadow2.animation.Play("fadeShadow2");
	        glowFX1.animation.Play("glow_in");
	        if (FXonce)
	        {
	            fw("FXfadeIn");
	            FXonce = false;
	        }
	        if (Time.timeSinceLevelLoad > 1.7f)
	        {
	            glowFX2.particleSystem.enableEmission = true;
	            glowFX3.particleSystem.enableEmission = true;
	            startWiz = 0;
	        }
			var tempPos = myTransform.position;
			tempPos.y = 0;
			myTransform.position = tempPos;
	    }
	    animTexture();
	}
}
