/*
 * Tests of the in-game menu that F6 opens (state 58): saving and loading through slots, asking
 * before a slot is overwritten, quitting to the title, and options that last over a restart.
 * Spielmenue opens the menu and asserts it is open, so each test moves on only from a known state.
 * Save data and PlayerPrefs outlive UnityPlayer.Start, which is how a restart can be tested within
 * a test.
 */
using System;
using UnityEngine;
using Xunit;

public class MenueTests : Spiel
{
	static void Spielmenue()
	{
		UnityPlayer.Key("F6");
		UnityPlayer.Frames(15);
		Assert.Equal(58, Main.menuState);
	}

	[Fact]
	public void J11_J12_SavedGameComesBackFromTheTitleMenu()
	{
		mainScript mS_ = NeuesSpiel("Schwer");
		// Key "3" runs the clock fast; the loop closes the dialogs in states 14 and 28 with "Ok"
		// until month 3 is reached with no menu open, and then key "1" slows the clock again.
		UnityPlayer.Key("3");
		while (mS_.monat < 3 || mS_.menuState != 0)
		{
			if (mS_.menuState == 14 || mS_.menuState == 28) Klick("Ok");
			UnityPlayer.Frames(1);
		}
		UnityPlayer.Key("1");
		// The money is set to a value of its own, so the check after loading can tell the saved
		// game apart from the new one.
		mS_.money = 43210;
		Spielmenue();
		Klick("Spiel speichern");
		Klick("Savegame 1");
		Assert.Equal(0, mS_.menuState);

		Spielmenue();
		Klick("Spiel beenden");
		Klick("Ja");
		Assert.Equal("sceneMain", UnityPlayer.level);
		Klick("Neues Spiel beginnen");
		// A new game under another company name is started; monat being 1 shows that the saved
		// state is not still in play.
		Eingabe(1, "Andere AG");
		Klick("Neues Spiel beginnen");
		Assert.Equal(1, Main.monat);

		Spielmenue();
		Klick("Spiel laden");
		// The slot label shows player, company and the date in the game: year 1, month 3, week 1.
		Assert.True(UnityPlayer.HasText("Anna / Pixel GmbH [Y1 M3 W1]"));
		Klick("Savegame 1");
		UnityPlayer.Frames(10);
		// Loading replaces the scene, so the new mainScript is taken from Main.
		mS_ = Main;
		Assert.Equal("scene002", UnityPlayer.level);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(3, mS_.monat);
		Assert.Equal(43210, mS_.money);
		Assert.Equal("Pixel GmbH", mS_.companyName);
		// "Schwer" is stored as schwierigkeit 2.
		Assert.Equal(2, mS_.schwierigkeit);
	}

	[Fact]
	public void J11_AnOccupiedSlotAsksBeforeItIsOverwritten()
	{
		mainScript mS_ = NeuesSpiel();
		Spielmenue();
		Klick("Spiel speichern");
		Klick("Savegame 2");
		Assert.Equal(0, mS_.menuState);
		mS_.money = 777;
		Spielmenue();
		Klick("Spiel speichern");
		Klick("Savegame 2");
		// Saving into a taken slot asks first (state 100); "Nein" goes back to the slot list
		// (state 78) and writes nothing.
		Assert.Equal(100, mS_.menuState);
		Klick("Nein");
		Assert.Equal(78, mS_.menuState);
		Assert.True(UnityPlayer.HasText("Anna / Pixel GmbH"));
		Klick("Savegame 2");
		Klick("Ja");
		Assert.Equal(0, mS_.menuState);
		// The second slot is written to savegame1.txt, which now holds the 777 that was saved
		// after the overwrite.
		ES2Reader spielstand = ES2Reader.Create("savegame1.txt");
		Assert.Equal(777L, spielstand.Read<long>("money"));
		spielstand.Dispose();
	}

	[Fact]
	public void J10_QuitAsksFirstThenReturnsToTheTitle()
	{
		mainScript mS_ = NeuesSpiel();
		Spielmenue();
		Klick("Spiel beenden");
		Assert.True(UnityPlayer.HasText("Möchtest du wirklich das Spiel beenden?"));
		Klick("Nein");
		Assert.Equal(58, mS_.menuState);
		Klick("Zurück");
		Assert.Equal(0, mS_.menuState);
		Spielmenue();
		Klick("Spiel beenden");
		Klick("Ja");
		Assert.Equal("sceneMain", UnityPlayer.level);
		Assert.Equal(37, Main.menuState);
	}

	[Fact]
	public void J3_OptionsSetResolutionLanguageAndMusicKeptOverARestart()
	{
		Starte("sceneMain");
		Klick("Optionen");
		Klick("Englisch");
		Klick("X");
		// After "Englisch" the German title button is gone, and it stays gone after a restart, so
		// the language is kept.
		Assert.False(UnityPlayer.HasText("Neues Spiel beginnen"));
		UnityPlayer.Start("sceneMain");
		UnityPlayer.Frames(15);
		Assert.Equal(37, Main.menuState);
		Assert.False(UnityPlayer.HasText("Neues Spiel beginnen"));

		// text[184] opens the resolution choices; "1280x720" goes into PlayerPrefs and into
		// Screen.
		Klick(Main.tS_.text[184]);
		Klick("1280x720");
		Assert.Equal(1280, PlayerPrefs.GetInt("screenX"));
		Assert.Equal(720, Screen.height);
		AudioSource musik = GameObject.Find("Music").GetComponent<AudioSource>();
		Assert.True(musik.isPlaying);
		Klick(Main.tS_.text[284]);
		Assert.True(Main.musicDisabled);
		Assert.False(musik.isPlaying);
		Klick(Main.tS_.sprache[1]);
		Klick("X");
		Assert.True(UnityPlayer.HasText("Neues Spiel beginnen"));
		UnityPlayer.Start("sceneMain");
		UnityPlayer.Frames(15);
		Assert.True(Main.musicDisabled);
		Assert.False(GameObject.Find("Music").GetComponent<AudioSource>().isPlaying);
		// Screen is static and Start does not reset it, so the resolution is set back for the
		// tests that run after this one.
		Screen.SetResolution(1024, 768, false);
	}
}
