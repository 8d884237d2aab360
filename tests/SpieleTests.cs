using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

// games, sequels, contract work, production and price, stock and market, MMOs
public class SpieleTests : Spiel
{
	readonly ITestOutputHelper aus;
	/// <summary>
	/// xUnit makes a new instance for every test.
	/// </summary>
	public SpieleTests(ITestOutputHelper o) { aus = o; }

	// ein Entwicklungsraum mit Schreibtisch und einem Mitarbeiter daran
	static roomScript Entwicklungsraum()
	{
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		Assert.NotNull(raum);
		Assert.NotNull(StelleObjekt(1, 2, 2));
		Assert.NotNull(StelleEin(raum));
		return raum;
	}

	// schliesst Nachrichten, Freischaltungen und Preise (14, 28, 87), wie ein Spieler, bis bis() gilt
	static void SpieleBis(Func<bool> bis, int maxFrames, int speed = 3, bool auch29 = false)
	{
		mainScript mS_ = Main;
		UnityPlayer.Key(speed.ToString());
		// Bounded by maxFrames; the assert after the loop reports the menuState and screen if
		// bis() never held.
		for (int i = 0; i < maxFrames && !bis(); i++)
		{
			// These pages stop the game until closed. 29 is closed only on request, since some
			// tests wait for it.
			if (mS_.menuState == 14 || mS_.menuState == 28 || mS_.menuState == 87 || (auch29 && mS_.menuState == 29))
			{
				UnityPlayer.Frames(15);
				Klick(mS_.tS_.text[39]);
			}
			UnityPlayer.Frames(1);
		}
		Assert.True(bis(), "not reached, menuState " + mS_.menuState + "\n" + UnityPlayer.ScreenText());
	}

	[Fact]
	public void J23_GameGoesFromTheWizardToReleasedAndEarnsFromWeeklySales()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = Entwicklungsraum();
		long vorher = mS_.money;
		gameScript g = EntwickleSpiel(raum);
		// Starting the wizard charges devKosten at once.
		Assert.Equal(vorher - g.devKosten, mS_.money);
		Assert.True(g.startDevelopment);
		SpieleBis(() => g.fertig && mS_.menuState == 29, 4000);
		// The finished game leaves the room free: workID -1.
		Assert.Equal(-1, raum.workID);
		Klick(mS_.tS_.text[87]);
		Klick(mS_.tS_.hints[47]);
		Assert.NotEqual(-1, g.publisherID);
		// Erfahrung, Review (Ok zeigt erst die Wertung, dann schliesst es), dann die Wochenverkäufe
		SpieleBis(() => g.income > 0, 3000, 3, true);
		Assert.True(g.veroeffentlicht && g.review);
		Assert.True(g.verkauftInsgesamt > 0);
	}

	[Fact]
	public void WizardStopsWithoutAGenreWithItsMessageAndGoesBack()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		RaumOption(raum, mS_.tS_.hints[5]);
		Klick(mS_.tS_.text[5]);
		Klick(mS_.tS_.themen[1]);
		Klick(mS_.tS_.text[21]);
		Assert.Equal(94, mS_.menuState);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[277]));
		Klick(mS_.tS_.text[39]);
		Assert.Equal(3, mS_.menuState);
		Assert.NotNull(raum.game);
	}

	// wartet auf ein passendes Angebot unter den ersten beiden der Liste (monatsScript bringt sie monatlich)
	// und nimmt es im Raummenü an: 42 → das Angebot → 43 → Ja
	static auftragScript NimmAuftrag(roomScript raum, Func<auftragScript, bool> passt)
	{
		mainScript mS_ = Main;
		// Only offers no room has taken (roomID -1), of the first two; -1 if none fits.
		Func<int> wahl = () => GameObject.FindGameObjectsWithTag("Auftrag").Select(o => o.GetComponent<auftragScript>()).Where(x => x.roomID == -1).Take(2).ToList().FindIndex(x => passt(x));
		SpieleBis(() => wahl() >= 0 && mS_.menuState == 0, 8000);
		UnityPlayer.Key("1");
		// n is read again after the wait; it is the index among the offer buttons of page 42.
		int n = wahl();
		RaumOption(raum, mS_.tS_.hints[7]);
		Assert.Equal(42, mS_.menuState);
		GuiElement b = UnityPlayer.elements.Where(e => e.visible && e.kind == "button" && e.tooltip == mS_.tS_.hints[13]).ElementAt(n);
		// Clicks 10 px below the button's top, inside the n-th offer.
		UnityPlayer.Click(b.rect.x + b.rect.width / 2, b.rect.y + 10);
		UnityPlayer.Frames(15);
		Assert.Equal(43, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(0, mS_.menuState);
		Assert.NotEqual(-1, raum.auftragID);
		return GameObject.Find("AUFTRAG_" + raum.auftragID).GetComponent<auftragScript>();
	}

	[Fact]
	public void J25_AcceptedContractIsWorkedOffAndPaid()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 6, 4, 3, 4);
		Assert.NotNull(raum);
		// Three desks in a row at z 2 of the 6-wide room, one per worker.
		for (int x = 2; x <= 4; x++) Assert.NotNull(StelleObjekt(1, x, 2));
		for (int i = 0; i < 3; i++)
		{
			Assert.NotNull(StelleEin(raum));
			// A hire can bring an unlock (28) that would block the next F3.
			if (mS_.menuState == 28) Klick(mS_.tS_.text[39]);
		}
		// ein Team von drei schafft rund 40 Punkte die Woche: ein Angebot, das in seine Wochen passt
		auftragScript a = NimmAuftrag(raum, x => x.auftragspunkteMax <= 30 * x.wochen);
		// Nachrichten werden in der Pause geschlossen, so zählt vorher genau bis zur Bezahlung
		long vorher = mS_.money;
		UnityPlayer.Key("3");
		for (int i = 0; i < 4000 && !a.fertig; i++)
		{
			if (mS_.menuState == 14 || mS_.menuState == 28 || mS_.menuState == 87)
			{
				UnityPlayer.Key("1");
				UnityPlayer.Frames(15);
				Assert.True(UnityPlayer.ClickButton(mS_.tS_.text[39]));
				UnityPlayer.Frames(2);
				// After a message the base is taken again, so closing it does not count toward the
				// payment.
				vorher = mS_.money;
				UnityPlayer.Key("3");
				continue;
			}
			// Taken before every frame: after the loop it is the money just before the frame in
			// which the contract finished.
			vorher = mS_.money;
			UnityPlayer.Frames(1);
		}
		Assert.True(a.fertig, "menuState " + mS_.menuState + " " + a.auftragspunkte + "/" + a.auftragspunkteMax + "\n" + UnityPlayer.ScreenText());
		// The payment is the only change of money in that frame.
		Assert.Equal(vorher + a.gehalt, mS_.money);
		SpieleBis(() => mS_.menuState == 44, 500);
		UnityPlayer.Frames(15);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[148]));
		Klick(mS_.tS_.text[39]);
		Assert.Equal(-1, raum.auftragID);
		// The finished contract's object is destroyed; Unity's bool test is then false.
		Assert.False(a);
	}

	[Fact]
	public void ContractIsAbortedOrFailsAfterItsWeeksWithItsPenalty()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		// abbrechen im Raummenü: Strafe sofort (83), das Angebot geht zurück in die Liste
		auftragScript a = NimmAuftrag(raum, x => true);
		long vorher = mS_.money;
		RaumOption(raum, mS_.tS_.hints[32]);
		Assert.Equal(83, mS_.menuState);
		// Aborting charges the penalty at once.
		Assert.Equal(vorher - a.strafe, mS_.money);
		// The offer is free again (roomID -1).
		Assert.Equal(-1, a.roomID);
		Klick(mS_.tS_.text[39]);
		Assert.Equal(0, mS_.menuState);
		// ohne Mitarbeiter nicht erfüllt: nach seinen Wochen 44 mit der Strafe
		a = NimmAuftrag(raum, x => true);
		SpieleBis(() => mS_.menuState == 44, 6000);
		UnityPlayer.Frames(15);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[229]));
		// The penalty is charged when the message is closed, so the base is read right before that
		// click.
		vorher = mS_.money;
		Klick(mS_.tS_.text[39]);
		Assert.Equal(vorher - a.strafe, mS_.money);
		Assert.False(a);
	}

	// die Produktion ist ab 1.000.000$ frei (freischaltungScript): ein Produktionsraum mit Druckpresse, ein Lagerraum mit Lagerplatz
	static roomScript Produktion(mainScript mS_)
	{
		// Money is set to the 1,000,000$ at which production unlocks.
		mS_.money = 1000000;
		SpieleBis(() => mS_.freischaltungRoomProduktion && mS_.menuState == 0, 200);
		UnityPlayer.Key("1");
		roomScript prod = BaueRaum(3, 1, 1, 4, 4, 2, 4);
		Assert.NotNull(prod);
		Assert.NotNull(StelleObjekt(11, 2, 2));
		roomScript lager = BaueRaum(11, 6, 1, 9, 4, 7, 4);
		Assert.NotNull(lager);
		Assert.NotNull(StelleObjekt(67, 7, 2));
		UnityPlayer.Frames(5);
		// One storage place leaves 20000 free.
		Assert.Equal(20000, mS_.lS_.GetRestlicherLagerplatz());
		return prod;
	}

	[Fact]
	public void J32_CopiesAreProducedIntoStockAndThePriceIsSet()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		gameScript g = SpielAufDemMarkt(mS_, 900, "Unser Hit");
		// 3$ per copy: 2500 copies cost 2500 × 3 = 7500$.
		g.produktionskosten = 3;
		roomScript prod = Produktion(mS_);
		RaumOption(prod, mS_.tS_.hints[51]);
		Assert.Equal(51, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(75, mS_.menuState);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[230]));
		Eingabe(0, "2500");
		Klick(mS_.tS_.text[39]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(g.ID, prod.produktionID);
		Assert.Equal(2500, prod.produktionsMenge);
		// die Presse druckt je 1000 Stück ins Lager, dann ist der Raum wieder frei
		SpieleBis(() => prod.produktionID == -1, 3000);
		Assert.Equal(2500 * g.produktionskosten, g.ausgaben_produktion);
		// Sales can start while printing, so stock and sold copies are counted together.
		Assert.Equal(2500, g.lagerbestand + g.verkauftInsgesamt);
		// Preis: 52 → das Spiel → seine Preisseite, Regler auf 24$, Ok zurück zu 52
		UnityPlayer.Key("1");
		RaumOption(prod, mS_.tS_.hints[53]);
		Assert.Equal(52, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(29, mS_.menuState);
		GuiElement r = UnityPlayer.elements.Last(e => e.visible && e.kind == "slider");
		// The price slider runs from 9 to 29: 24 is (24 - 9 + 0.5) / 20 = 77.5% of the width.
		UnityPlayer.Click(r.rect.x + r.rect.width * (24 - 9 + 0.5f) / (29 - 9), r.rect.y + r.rect.height / 2);
		UnityPlayer.Frames(2);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(52, mS_.menuState);
		Assert.Equal(24, g.preis);
	}

	[Fact]
	public void J33_StockIsSoldOffAndTheGameTakenOffTheMarket()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		gameScript g = SpielAufDemMarkt(mS_, 900, "Unser Hit");
		g.lagerbestand = 3000;
		mS_.money = 1000000;
		SpieleBis(() => mS_.freischaltungRoomProduktion && mS_.menuState == 0, 200);
		UnityPlayer.Key("1");
		roomScript lager = BaueRaum(11, 6, 1, 9, 4, 7, 4);
		Assert.NotNull(StelleObjekt(67, 7, 2));
		// Restbestand verkaufen: 73 → das Spiel → 74, je Stück 1,5$
		RaumOption(lager, mS_.tS_.hints[61]);
		Assert.Equal(73, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(74, mS_.menuState);
		// 3000 in stock × 1.5$ = 4500$, shown with a thousands comma.
		Assert.True(UnityPlayer.HasText("4,500$"));
		long vorher = mS_.money;
		Klick(mS_.tS_.text[61]);
		Assert.Equal(73, mS_.menuState);
		Assert.Equal(vorher + 4500, mS_.money);
		Assert.Equal(0, g.lagerbestand);
		// With its stock sold, the game is no longer offered on page 73.
		Assert.Null(UnityPlayer.Find(mS_.tS_.hints[13]));
		Klick("Abbrechen");
		// vom Markt nehmen: 84 → das Spiel → 85 Ja → das Verkaufsende des Spiels (29)
		RaumOption(lager, mS_.tS_.hints[65]);
		Assert.Equal(84, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(85, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(29, mS_.menuState);
		Assert.True(g.verkaufEnde);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[128]));
	}

	[Fact]
	public void J24_SequelTakesOverItsPredecessorAndGoesThroughTheWizard()
	{
		mainScript mS_ = NeuesSpiel();
		gameScript alt = SpielAufDemMarkt(mS_, 900, "Unser Hit");
		alt.thema = 1;
		alt.maingenre = 0;
		alt.wertungGesamt = 70;
		// Priorities as in the wizard, carried over to the sequel.
		alt.gewichtung_grafik = alt.gewichtung_sound = alt.gewichtung_technik = alt.gewichtung_gameplay = 5;
		alt.sprache[0] = true;
		// ein Spiel mit Wertung ab 70 schaltet Nachfolger frei (freischaltungScript)
		SpieleBis(() => mS_.freischaltungNachfolger && mS_.menuState == 0, 200);
		UnityPlayer.Key("1");
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		RaumOption(raum, mS_.tS_.hints[38]);
		Assert.Equal(41, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(3, mS_.menuState);
		gameScript g = raum.game.GetComponent<gameScript>();
		// The sequel is part 2 and points at the predecessor's ID 900.
		Assert.Equal(2, g.teil);
		Assert.Equal(900, g.nachfolgerID);
		Assert.Equal("Unser Hit", g.gameName);
		Assert.Equal(1, g.thema);
		Assert.Equal(0, g.maingenre);
		// Thema und Genre stehen schon: weiter zu Plattform, Prioritäten und Start
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[10]);
		Klick("PC");
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[21]);
		Assert.Equal(34, mS_.menuState);
		Klick(mS_.tS_.text[32]);
		Assert.Equal(0, mS_.menuState);
		Assert.True(g.startDevelopment);
		Assert.Equal(g.ID, raum.workID);
	}

	[Fact]
	public void J34_MmoGetsItsSubscriptionPriceIsHostedAndBillsItsSubscribers()
	{
		mainScript mS_ = NeuesSpielBeschleunigt();
		// ein MMO, gerade erschienen (bei einem Publisher), noch ohne Review
		gameScript g = SpielAufDemMarkt(mS_, 900, "Unsere Welt");
		g.typ = 1;
		g.review = false;
		g.publisherID = 1;
		g.pointsGameplay = g.pointsGrafik = g.pointsSound = g.pointsTechnik = 2000;
		// nach dem Review: der Abopreis des Spiels (99)
		SpieleBis(() => mS_.menuState == 29, 100);
		// At most five pages 29 are closed before page 99 is expected.
		for (int i = 0; i < 5 && mS_.menuState == 29; i++) Klick(mS_.tS_.text[39]);
		Assert.Equal(99, mS_.menuState);
		Assert.True(UnityPlayer.HasText("Unsere Welt"));
		GuiElement r = UnityPlayer.elements.Last(e => e.visible && e.kind == "slider");
		// The subscription slider runs from 1 to 10: 8 is (8 - 1 + 0.5) / 9 ≈ 83% of the width.
		UnityPlayer.Click(r.rect.x + r.rect.width * (8 - 1 + 0.5f) / (10 - 1), r.rect.y + r.rect.height / 2);
		UnityPlayer.Frames(2);
		Klick(mS_.tS_.text[39]);
		Assert.NotEqual(99, mS_.menuState);
		Assert.Equal(8, g.abopreis);
		// Feature 16 erforscht: der Serverraum ist frei (freischaltungScript); ein Raum mit einem Server (10000 Abos)
		mS_.forschung_Features[16] = 1;
		SpieleBis(() => mS_.freischaltungRoomServerRaum && mS_.menuState == 0, 200);
		UnityPlayer.Key("1");
		roomScript server = BaueRaum(9, 6, 1, 9, 4, 7, 4);
		Assert.NotNull(server);
		Assert.NotNull(StelleObjekt(71, 7, 2));
		// der Abopreis aller MMOs (92) im Raummenü
		RaumOption(server, mS_.tS_.hints[69]);
		Assert.Equal(92, mS_.menuState);
		Assert.True(UnityPlayer.HasText("8$"));
		Klick("Abbrechen");
		// hosten (91): das Spiel wählen
		RaumOption(server, mS_.tS_.hints[66]);
		Assert.Equal(91, mS_.menuState);
		Klick(mS_.tS_.hints[13]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(g.ID, server.serverID);
		// in Woche 5 (Monatsende) werden die Abos abgerechnet
		SpieleBis(() => g.income_abos > 0, 2000);
		// One server holds at most 10000 subscribers.
		Assert.True(g.abos > 0 && g.abos <= 10000);
		// 8$ per subscriber: income_abos = abos × 8.
		Assert.Equal(g.abos * 8, g.income_abos);
		Assert.Equal(g.abos, server.serverVerbraucht);
		// Hosting beenden
		SpieleBis(() => mS_.menuState == 0, 200);
		UnityPlayer.Key("1");
		// The same option on a hosting room ends the hosting.
		RaumOption(server, mS_.tS_.hints[66]);
		Assert.Equal(-1, server.serverID);
	}
}
