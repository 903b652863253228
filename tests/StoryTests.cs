/*
 * Opens story_scene, checking page text, the walls texture, the music fade, the scene switch
 * timing, and that row 4 of PlayerOptions is 1 once the story starts. Convert.ToInt32 lets that
 * check hold whatever numeric type the row element is.
 */
using System;
using UnityEngine;
using Xunit;
using Array = UnityScript.Lang.Array;

// The story: Next steps through its pages to the house, Skip goes there at once; opening it marks it seen.
public class StoryTests : World
{
	static void AssertStorySeen()
	{
		Assert.Equal(1, Convert.ToInt32(((Array)saveGame.PlayerOptions[4])[1]));
	}

	[Fact]
	public void NextStepsThroughThePagesToTheHouse()
	{
		// The story is loaded with no player, so the last page names noName.
		Do("wait 1", "scene story_scene", "wait 3.1");
		AssertStorySeen();
		Do("click movie_new/button_next", "wait 4");
		Assert.Equal("Recently, there was a star fall.", Text("movie_new/text_story01"));
		// One click before and five here give six pages, each allowed 4 s.
		for (int i = 2; i <= 6; i++) Do("click movie_new/button_next", "wait 4");
		Assert.Equal("noName help me fix my house!", Text("movie_new/text_story01"));
		Assert.Equal("house_location/textures/walls_var00", Engine.Find("movie_new/walls_plane").transform.GetComponent<Renderer>().material.mainTexture.name);
		Assert.Empty(Engine.errors);
		// The last Next leaves the scene between 1.9 s and 2.1 s later.
		Do("click movie_new/button_next", "wait 1.9");
		Assert.Equal("story_scene", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("house_loc_scene", Application.loadedLevelName);
	}

	[Fact]
	public void ANewPlayersStartOpensTheStoryAndSkipFadesToTheHouse()
	{
		Do("wait 3", "click enterYourName/window_hello/OK", "wait 1", "type Anna", "click enterYourName/window_all/OK", "wait 1", "click sm_start_buton", "wait 2.5");
		Assert.Equal("story_scene", Application.loadedLevelName);
		AssertStorySeen();
		// Skip fades the story music to 0 and changes the scene on the same timing as Next.
		Do("wait 2", "click movie_new/button_cancel", "wait 1.9");
		Assert.Equal(0, Engine.Find("music_sounds_story/music").transform.GetComponent<AudioSource>().volume);
		Assert.Equal("story_scene", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
		Do("wait 0.2");
		Assert.Equal("house_loc_scene", Application.loadedLevelName);
		// After a reload, row 4 is still 1, so the mark was saved.
		Restart();
		AssertStorySeen();
	}
}
