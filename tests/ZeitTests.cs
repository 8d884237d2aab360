/*
 * Tests drive the game frame by frame through UnityPlayer and check the calendar, dated news and
 * unlocks, the debt game over, the demo's end and the December awards. LaufeBis is shared by most
 * tests: it advances frames until a condition holds and clicks Ok on menu states 14, 28 and 87 so
 * the clock keeps running. It can also record each distinct date it sees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ZeitTests : Spiel
{
	// runs the game, closing news and unlocks, until the condition holds
	static void LaufeBis(Func<mainScript, bool> ziel, int maxFrames, List<int> daten = null)
	{
		for (int i = 0; i < maxFrames && !ziel(Main); i++)
		{
			mainScript mS_ = Main;
			if (mS_.menuState == 87) UnityPlayer.Seconds(9);
			if (mS_.menuState == 14 || mS_.menuState == 28 || mS_.menuState == 87) Klick("Ok");
			else UnityPlayer.Frames(1);
			// Dates are packed as year*1000 + month*10 + week, so year 1, month 1, week 1 becomes
			// 1011.
			int datum = mS_.jahr * 1000 + mS_.monat * 10 + mS_.woche;
			// A date is added only when it differs from the last entry, so each week appears once
			// even though it spans many frames.
			if (daten != null && (daten.Count == 0 || daten[daten.Count - 1] != datum)) daten.Add(datum);
		}
		Assert.True(ziel(Main), "not reached in " + maxFrames + " frames:\n" + UnityPlayer.ScreenText());
	}

	[Fact]
	public void J6_ClockAdvancesWeeksMonthsAndYearsAtItsSpeedAndAutosaves()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("1");
		Assert.Equal(0, mS_.gameSpeed);
		UnityPlayer.Frames(300);
		// At speed 0 the date has not moved after 300 frames and is still 1011.
		Assert.Equal(1001 + 10, mS_.jahr * 1000 + mS_.monat * 10 + mS_.woche);

		UnityPlayer.Key("3");
		Assert.Equal(4, mS_.gameSpeed);
		List<int> daten = new List<int>();
		LaufeBis(m => m.jahr == 2, 4000, daten);
		for (int i = 1; i < daten.Count; i++)
		{
			int j = daten[i - 1] / 1000, m = daten[i - 1] / 10 % 100, w = daten[i - 1] % 10;
			// The expected next date increments the week up to 4, then starts the next month at
			// week 1. After month 12 it starts the next year, so 1124 is followed by 2011.
			int naechste = w < 4 ? daten[i - 1] + 1 : m < 12 ? j * 1000 + (m + 1) * 10 + 1 : (j + 1) * 1000 + 11;
			Assert.Equal(naechste, daten[i]);
		}
		// The count is 49: from 1011 to 2011 inclusive, which is 12 months × 4 weeks plus the
		// first week of year 2.
		Assert.Equal(49, daten.Count);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "savegame6.txt")));
		Assert.True(UnityPlayer.HasText("Y2 M1 W1"));
	}

	[Fact]
	public void J7_DatedNewsFiresOnceAndUnlocksFireWhenTheirRuleHolds()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("3");
		LaufeBis(m => m.menuState == 14, 1000);
		Assert.Equal(3, mS_.monat);
		Assert.Contains("Spritetechnik", mS_.eventString);
		Assert.True(mS_.forschung_FeaturesExist[0]);
		Klick("Ok");
		Assert.Equal(0, mS_.menuState);
		UnityPlayer.Frames(60);
		Assert.Equal(0, mS_.menuState);

		Assert.False(mS_.freischaltungLizenz);
		mS_.money = 250000;
		// Two frames after money reaches 250000, the license unlock shows its message as state 28.
		UnityPlayer.Frames(2);
		Assert.Equal(28, mS_.menuState);
		Assert.True(mS_.freischaltungLizenz);
		Klick("Ok");
		Assert.Equal(0, mS_.menuState);
	}

	[Fact]
	public void J8_DeepDebtWarnsAndStillInDebtAtTheNewYearEndsTheCompany()
	{
		mainScript mS_ = NeuesSpiel();
		mS_.money = -600000;
		UnityPlayer.Frames(2);
		Assert.Equal(14, mS_.menuState);
		Assert.True(mS_.bankrott);
		Klick("Ok");
		// Setting the date to the last week of December makes the next tick the new year, where
		// continued debt leads to state 70.
		mS_.monat = 12;
		mS_.woche = 4;
		UnityPlayer.Key("3");
		LaufeBis(m => m.menuState == 70, 500);
		Klick("Spiel beenden");
		UnityPlayer.Frames(2);
		Assert.Equal("sceneMain", UnityPlayer.level);
		Assert.Equal(37, Main.menuState);
	}

	[Fact]
	public void J9_TheDemoEndsInYearThreeAndAKeyReturnsToTheTitle()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Frames(5);
		Assert.True(UnityPlayer.elements.Exists(e => e.texture == "bmpTextures_128"), UnityPlayer.ScreenText());
		// The last week of year 2 is set so the next tick enters year 3, which switches to
		// sceneDemo.
		mS_.jahr = 2;
		mS_.monat = 12;
		mS_.woche = 4;
		UnityPlayer.Key("3");
		for (int i = 0; i < 200 && UnityPlayer.level != "sceneDemo"; i++) UnityPlayer.Frames(1);
		Assert.Equal("sceneDemo", UnityPlayer.level);
		UnityPlayer.Frames(1);
		Assert.True(UnityPlayer.HasText("The demo is now over"));
		UnityPlayer.Seconds(3.5f);
		UnityPlayer.Key("space");
		Assert.Equal("sceneMain", UnityPlayer.level);
		Assert.Equal(37, Main.menuState);
	}

	[Fact]
	public void J36_AwardsInDecemberGiveFansForTheBestPlayerGame()
	{
		mainScript mS_ = NeuesSpiel();
		gameScript gS_ = SpielAufDemMarkt(mS_, 900, "Unser Hit");
		gS_.wertungSound = gS_.wertungGrafik = gS_.wertungGesamt = 100;
		gS_.pointsGameplay = 100000;
		mS_.monat = 12;
		mS_.woche = 1;
		int fans = mS_.fans;
		UnityPlayer.Key("3");
		LaufeBis(m => m.menuState == 87, 200);
		Assert.Equal(2, mS_.woche);
		UnityPlayer.Seconds(9);
		Assert.True(UnityPlayer.HasText("Unser Hit"));
		Klick("Ok");
		// The fans gained from the awards are expected to total 1000 + 1500 + 3500 + 5000 = 11000.
		Assert.Equal(fans + 1000 + 1500 + 3500 + 5000, mS_.fans);
	}
}
