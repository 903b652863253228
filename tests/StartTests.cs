/*
 * On a first run with no save, the welcome names nobody, and the hello window arrives at y 200 by
 * 3 s.
 */
using UnityEngine;
using Xunit;

public class StartTests : World
{
	[Fact]
	public void FirstRunGreetsNobodyAndShowsTheHelloWindow()
	{
		Assert.Equal("startMenu_scene", Application.loadedLevelName);
		Do("wait 0.5");
		Assert.Equal("Welcome, ", Text("enterYourName/text_welcome"));
		Assert.True(At("enterYourName/window_hello").y > 1000);
		Do("wait 2.5");
		Assert.Equal(200, At("enterYourName/window_hello").y);
		Assert.Empty(Engine.errors);
	}
}
