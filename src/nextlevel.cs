/*
 * Shows a particle clock while the next scene loads in the background, then removes itself.
 * DontDestroyOnLoad keeps the object alive through the load. h_darkScreen.fadeInAllowed stays
 * false from Start until the effect ends, and emission is off apart from a short window after a
 * scene begins.
 */
using System;
using UnityEngine;

[System.Serializable]
public class nextlevel : MonoBehaviour
{
	private AsyncOperation async;
	private float timeFX;
	private Transform FXclock1;
	private Transform FXclock2;
	private Transform FXclock3;
	private Transform FXclock4;
	private Transform FXclock5;
	private Transform FXclock6;


	public nextlevel() {}
		

	public virtual void Awake()
	{
		DontDestroyOnLoad(base.transform.gameObject);
	}
		
	public virtual void Start()
	{
		h_darkScreen.fadeInAllowed = false;
		this.FXclock1 = base.transform.Find("p_glow");
		this.FXclock2 = base.transform.Find("p_glow/p_clock");
		this.FXclock3 = base.transform.Find("p_glow/p_pointer");
		this.FXclock4 = base.transform.Find("p_glow/p_points");
		this.FXclock5 = base.transform.Find("p_glow/p_rays");
		this.FXclock6 = base.transform.Find("p_glow/p_rings");
		this.FXclock1.particleSystem.enableEmission = false;
		this.FXclock2.particleSystem.enableEmission = false;
		this.FXclock3.particleSystem.enableEmission = false;
		this.FXclock4.particleSystem.enableEmission = false;
		this.FXclock5.particleSystem.enableEmission = false;
		this.FXclock6.particleSystem.enableEmission = false;
		// Update polls this operation's isDone each frame.
		this.async = Application.LoadLevelAsync("match3_scene");
	}
		
	public virtual void Update()
	{
		this.timeFX += Time.deltaTime;
		// Emission turns on between 0.45 and 0.6 s after a level load. Time.timeSinceLevelLoad
		// restarts in the new scene, so this window can reopen there. The block below runs later
		// in the same frame, so it switches emission off again once the load is done and timeFX is
		// past 2.
		if (Time.timeSinceLevelLoad > 0.45f && Time.timeSinceLevelLoad < 0.6f) {
			this.FXclock1.particleSystem.enableEmission = true;
			this.FXclock2.particleSystem.enableEmission = true;
			this.FXclock3.particleSystem.enableEmission = true;
			this.FXclock4.particleSystem.enableEmission = true;
			this.FXclock5.particleSystem.enableEmission = true;
			this.FXclock6.particleSystem.enableEmission = true;
		}
		if (this.async.isDone && this.timeFX > 2) {
			this.FXclock1.particleSystem.enableEmission = false;
			this.FXclock2.particleSystem.enableEmission = false;
			this.FXclock3.particleSystem.enableEmission = false;
			this.FXclock4.particleSystem.enableEmission = false;
			this.FXclock5.particleSystem.enableEmission = false;
			this.FXclock6.particleSystem.enableEmission = false;
			// Once 2.3 s have passed in total, the screen fade-in is allowed and the object is
			// scheduled to be destroyed 3 s later.
			if (this.timeFX > 2.3f) {
				h_darkScreen.fadeInAllowed = true;
				Destroy(base.gameObject, 3);
			}
		}
	}
		
	public virtual void Main()
	{
	}
}
