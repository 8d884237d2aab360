/*
 * Tests of the title flow: how long the splash screen lasts and how a key skips it, the credits
 * page, a new game for each difficulty, the loading screen, and the office scenery. The tests run
 * whole seconds or frames through UnityPlayer and read the level name, Main's menuState and the
 * GUI text.
 */
using System;
using UnityEngine;
using Xunit;

public class FrontEndTests : Spiel
{
	[Fact]
	public void J1_SplashFadesThenLoadsTitleAfterFiveSecondsOrEarlierOnAKey()
	{
		Starte("sceneSplash");
		// After 4.5 seconds the splash is still up, after 6.5 seconds in all the title is loaded;
		// a space at 1.5 seconds gets there by 3.
		UnityPlayer.Seconds(4.5f);
		Assert.Equal("sceneSplash", UnityPlayer.level);
		UnityPlayer.Seconds(2f);
		Assert.Equal("sceneMain", UnityPlayer.level);

		Starte("sceneSplash");
		UnityPlayer.Seconds(1.5f);
		UnityPlayer.Key("space");
		UnityPlayer.Seconds(1.5f);
		Assert.Equal("sceneMain", UnityPlayer.level);
	}

	[Fact]
	public void J2_TitleMenuCreditsListTheCreditsAndReturn()
	{
		Starte("sceneMain");
		// 37 is the title menu's state, and the credits page returns to it.
		Assert.Equal(37, Main.menuState);
		Klick("Mitwirkende");
		Assert.True(UnityPlayer.HasText("Valravia Games & Obdetix Games"));
		Klick("Abbrechen");
		Assert.Equal(37, Main.menuState);
		Assert.True(UnityPlayer.HasText("Spiel fortsetzen"));
	}

	[Theory]
	[InlineData("Leicht", 150000, "150,000$")]
	[InlineData("Normal", 100000, "100,000$")]
	[InlineData("Schwer", 50000, "50,000$")]
	public void J4_NewGameStartsInTheFirstOfficeWithTheDifficultysMoney(string schwierigkeit, long geld, string anzeige)
	{
		mainScript mS_ = NeuesSpiel(schwierigkeit);
		Assert.Equal("scene002", UnityPlayer.level);
		Assert.Equal(geld, mS_.money);
		Assert.Equal(0, mS_.menuState);
		// Two seconds pass before the player name, the company name and the money are looked for
		// on screen.
		UnityPlayer.Seconds(2);
		Assert.True(UnityPlayer.HasText("Anna"));
		Assert.True(UnityPlayer.HasText("Pixel GmbH"));
		Assert.True(UnityPlayer.HasText(anzeige));
	}

	[Fact]
	public void J5_LoadingScreenShowsWhileTheSceneChanges()
	{
		Starte("sceneMain");
		// The same button text shows on the title menu and again on the page after it, so the
		// first click leads to that page and the second starts the game.
		Klick("Neues Spiel beginnen");
		Assert.True(UnityPlayer.ClickButton("Neues Spiel beginnen"));
		Assert.Equal(57, Main.menuState);
		UnityPlayer.Frames(1);
		// One frame after the start, in state 57, the loading text shows.
		Assert.True(UnityPlayer.HasText("Loading..."));
		Assert.Equal("scene002", UnityPlayer.level);
	}

	[Fact]
	public void J37_OfficeSceneryPlaysMusicShowsTheCompanySignAndMoves()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Frames(5);
		AudioSource musik = GameObject.Find("Music").GetComponent<AudioSource>();
		Assert.True(musik.isPlaying);
		Assert.Contains(musik.clip, GameObject.Find("Music").GetComponent<musicScript>().musicList);
		Assert.Equal("Pixel GmbH", GameObject.Find("CompanyName").GetComponent<TextMesh>().text);
		Assert.True(GameObject.Find("Umgebung").GetComponent<MeshRenderer>().enabled);
		float drehung = GameObject.Find("Ventilator").transform.eulerAngles.y;
		Vector2 wolken = GameObject.Find("Wolken").renderer.material.mainTextureOffset;
		dayNightScript tag = GameObject.Find("Sonne").GetComponent<dayNightScript>();
		// The sky is set to black by hand; ten frames later it is back at color0, so
		// dayNightScript writes the colour itself while it is day.
		tag.skyMaterial.color = Color.black;
		UnityPlayer.Frames(10);
		Assert.NotEqual(drehung, GameObject.Find("Ventilator").transform.eulerAngles.y);
		Assert.NotEqual(wolken, GameObject.Find("Wolken").renderer.material.mainTextureOffset);
		Assert.True(tag.day);
		Assert.Equal(tag.color0, tag.skyMaterial.color);
	}
}
