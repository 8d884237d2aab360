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
		Assert.Throws<ArgumentException>(() => UnityPlayer.Seconds(2f));
		Assert.Equal("sceneMain", Application.levelRequested);

		Starte("sceneSplash");
		UnityPlayer.Seconds(1.5f);
		UnityPlayer.Key("space");
		Assert.Throws<ArgumentException>(() => UnityPlayer.Seconds(1.5f));
		Assert.Equal("sceneMain", Application.levelRequested);
	}
}
