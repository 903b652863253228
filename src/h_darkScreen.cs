/*
 * Keeps a screen-darkening object across scene loads and plays its clips based on the time since
 * the level loaded and three static flags. Within 0.5 s of a load it re-arms
 * "dark_screen_animCloser". That clip then plays past 0.5 s, or past 4.5 s in "Loading_scene", if
 * fadeInAllowed is set. When sceneExit is set, it crossfades to "dark_screen_animCloserBack", sets
 * fadeLock and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class h_darkScreen : MonoBehaviour
{
	[System.NonSerialized]
	public static bool sceneExit;
	[System.NonSerialized]
	public static bool fadeInAllowed;
	[System.NonSerialized]
	public static bool fadeLock;

	private bool animOnce;
	private int fadeOnce;
	
	public h_darkScreen()
	{
		animOnce = true;
	}

	static h_darkScreen()
	{
	}

	public virtual void  Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		
		Vector3 pos = transform.position;
		pos.y = 0;
		transform.position = pos;
	}

	public virtual void  Start()
	{
		fadeInAllowed = true;
	}

	public virtual void  Update()
	{
		float a = Time.timeSinceLevelLoad;
		
		if (a < 0.5f)
		{
			animOnce = true;
			fadeLock = false;
			fadeOnce = 0;
		}
		if (Application.loadedLevelName == "Loading_scene")
		{
			if (a > 4.5f && animOnce && fadeInAllowed)
			{
				animation.Play("dark_screen_animCloser");
				animOnce = false;
			}
		}
		else if (a > 0.5f && animOnce && fadeInAllowed)
		{
			animation.Play("dark_screen_animCloser");
			animOnce = false;
		}
		if (sceneExit)
		{
			animation.CrossFade("dark_screen_animCloserBack", 0.3f);
			sceneExit = false;
			fadeLock = true;
			fadeOnce = 1;
		}
	}
	
	public virtual void  Main()
	{
	}
}
