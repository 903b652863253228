using UnityEngine;
using UnityScript.Lang;
using Xunit;

// The house's shop panel: scrolling, preview, buying (with and without the confirm window), the refusals, the unlock
// rule, the hints window, Menu and Start, and the house's sound player.
public class HouseShopTests : World
{
	const string Shop = "h_menu_shop/";

	// The house of a player with these points and these items (shop rows 0..owned-1) bought for the first house,
	// who has seen the house's tutorial hints.
	static void House(int points, int owned = 0)
	{
		EnterYourName.currentName = "Anna";
		((Array)saveGame.PlayerOptions[7])[1] = points;
		((Array)saveGame.PlayerOptions[25])[1] = 1111;
		for (int k = 0; k < owned; k++) ((Array)saveGame.shopOptions[k])[1] = 1;
		Do("scene house_loc_scene", "wait 1.2");
	}

	// Hover an item, then its variant, then click that variant.
	static void Buy(string item, int variant)
	{
		string e = Shop + "element_" + item + "/move/";
		Do("move " + e + "element", "move " + e + "small" + variant, "wait 0.2", "click " + e + "small" + variant);
	}

	static string Texture(string path) { return Engine.Find(path).transform.GetComponent<Renderer>().material.mainTexture.name; }

	[Fact]
	public void APlayerScrollsPreviewsAndBuys()
	{
		h_wantBuy_window.wWantBuyHide = true;
		House(5000);
		Assert.Equal("5000", Text(Shop + "pointsCount"));
		Do("click " + Shop + "button_pointerR", "wait 0.1");
		Assert.Equal(-368, At(Shop + "element_clock").x);
		Assert.Equal(-132, At(Shop + "element_door").x);
		Do("move " + Shop + "element_door/move/element", "move " + Shop + "element_door/move/small3");
		Assert.Equal("900", Text(Shop + "element_door/move/priceElem/priceText"));
		Assert.Equal(3, menu_element_globals.buyElements[2]);
		Do("wait 0.2", "click " + Shop + "element_door/move/small3", "wait 0.1");
		Assert.Equal("4100", Text(Shop + "pointsCount"));
		Assert.Equal(3, ((Array)saveGame.shopOptions[2])[1]);
		Assert.Equal(4100, ((Array)saveGame.PlayerOptions[7])[1]);
		Assert.True(GameSaved());
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData("OK", 4900, 1)]
	[InlineData("Cancel", 5000, 0)]
	public void TheConfirmWindowAsksBeforeABuy(string answer, int points, int variant)
	{
		House(5000);
		Buy("clock", 1);
		Do("wait 0.6");
		Assert.Equal("Buy it for 100 points?", Text("h_wantBuy_window/text"));
		Assert.Equal(100, At("h_wantBuy_window").y);
		Assert.Equal(1, menu_element_globals.buyElements[0]);
		Do("click h_wantBuy_window/" + answer, "wait 0.6");
		Assert.Equal(points, match3.allPointsCount);
		Assert.Equal(variant, menu_element_globals.buyElements[0]);
		Assert.Equal(variant, ((Array)saveGame.shopOptions[0])[1]);
		Assert.Equal(1111, At("h_wantBuy_window").y);
		Assert.Equal(0, h_wantBuy_window.wWantBuy);
	}

	[Fact]
	public void TheCheckBoxStopsTheWindowAsking()
	{
		House(5000);
		Buy("clock", 1);
		Do("wait 0.6", "click h_wantBuy_window/check", "click h_wantBuy_window/OK", "wait 0.6");
		Buy("column", 2);
		Do("wait 0.6");
		Assert.Equal(5000 - 100 - 400, match3.allPointsCount);
		Assert.Equal(1111, At("h_wantBuy_window").y);
	}

	[Theory]
	[InlineData(5000, 1, "You already")]
	[InlineData(50, 0, "")]
	public void TheWizardRefusesAnOwnedVariantAndTooFewPoints(int points, int owned, string line1)
	{
		House(points, owned);
		Buy("clock", 1);
		Do("wait 0.5");
		Assert.Equal(line1, Text("h_wizard/speak_cloud/text1"));
		Assert.Equal(points, match3.allPointsCount);
		Assert.Equal(owned, menu_element_globals.buyElements[0]);
		Assert.Equal(0, h_wantBuy_window.wWantBuy);
	}

	[Fact]
	public void EachNewPurchaseGivesTheNextPowerUpWithItsLesson()
	{
		h_wantBuy_window.wWantBuyHide = true;
		House(5000);
		Buy("column", 1);
		Do("wait 1");
		Assert.Equal(1, ((Array)saveGame.PlayerOptions[24])[1]);
		Assert.Equal("windows_options/study_PowerUp", Texture("h_studying/window"));
		Assert.Equal("windows_options/powerUp_study_B", Texture("h_studying/icon"));
		Assert.True(h_menu_shop.menuShopLock);
		Assert.True(GameSaved());
		Do("click h_studying/OK", "wait 1.1");
		Assert.Equal(0, h_studying.study);
		Assert.False(h_menu_shop.menuShopLock);
		// The next lesson, asked for as the last one's close ends, stays open.
		Buy("door", 1);
		Do("wait 1");
		Assert.Equal("windows_options/powerUp_study_S", Texture("h_studying/icon"));
		Assert.Equal(50, At("h_studying").y);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void WithAllThreeGivenTheNextPurchaseShowsTheLastLessonAndTheLessonsEnd()
	{
		h_wantBuy_window.wWantBuyHide = true;
		((Array)saveGame.PlayerOptions[24])[1] = 3;
		House(5000);
		Buy("column", 1);
		Do("wait 1");
		Assert.Equal("windows_options/study_continue", Texture("h_studying/window"));
		Do("click h_studying/OK", "wait 2");
		Assert.Equal(99, wizPowerUp_study.lastBuyStudy);
		Buy("door", 1);
		Do("wait 1");
		Assert.Equal(0, h_studying.study);
		Assert.Equal(3, ((Array)saveGame.PlayerOptions[24])[1]);
		Assert.Equal(5000 - 200 - 300, match3.allPointsCount);
	}

	// Slots 4 and 5 open once four items are bought.
	[Theory]
	[InlineData(3, "buy_flowers_active")]
	[InlineData(2, "buy_flowers_locked")]
	public void MoreItemsUnlockAsMoreAreBought(int owned, string flowers)
	{
		h_wantBuy_window.wWantBuyHide = true;
		House(5000, owned);
		Buy("elements", 1);
		Do("wait 1", "click h_studying/OK", "wait 3.5");
		Assert.Equal(owned == 3 ? "New items are" : "", Text("h_wizard/speak_cloud/text1"));
		Do("click " + Shop + "button_pointerR", "wait 0.1", "move " + Shop + "element_flowers/move/element");
		Assert.Equal(flowers, Texture(Shop + "element_flowers/move/element"));
	}

	[Fact]
	public void TheDownAndUpButtonsHideAndShowThePanel()
	{
		House(0);
		Do("click " + Shop + "button_down", "wait 0.7");
		Assert.Equal(-122, At("h_menu_shop").y);
		Assert.True(h_menu_shop.menuShopLock);
		Do("click " + Shop + "button_help", "wait 0.6");
		Assert.Equal(1111, At("h_hints_window").y);
		Do("click " + Shop + "button_up", "wait 0.6");
		Assert.Equal(-2, At("h_menu_shop").y);
		Assert.False(h_menu_shop.menuShopLock);
	}

	[Fact]
	public void TheHintsWindowPagesThroughNineHints()
	{
		House(0);
		Do("click " + Shop + "button_help", "wait 0.6");
		Assert.Equal(0, At("h_hints_window").y);
		Do("click h_hints_window/buttonR");
		Assert.Equal("You can set off", Text("h_hints_window/text_line1"));
		Do("click h_hints_window/buttonL", "click h_hints_window/buttonL");
		Assert.Equal("You can hide the menu", Text("h_hints_window/text_line1"));
		Do("click h_hints_window/OK", "wait 0.6");
		Assert.Equal(1111, At("h_hints_window").y);
		Assert.False(h_menu_shop.menuShopLock);
	}

	[Theory]
	[InlineData("button_menu", "startMenu_scene", false)]
	[InlineData("button_start", "nextLevel_scene", true)]
	public void MenuAndStartLeaveTheHouse(string button, string scene, bool save)
	{
		House(0);
		Do("click " + Shop + button, "wait 0.02");
		Assert.Equal(save, GameSaved());
		Do("wait 2.1");
		Assert.Contains("scene " + scene, Engine.lines);
		Assert.False(h_menu_shop.menuShopLock);
	}

	[Fact]
	public void TheHousePlaysItsCuesAndFadesTheMusic()
	{
		House(0);
		Do("move " + Shop + "button_down");
		Assert.Contains("sound music_sounds/buttons: audio1", Engine.lines);
		Assert.Equal(0, music_sounds.numSound);
		Assert.True(Engine.Find("music_sounds/music").transform.GetComponent<AudioSource>().volume > 0.3f);
		Do("click " + Shop + "button_menu", "wait 1.9");
		Assert.Equal(0, Engine.Find("music_sounds/music").transform.GetComponent<AudioSource>().volume, 3);
	}
}
