using System;
using UnityEngine;
using Xunit;

public class FrontEndTests : Spiel
{
	[Fact]
	public void J1_SplashFadesThenLoadsTitleAfterFiveSecondsOrEarlierOnAKey()
	{
		Starte("sceneSplash");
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
		UnityPlayer.Seconds(2);
		Assert.True(UnityPlayer.HasText("Anna"));
		Assert.True(UnityPlayer.HasText("Pixel GmbH"));
		Assert.True(UnityPlayer.HasText(anzeige));
		Assert.Empty(UnityPlayer.errors);
	}
}
