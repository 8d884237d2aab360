using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

// J23-J25, J32-J34: games, sequels, contract work, production and price, stock and market, MMOs
public class SpieleTests : Spiel
{
	readonly ITestOutputHelper aus;
	public SpieleTests(ITestOutputHelper o) { aus = o; }

	// schiebt den n-ten Regler der Seite auf den Wert (Regler von 0 bis max)
	static void Regler(int n, int wert, int max)
	{
		GuiElement r = UnityPlayer.elements.Where(e => e.visible && e.kind == "slider").ElementAt(n);
		UnityPlayer.Click(r.rect.x + r.rect.width * (wert + 0.5f) / max, r.rect.y + r.rect.height / 2);
		UnityPlayer.Frames(2);
	}

	// öffnet das Menü des Raums (sein Symbol) und klickt die Option mit diesem Hinweis
	static void RaumOption(roomScript raum, string hint)
	{
		UnityPlayer.Frames(5);
		if (UnityPlayer.Find(hint) == null) KlickMaus(Main.tS_.roomHints[raum.typ]);
		Klick(hint);
	}

	// ein Entwicklungsraum mit Schreibtisch und einem Mitarbeiter daran
	static roomScript Entwicklungsraum()
	{
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		Assert.NotNull(raum);
		Assert.NotNull(StelleObjekt(1, 2, 2));
		Assert.NotNull(StelleEin(raum));
		return raum;
	}

	// der Assistent vom Raummenü bis "Entwicklung starten": Thema, Genre, Plattform, Prioritäten
	static gameScript EntwickleSpiel(roomScript raum)
	{
		mainScript mS_ = Main;
		RaumOption(raum, mS_.tS_.hints[5]);
		Assert.Equal(3, mS_.menuState);
		Klick(mS_.tS_.text[5]);
		Klick(mS_.tS_.themen[1]);
		Klick(mS_.tS_.text[6]);
		Klick(mS_.tS_.genres[0]);
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[10]);
		Klick("PC");
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[21]);
		for (int i = 0; i < 4; i++) Regler(i, 5, 10);
		Klick(mS_.tS_.text[21]);
		Assert.Equal(34, mS_.menuState);
		Klick(mS_.tS_.text[32]);
		Assert.Equal(0, mS_.menuState);
		return raum.game.GetComponent<gameScript>();
	}

	// schliesst Nachrichten, Freischaltungen und Preise (14, 28, 87), wie ein Spieler, bis bis() gilt
	static void SpieleBis(Func<bool> bis, int maxFrames, int speed = 3, bool auch29 = false)
	{
		mainScript mS_ = Main;
		UnityPlayer.Key(speed.ToString());
		for (int i = 0; i < maxFrames && !bis(); i++)
		{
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
		Assert.Equal(vorher - g.devKosten, mS_.money);
		Assert.True(g.startDevelopment);
		SpieleBis(() => g.fertig && mS_.menuState == 29, 4000);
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
		Func<int> wahl = () => GameObject.FindGameObjectsWithTag("Auftrag").Select(o => o.GetComponent<auftragScript>()).Where(x => x.roomID == -1).Take(2).ToList().FindIndex(x => passt(x));
		SpieleBis(() => wahl() >= 0 && mS_.menuState == 0, 8000);
		UnityPlayer.Key("1");
		int n = wahl();
		RaumOption(raum, mS_.tS_.hints[7]);
		Assert.Equal(42, mS_.menuState);
		GuiElement b = UnityPlayer.elements.Where(e => e.visible && e.kind == "button" && e.tooltip == mS_.tS_.hints[13]).ElementAt(n);
		UnityPlayer.Click(b.rect.x + b.rect.width / 2, b.rect.y + 10);
		UnityPlayer.Frames(15);
		Assert.Equal(43, mS_.menuState);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(0, mS_.menuState);
		Assert.NotEqual(-1, raum.auftragID);
		return GameObject.Find("AUFTRAG_" + raum.auftragID).GetComponent<auftragScript>();
	}

	[Fact(Skip = "being finished")]
	public void J25_AcceptedContractIsWorkedOffAndPaid()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 6, 4, 3, 4);
		Assert.NotNull(raum);
		for (int x = 2; x <= 4; x++) Assert.NotNull(StelleObjekt(1, x, 2));
		for (int i = 0; i < 3; i++)
		{
			Assert.NotNull(StelleEin(raum));
			if (mS_.menuState == 28) Klick(mS_.tS_.text[39]);
		}
		// ein Team von drei schafft rund 40 Punkte die Woche: ein Angebot, das in seine Wochen passt
		auftragScript a = NimmAuftrag(raum, x => x.auftragspunkteMax <= 30 * x.wochen);
		aus.WriteLine(a.wochen + " weeks " + a.auftragspunkteMax + " at " + mS_.monat + "/" + mS_.woche);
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
				vorher = mS_.money;
				UnityPlayer.Key("3");
				continue;
			}
			vorher = mS_.money;
			UnityPlayer.Frames(1);
		}
		Assert.True(a.fertig, "menuState " + mS_.menuState + " " + a.auftragspunkte + "/" + a.auftragspunkteMax + "\n" + UnityPlayer.ScreenText());
		Assert.Equal(vorher + a.gehalt, mS_.money);
		SpieleBis(() => mS_.menuState == 44, 500);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[148]));
		Klick(mS_.tS_.text[39]);
		Assert.Equal(-1, raum.auftragID);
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
		Assert.Equal(vorher - a.strafe, mS_.money);
		Assert.Equal(-1, a.roomID);
		Klick(mS_.tS_.text[39]);
		Assert.Equal(0, mS_.menuState);
		// ohne Mitarbeiter nicht erfüllt: nach seinen Wochen 44 mit der Strafe
		a = NimmAuftrag(raum, x => true);
		SpieleBis(() => mS_.menuState == 44, 6000);
		UnityPlayer.Frames(15);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[229]));
		vorher = mS_.money;
		Klick(mS_.tS_.text[39]);
		Assert.Equal(vorher - a.strafe, mS_.money);
		Assert.False(a);
	}
}
