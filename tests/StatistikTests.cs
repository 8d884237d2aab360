/*
 * Tests the statistics screen (F4) and its pages: turnover, company logo, all-time and weekly
 * charts, reviews, concepts, engines, platforms and publishers. Each test starts a new game with
 * the Spiel helpers and creates released games directly from the Game prefab, without playing
 * through a release. It then opens a page and checks what was drawn by reading the GUI elements:
 * label order by y, rows, textures and their rectangles. It also checks the menuState after each
 * click.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StatistikTests : Spiel
{
	// a released game as the release flow leaves it, made from the game's own Game prefab (as gameScript/newGameScript do)
	static gameScript Veroeffentlicht(mainScript mS_, int id, string name, bool playerGame, int income, int verkauft)
	{
		// Starts from SpielAufDemMarkt's released game, then overrides owner, income and total
		// sales, and raises the rating from 60 to 70, so the reviews page is expected to show
		// "70%".
		gameScript gS_ = SpielAufDemMarkt(mS_, id, name);
		gS_.playerGame = playerGame;
		gS_.income = income;
		gS_.verkauftInsgesamt = verkauft;
		gS_.wertungGesamt = 70;
		return gS_;
	}

	// the names as the open page lists them, from top to bottom
	static string[] Liste(params string[] namen)
	{
		// Keeps only the given names and sorts them by screen y. Distinct keeps one entry per
		// name, so a name drawn twice (e.g. with its outline) counts once. A name that is not
		// drawn is simply missing, so the array can be shorter than namen.
		return UnityPlayer.elements.Where(e => e.visible && e.kind == "label" && namen.Contains(e.text))
			.OrderBy(e => e.rect.y).Select(e => e.text).Distinct().ToArray();
	}

	// the statistics (F4) and one of its pages, after the news and unlocks that are open
	static void Oeffne(string seite)
	{
		UnityPlayer.Frames(5);
		while (Main.menuState == 14 || Main.menuState == 28) Klick("Ok");
		UnityPlayer.Key("F4");
		UnityPlayer.Frames(15);
		Assert.Equal(45, Main.menuState);
		Klick(seite);
	}

	// clicks the picture (a texture drawn on a button) by its name
	static void KlickBild(string bild)
	{
		// Last takes the most recently drawn texture with that name, then clicks the centre of its
		// rectangle.
		GuiElement b = UnityPlayer.elements.Last(e => e.visible && e.kind == "texture" && e.texture == bild);
		UnityPlayer.Click(b.rect.x + b.rect.width / 2, b.rect.y + b.rect.height / 2);
		UnityPlayer.Frames(15);
	}

	static bool HudLogo(string bild)
	{
		// The HUD logo is matched only at x 17 and y Screen.height - 84 (e.g. 684 at a height of
		// 768). The int casts drop fractions before comparing.
		return UnityPlayer.elements.Any(e => e.visible && e.kind == "texture" && e.texture == bild && (int)e.rect.x == 17 && (int)e.rect.y == Screen.height - 84);
	}

	[Fact]
	public void J35_TurnoverPageListsMyGamesByIncomeAndTheLogoPageChangesTheHudLogo()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("1");
		Veroeffentlicht(mS_, 901, "Kleiner Hit", true, 5000, 800);
		Veroeffentlicht(mS_, 902, "Grosser Hit", true, 20000, 300);

		Oeffne("Meine Games: Umsatz");
		Assert.Equal(50, mS_.menuState);
		// Sorted by income: Grosser Hit (20000) comes before Kleiner Hit (5000), even though
		// Kleiner Hit sold more copies (800 vs 300).
		Assert.Equal(new[] { "Grosser Hit", "Kleiner Hit" }, Liste("Grosser Hit", "Kleiner Hit"));
		Assert.True(UnityPlayer.HasText("20,000$") && UnityPlayer.HasText("5,000$"));
		Klick("Grosser Hit");
		Assert.Equal(29, mS_.menuState);
		Klick(mS_.tS_.text[39]);
		Assert.Equal(50, mS_.menuState);
		Klick("X");
		Assert.Equal(45, mS_.menuState);

		Assert.True(HudLogo("bmpFirmenLogo_0"));
		Klick("Firmenlogo");
		Assert.Equal(102, mS_.menuState);
		KlickBild("bmpFirmenLogo_5");
		Assert.Equal(5, mS_.firmenLogo);
		Assert.True(HudLogo("bmpFirmenLogo_5"));
		Klick("X");
		Assert.Equal(45, mS_.menuState);
		Klick("X");
		Assert.Equal(0, mS_.menuState);
		Assert.True(HudLogo("bmpFirmenLogo_5"));
	}

	// the rows of the open list that show the name (a name drawn with its outline is one row)
	static int Zeilen(string name)
	{
		// Labels are grouped into 32-pixel bands via (y + 16) / 32. For example, y 100 and y 101
		// both give 3, so they are one row; y 140 gives 4, so it is a second row.
		return UnityPlayer.elements.Where(e => e.visible && e.kind == "label" && e.text == name).Select(e => (int)(e.rect.y + 16) / 32).Distinct().Count();
	}

	// a picture drawn in the row of the name (and, given a width, in the box of that width under the name)
	static bool BildInZeile(string bild, string name, float breite = 10000)
	{
		GuiElement zeile = UnityPlayer.elements.First(e => e.visible && e.kind == "label" && e.text == name);
		// A texture matches if it is within 20 pixels of the label vertically and its x runs from
		// 20 left of the label to breite right of it. The default of 10000 accepts almost any x to
		// the right.
		return UnityPlayer.elements.Any(e => e.visible && e.kind == "texture" && e.texture == bild && Math.Abs(e.rect.y - zeile.rect.y) < 20
			&& e.rect.x > zeile.rect.x - 20 && e.rect.x < zeile.rect.x + breite);
	}

	[Fact]
	public void ChartsListEveryReleasedGameBySalesOnceEachMarkThePlayersAndWeeklyOnlyThoseStillSelling()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("1");
		// Total sales: Fremdes 900 (sales ended), Eigenes 500 (50 this week), Gleichstand 500 (80
		// this week), Unfertig 0 and not released.
		Veroeffentlicht(mS_, 911, "Eigenes", true, 1000, 500).verkauftDieseWoche = 50;
		gameScript fremdes = Veroeffentlicht(mS_, 912, "Fremdes", false, 0, 900);
		fremdes.publisherID = 1;
		fremdes.verkaufEnde = true;
		Veroeffentlicht(mS_, 913, "Gleichstand", false, 0, 500).verkauftDieseWoche = 80;
		gameScript unfertig = Veroeffentlicht(mS_, 914, "Unfertig", true, 0, 0);
		unfertig.fertig = unfertig.veroeffentlicht = false;

		Oeffne("Alltime Charts");
		// All-time order is by total sales. Eigenes and Gleichstand tie at 500, and Eigenes is
		// expected first. Unfertig must not appear.
		Assert.Equal(new[] { "Fremdes", "Eigenes", "Gleichstand" }, Liste("Fremdes", "Eigenes", "Gleichstand", "Unfertig"));
		Assert.Equal(1, Zeilen("Eigenes"));
		Assert.Equal(1, Zeilen("Gleichstand"));
		Assert.Equal(0, Zeilen("Unfertig"));
		Assert.True(BildInZeile("bmpTextures_53", "Eigenes"));
		Assert.False(BildInZeile("bmpTextures_53", "Fremdes"));
		Klick("Fremdes");
		Assert.Equal(29, mS_.menuState);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[104]));
		while (mS_.menuState == 29) Klick(mS_.tS_.text[39]);
		Assert.Equal(46, mS_.menuState);
		Klick("X");

		Klick("Wochen Charts");
		// Fremdes has verkaufEnde set, so it is left out of the weekly chart. Gleichstand (80 this
		// week) comes before Eigenes (50).
		Assert.Equal(new[] { "Gleichstand", "Eigenes" }, Liste("Fremdes", "Eigenes", "Gleichstand", "Unfertig"));
		Klick("X");
		Assert.Equal(45, mS_.menuState);
	}

	[Fact]
	public void MyGamesReviewsAndConceptsListOnlyThePlayersReleasedGamesAndOpenTheirPages()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("1");
		Veroeffentlicht(mS_, 921, "Erstling", true, 0, 100);
		gameScript zweites = Veroeffentlicht(mS_, 922, "Zweitling", true, 0, 700);
		zweites.maingenre = 3;
		Veroeffentlicht(mS_, 923, "Fremdes", false, 0, 5000).publisherID = 1;

		Oeffne("Meine Games: Reviews");
		Assert.Equal(48, mS_.menuState);
		// Both games have income 0, so Zweitling (700 copies) is expected above Erstling (100).
		// Fremdes, from another publisher, must not appear even with 5000 copies.
		Assert.Equal(new[] { "Zweitling", "Erstling" }, Liste("Zweitling", "Erstling", "Fremdes"));
		Assert.True(UnityPlayer.HasText("70%"));
		Klick("Erstling");
		Assert.Equal(29, mS_.menuState);
		while (mS_.menuState == 29) Klick(mS_.tS_.text[39]);
		Assert.Equal(48, mS_.menuState);
		Klick("X");

		Klick("Meine Games: Konzepte");
		Assert.Equal(88, mS_.menuState);
		// Two entries means only the player's two games are listed, each once.
		Assert.Equal(2, Liste("Zweitling", "Erstling", "Fremdes").Length);
		Klick("Zweitling");
		Assert.Equal(89, mS_.menuState);
		Assert.True(UnityPlayer.HasText("Zweitling"));
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[222] + ": " + mS_.tS_.genres[3]));
		Klick("X");
		Assert.Equal(88, mS_.menuState);
		Klick("X");
		Assert.Equal(45, mS_.menuState);
	}

	[Fact]
	public void MarketPagesListOwnedEnginesButTheStartEngineEveryPlatformAndPublisher()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("1");
		eventScript events = mS_.GetComponent<eventScript>();
		events.AddEngine(0);
		events.AddEngine(1);
		UnityPlayer.Frames(2);
		// ENGINE_1 is marked as owned. ENGINE_0 and ENGINE_2 must not appear on the engines page.
		engineScript gekauft = GameObject.Find("ENGINE_1").GetComponent<engineScript>();
		gekauft.imBesitz = true;

		Oeffne("Engines");
		Assert.True(UnityPlayer.HasText(gekauft.engineName));
		Assert.False(UnityPlayer.HasText(GameObject.Find("ENGINE_2").GetComponent<engineScript>().engineName));
		Assert.False(UnityPlayer.HasText(GameObject.Find("ENGINE_0").GetComponent<engineScript>().engineName));
		Klick(gekauft.engineName);
		Assert.Equal(81, mS_.menuState);
		Assert.Same(gekauft, mS_.bueroS_.selectedEngineScript);
		Klick("X");
		Assert.Equal(62, mS_.menuState);
		Klick("X");
		Assert.Equal(45, mS_.menuState);

		platformScript[] plattformen = GameObject.FindGameObjectsWithTag("Platform").Select(g => g.GetComponent<platformScript>()).ToArray();
		// The first unowned platform is removed. The platforms page must still list it, but
		// without the bmpTextures_26 picture that an owned platform has.
		platformScript weg = plattformen.First(p => !p.imBesitz);
		events.RemovePlatform(weg.name);
		Klick("Plattformen");
		Assert.Equal(63, mS_.menuState);
		foreach (platformScript p in plattformen) Assert.True(UnityPlayer.HasText(p.platformName), p.platformName);
		// A width of 240 limits the match to the box under the name, not the whole row.
		Assert.True(BildInZeile("bmpTextures_26", plattformen.First(p => p.imBesitz).platformName, 240));
		Assert.False(BildInZeile("bmpTextures_26", weg.platformName, 240));
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[201]));
		Klick("X");

		Klick("Publisher");
		Assert.Equal(64, mS_.menuState);
		string[] publisher = GameObject.FindGameObjectsWithTag("Publisher").Select(p => p.GetComponent<publisherScript>().publisherName).ToArray();
		Assert.True(UnityPlayer.HasText(publisher[0]));
		// The wheel scrolls over the page centre, up to 40 steps, until the last publisher comes
		// into view.
		UnityPlayer.Mouse(Screen.width * 0.5f, Screen.height * 0.5f);
		for (int i = 0; i < 40 && !UnityPlayer.HasText(publisher[publisher.Length - 1]); i++) UnityPlayer.Wheel(-1);
		Assert.True(UnityPlayer.HasText(publisher[publisher.Length - 1]));
		Klick("X");
		Assert.Equal(45, mS_.menuState);
	}
}
