/*
 * Tests each room's job from the option menu through to its result: buying a licence, a dev kit
 * and copy protection; buying, pricing and deleting an engine; research; programming an engine;
 * training; fan actions; marketing. Most tests unlock the room by setting a freischaltung flag,
 * build a room with Arbeitsraum, open the option with RaumOption, check the charged price against
 * the price tables, and then run SpieleBis until the state that announces the end.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// the rooms' jobs (research, engines, licences, dev kits, copy protection, training, marketing, fan actions)
public class RaumjobTests : Spiel
{
	// runs the clock at high speed until bis() holds, closing news and unlock windows as a player does
	static void SpieleBis(Func<bool> bis, int maxFrames = 6000)
	{
		mainScript mS_ = Main;
		// Key "3" switches to fast time for the rest of the test, until a test presses "1" itself.
		UnityPlayer.Key("3");
		for (int i = 0; i < maxFrames && !bis(); i++)
		{
			if (mS_.menuState == 14 || mS_.menuState == 28)
			{
				// States 14 and 28 are closed with text[39] after fifteen frames, so that the
				// button exists before the click.
				UnityPlayer.Frames(15);
				Klick(mS_.tS_.text[39]);
			}
			UnityPlayer.Frames(1);
		}
		// If the limit is reached, the failure message holds menuState and the screen dump;
		// afterwards fifteen frames let the next page draw.
		Assert.True(bis(), "not reached, menuState " + mS_.menuState + "\n" + UnityPlayer.ScreenText());
		UnityPlayer.Frames(15);
	}

	// a room of this type with a desk and a worker at it (scene001, 14x10)
	static roomScript Arbeitsraum(int typ, out characterScript mitarbeiter)
	{
		roomScript raum = BaueRaum(typ, 1, 1, 4, 4, 2, 4);
		Assert.NotNull(raum);
		Assert.NotNull(StelleObjekt(1, 2, 2));
		mitarbeiter = StelleEin(raum);
		Assert.NotNull(mitarbeiter);
		return raum;
	}

	static engineScript Engine(string name)
	{
		// First throws InvalidOperationException when no engine of that name is tagged "Engine".
		return GameObject.FindGameObjectsWithTag("Engine").Select(g => g.GetComponent<engineScript>()).First(e => e.engineName == name);
	}

	[Fact]
	public void J28_OfficeBuysLicenceDevKitAndCopyProtection()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		roomScript buero = BaueRaum(1, 1, 1, 4, 4, 2, 4);
		mS_.freischaltungLizenz = mS_.freischaltungDevKits = mS_.freischaltungKopierschutz = true;
		long geld = mS_.money;

		RaumOption(buero, mS_.tS_.hints[30]);
		// hints[30] opens the licence list (17); a licence leads to its confirmation (18), and
		// text[61] buys it and goes back to 17.
		Assert.Equal(17, mS_.menuState);
		Klick(mS_.tS_.lizenz[0]);
		Assert.Equal(18, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(17, mS_.menuState);
		Assert.Equal(mS_.lizenz_spielanzahl[0], mS_.lizenz[0]);
		Assert.Equal(geld - mS_.lizenz_preis[0], mS_.money);
		// A bought licence drops out of the list.
		Assert.False(UnityPlayer.HasText(mS_.tS_.lizenz[0]));
		Klick("X");

		geld = mS_.money;
		RaumOption(buero, mS_.tS_.hints[31]);
		Assert.Equal(19, mS_.menuState);
		// PLATFORM_3 is not yet owned; buying its dev kit sets imBesitz and charges devKitPreis.
		platformScript katari = GameObject.Find("PLATFORM_3").GetComponent<platformScript>();
		Klick(katari.platformName);
		Assert.Equal(20, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(19, mS_.menuState);
		Assert.True(katari.imBesitz);
		Assert.Equal(geld - katari.devKitPreis, mS_.money);
		Klick("X");

		geld = mS_.money;
		RaumOption(buero, mS_.tS_.hints[35]);
		Assert.Equal(21, mS_.menuState);
		Klick(mS_.tS_.kopierschutz[0]);
		Assert.Equal(22, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(1, mS_.kopierschutz[0]);
		Assert.Equal(geld - mS_.kopierschutz_preis[0], mS_.money);
		Assert.False(UnityPlayer.HasText(mS_.tS_.kopierschutz[0]));
	}

	// what is owned already is not sold again, "Nein" charges nothing, locked options don't open
	[Fact]
	public void J28_OwnedDevKitsAndNoAnswersCostNothingAndLockedOptionsStayClosed()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		roomScript buero = BaueRaum(1, 1, 1, 4, 4, 2, 4);
		long geld = mS_.money;
		RaumOption(buero, mS_.tS_.hints[30]);
		// With no unlock flag set, the licence option does nothing and the game stays in state 0.
		Assert.Equal(0, mS_.menuState);

		mS_.freischaltungDevKits = true;
		RaumOption(buero, mS_.tS_.hints[31]);
		// PLATFORM_17 is owned already, so clicking it keeps the list in 19; for PLATFORM_3,
		// text[60] turns the offer down and nothing is charged.
		Klick(GameObject.Find("PLATFORM_17").GetComponent<platformScript>().platformName);
		Assert.Equal(19, mS_.menuState);
		Klick(GameObject.Find("PLATFORM_3").GetComponent<platformScript>().platformName);
		Klick(mS_.tS_.text[60]);
		Assert.Equal(19, mS_.menuState);
		Assert.False(GameObject.Find("PLATFORM_3").GetComponent<platformScript>().imBesitz);
		Assert.Equal(geld, mS_.money);
	}

	[Fact]
	public void J27_BuyAnEngineOnceThenSetItsPriceAndDeleteIt()
	{
		mainScript mS_ = NeuesSpielBeschleunigt("Leicht");
		roomScript buero = BaueRaum(1, 1, 1, 4, 4, 2, 4);
		// Fast time runs until ENGINE_1 exists and no dialog is open; key "1" then slows the clock
		// again.
		SpieleBis(() => GameObject.Find("ENGINE_1") != null && mS_.menuState == 0);
		engineScript freeskabe = Engine("Freeskabe");
		Assert.False(freeskabe.imBesitz);
		UnityPlayer.Key("1");
		long geld = mS_.money;

		RaumOption(buero, mS_.tS_.hints[37]);
		Assert.Equal(68, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(69, mS_.menuState);
		Assert.True(UnityPlayer.HasText("Freeskabe"));
		// The price is shown as GetMoney(preis) followed by "$".
		Assert.True(UnityPlayer.HasText(mS_.GetMoney(freeskabe.preis) + "$"));
		Klick(mS_.tS_.text[61]);
		Assert.Equal(68, mS_.menuState);
		Assert.True(freeskabe.imBesitz);
		Assert.Equal(geld - freeskabe.preis, mS_.money);
		// Buying the engine a second time leaves the money unchanged.
		Klick(mS_.tS_.hints[13]);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(geld - freeskabe.preis, mS_.money);
		Klick("X");

		// statistics, engines: the detail page, delete
		UnityPlayer.Key("F4");
		UnityPlayer.Frames(15);
		Klick(mS_.tS_.text[198]);
		// F4's statistics, text[198], lead to the engine list (62); hints[13] opens its details
		// (81), text[237] asks to delete (79), and text[61] confirms.
		Assert.Equal(62, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(81, mS_.menuState);
		Klick(mS_.tS_.text[237]);
		Assert.Equal(79, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(62, mS_.menuState);
		UnityPlayer.Frames(2);
		// Two frames pass before ENGINE_1 is gone from the scene.
		Assert.Null(GameObject.Find("ENGINE_1"));
	}

	[Fact]
	public void J26_ResearchRoomsWorkerResearchesATheme()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		mS_.freischaltungRoomForschung = true;
		characterScript forscher;
		roomScript raum = Arbeitsraum(2, out forscher);
		// The first theme with a value of 0 or less is taken; FindIndex would give -1 if there
		// were none.
		int thema = Array.FindIndex(mS_.forschung_themen, t => t <= 0);
		long geld = mS_.money;

		RaumOption(raum, mS_.tS_.hints[42]);
		Assert.Equal(26, mS_.menuState);
		Klick(mS_.tS_.themen[thema]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(geld - mS_.forschungsKosten_themen[thema], mS_.money);
		// forschenID is positive while the research runs; it is back at -1 and the objects tagged
		// "Forschung" are gone once state 31 is closed.
		Assert.True(raum.forschenID > 0);

		SpieleBis(() => mS_.menuState == 31, 3000);
		Assert.Equal(1, mS_.forschung_themen[thema]);
		Assert.True(UnityPlayer.HasText(mS_.tS_.themen[thema]));
		Klick(mS_.tS_.text[39]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(-1, raum.forschenID);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Forschung"));
	}

	[Fact]
	public void J27_DevelopmentRoomsWorkerProgramsAnEngineThatIsThenOffered()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		mS_.freischaltungEngine = true;
		characterScript programmierer;
		roomScript raum = Arbeitsraum(0, out programmierer);

		RaumOption(raum, mS_.tS_.hints[6]);
		Assert.Equal(32, mS_.menuState);
		// Field 0 receives the engine name; text[32] goes on, and one genre is chosen before
		// text[29] and text[39].
		Eingabe(0, "Pixel Engine");
		Klick(mS_.tS_.text[32]);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[118]));
		Klick(mS_.tS_.genres[1]);
		Klick(mS_.tS_.text[29]);
		Klick(mS_.tS_.text[39]);
		engineScript engine = mS_.neS_.eS_;
		Assert.Equal(1, engine.genre);
		long geld = mS_.money;
		// The development cost is charged only with the last text[32], and raum.engineID then
		// points at the engine.
		Klick(mS_.tS_.text[32]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(geld - engine.devKosten, mS_.money);
		Assert.Equal(engine.ID, raum.engineID);

		SpieleBis(() => mS_.menuState == 33, 3000);
		Assert.True(engine.fertig);
		Assert.True(UnityPlayer.HasText("Pixel Engine"));
		Klick(mS_.tS_.text[39]);
		Assert.Equal(-1, raum.engineID);

		// statistics, engines: offered to other studios at a price
		UnityPlayer.Key("F4");
		UnityPlayer.Frames(15);
		Klick(mS_.tS_.text[198]);
		Klick("Pixel Engine");
		Assert.Equal(81, mS_.menuState);
		Klick(mS_.tS_.text[249]);
		// text[249] offers the engine for sale, and the typed 45000 becomes its price after two
		// frames.
		Eingabe(0, "45000");
		UnityPlayer.Frames(2);
		Assert.True(engine.engineVerkaufen);
		Assert.Equal(45000, engine.preis);
	}

	[Fact]
	public void J29_TrainingCourseGivesTheRoomsWorkerExperience()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		characterScript schueler;
		// Room type 12 holds the training; the worker's programmierung is noted before it starts.
		roomScript raum = Arbeitsraum(12, out schueler);
		float vorher = schueler.programmierung;
		long geld = mS_.money;

		RaumOption(raum, mS_.tS_.hints[55]);
		Assert.Equal(59, mS_.menuState);
		Klick(mS_.tS_.training[0]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(geld - mS_.trainS_.training_preis[0], mS_.money);
		// One booking must leave training_projahr[0] at 2.
		Assert.Equal(2, mS_.trainS_.training_projahr[0]);

		// State 60 names the trained worker; closing it raises programmierung and sets trainingID
		// back to -1.
		SpieleBis(() => mS_.menuState == 60, 3000);
		Assert.True(UnityPlayer.HasText(schueler.characterName));
		Klick(mS_.tS_.text[39]);
		Assert.Equal(0, mS_.menuState);
		Assert.True(schueler.programmierung > vorher);
		Assert.Equal(-1, raum.trainingID);
	}

	[Fact]
	public void J31_FanActionOfTheSupportRoomWinsFans()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		mS_.freischaltungRoomSupport = true;
		characterScript support;
		roomScript raum = Arbeitsraum(5, out support);
		long geld = mS_.money;

		RaumOption(raum, mS_.tS_.hints[54]);
		Assert.Equal(53, mS_.menuState);
		Klick(mS_.tS_.fanAktion[0]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(geld - mS_.supS_.fanaktion_preis[0], mS_.money);

		// State 54 ends the fan action; after closing it the fans are above 0 and no "Fanaktion"
		// objects remain.
		SpieleBis(() => mS_.menuState == 54, 3000);
		Assert.True(mS_.fans > 0);
		Klick(mS_.tS_.text[39]);
		Assert.NotEqual(54, mS_.menuState);
		Assert.Equal(-1, raum.fanaktionID);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Fanaktion"));
	}

	[Fact]
	public void J30_MarketingCampaignForAGameInDevelopmentRaisesItsMarketing()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		mS_.freischaltungRoomMarketing = true;
		roomScript entwicklung = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		// The marketing room (type 4) covers x 6 to 9, and the desk at (7, 2) lies inside it.
		roomScript raum = BaueRaum(4, 6, 1, 9, 4, 7, 4);
		Assert.NotNull(StelleObjekt(1, 7, 2));
		Assert.NotNull(StelleEin(raum));
		// a game of ours in development (through the wizard), no staff on it
		gameScript spiel = EntwickleSpiel(entwicklung);
		long geld = mS_.money;

		RaumOption(raum, mS_.tS_.hints[56]);
		Assert.Equal(65, mS_.menuState);
		// text[203] opens the choice of game (66); choosing it goes back to 65 with the game's
		// name on screen.
		Klick(mS_.tS_.text[203]);
		Assert.Equal(66, mS_.menuState);
		Klick(spiel.gameName);
		Assert.Equal(65, mS_.menuState);
		Assert.True(UnityPlayer.HasText(spiel.gameName));
		Klick(mS_.tS_.marketing[0]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(geld - mS_.markS_.marketing_preis[0], mS_.money);

		SpieleBis(() => mS_.menuState == 67, 3000);
		// Key "1" slows the clock before state 67 is closed, and then the game's marketing value
		// must be above 0.
		UnityPlayer.Key("1");
		Klick(mS_.tS_.text[39]);
		Assert.Equal(0, mS_.menuState);
		Assert.True(spiel.marketing > 0);
		Assert.Equal(-1, raum.marketingID);
	}
}
