using System;
using UnityEngine;

// Was Unitys Inspector hielt und keine Datei hält: die schlichtesten Werte, die das Spiel trägt.
public static class inspektorDaten
{
	// Anzahlen (textScript: genres, themen, features, sprache, auftragsarbeit, rooms, objects)
	public const int anzGenres = 16;
	public const int anzThemen = 67;
	public const int anzFeatures = 41;
	public const int anzSprachen = 10;
	public const int anzAuftragsarbeiten = 14;
	public const int anzRooms = 15;
	public const int anzObjects = 74;
	public const int anzPersonal = 30;

	// Startdatum
	public const int jahr = 1;
	public const int monat = 1;
	public const int woche = 1;

	// Layer (Physics.Raycast-Masken: buildRoomScript, buildObjectScript, grabScript, characterScript)
	public const int layerBoden = 8;
	public const int layerRaumBoden = 9;
	public const int layerWandVorschau = 10;
	public const int layerCharacter = 11;
	public const int layerObject = 12;

	// von Anfang an bekannt (eventScript fügt die übrigen hinzu)
	public static readonly int[] startGenres = { 0, 1, 2 };
	public static readonly int[] startFeatures = { 20, 30 };
	public const int anzStartThemen = 5;

	// Texturlisten
	public const int anzBmpTextures = 166;
	public const int anzGimmicks = 13;
	public const int anzFirmenLogos = 20;
	public const int anzScreens = 20;

	public static Texture2D[] Texturen(string name, int anzahl)
	{
		Texture2D[] t = new Texture2D[anzahl];
		for (int i = 0; i < anzahl; i++) t[i] = new Texture2D(name + "_" + i);
		return t;
	}

	public static int[] Reihe(int anzahl, int start, int schritt)
	{
		int[] a = new int[anzahl];
		for (int i = 0; i < anzahl; i++) a[i] = start + i * schritt;
		return a;
	}

	public static readonly Color[] colors = {
		new Color(1f, 0.8f, 0f),
		Color.white,
		new Color(0.2f, 0.8f, 0.2f),
		new Color(0.8f, 0.1f, 0.1f),
		new Color(0.2f, 0.4f, 1f),
		Color.grey,
		new Color(1f, 0.5f, 0f),
		Color.white
	};

	// Entwicklungskosten nach Spieltyp (Retail, MMO, Free To Play)
	public static readonly int[] devKostenTyp = { 0, 100000, 50000 };

	// Kopierschutz: 20 Stück, Nr. 0 gibt es von Anfang an
	public const int anzKopierschutz = 20;
	public const int anzLizenzen = 100;

	// Räume (buildRoomScript, Typ = Index)
	public static readonly int[] preisRooms = { 10000, 20000, 25000, 30000, 20000, 20000, 5000, 10000, 50000, 40000, 30000, 15000, 25000, 30000, 30000 };

	// Objekte (buildObjectScript, typ = Index + 1)
	public static readonly int[] preisObjects = {
		500, 600, 200, 2000, 100, 300, 250, 1500, 400, 1500,
		20000, 3000, 3500, 4000, 800, 800, 800, 600, 600, 600,
		700, 700, 700, 900, 900, 900, 50, 1500, 400, 1000,
		1200, 1200, 1200, 1500, 1500, 1500, 2000, 2000, 2000, 800,
		800, 800, 150, 600, 300, 200, 400, 700, 900, 900,
		900, 1200, 1200, 1200, 1800, 1800, 1800, 500, 5000, 7500,
		10000, 15000, 20000, 30000, 40000, 50000, 5000, 40000, 60000, 10000,
		15000, 30000, 60000, 20000
	};
	public static readonly int[] qualityObjects = {
		1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
		1, 2, 2, 2, 1, 1, 1, 1, 1, 1,
		1, 1, 1, 2, 2, 2, 1, 1, 1, 1,
		1, 1, 1, 2, 2, 2, 3, 3, 3, 2,
		2, 2, 1, 2, 1, 1, 2, 1, 2, 2,
		2, 3, 3, 3, 3, 3, 3, 1, 5, 6,
		7, 8, 9, 10, 11, 12, 1, 1, 1, 1,
		1, 1, 1, 1
	};
	public static readonly int[] schreibtische = { 0, 1, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 58, 59, 60, 61, 62, 63, 64, 65 };
	public static readonly int[] nurAnWand = { 28, 42, 44, 45, 46, 57 };
	public static readonly int[] getraenke = { 2, 9, 29 };
	public static readonly int[] arcade = { 11, 12, 13 };
	public static readonly int[] sessel = { 14, 15, 16, 30, 31, 32, 33, 34, 35, 36, 37, 38 };
	public static readonly int[] schrankHoch = { 17, 18, 19, 23, 24, 25 };
	public static readonly int[] schrankNiedrig = { 5, 20, 21, 22, 39, 40, 41 };
	public static readonly int[] lagerplatz = { 66, 69, 73 };
	public static readonly int[] server = { 70, 71, 72 };
	public const int wc = 7, kopierer = 3, muelleimer = 26, snack = 27;

	// Plattformen (prefabsPlatforms, ID = Index + 1); Nr. 3 und 17 gibt es von Anfang an
	public static readonly string[] plattformen = {
		"Amiku 500", "Amiku 1000", "Katari 2600", "Katari 5200", "Katari 7800", "C63", "C127", "Screamcast",
		"Game Joy", "Playcube", "Play Gear", "Master Station", "Mega Station", "N63", "MES", "Mintendu D-S",
		"PC", "Gamestation", "Gamestation 2", "Gamestation 3", "Gamestation 4", "Gamestation 5", "GSP", "Merkur",
		"SMES", "Mintendu Fii", "Mintendu FiiU", "Fii Unlimited", "YBox", "YBox 370", "YBox Extreme", "YBox 720",
		"Lion", "Lion 2"
	};
	public static readonly int[] startPlattformen = { 2, 16 };

	// Engines (prefabsEngines, ID = Index + 1); ID 0 ist die eigene Start-Engine
	public static readonly string[] engines = {
		"Freeskabe", "Artsys", "AKI", "Artsys 2", "Freeskabe 2", "AKI 2", "MuzzEngine", "SkaaSim",
		"Freeskabe 3", "Dogstone3D", "Topworld Engine", "IT Tek 1.0", "Marutron Engine", "Builder Engine", "Quark Engine", "IT Tek 2.0",
		"Engine 17", "Engine 18", "Engine 19", "TryEngine", "Engine 21", "Hollow Engine", "SourceCode Engine", "United3D",
		"Engine 25", "Icebite", "Engine 27", "Icebite 2.0"
	};
	public const string startEngine = "Standard Engine";

	// Publisher (PUBLISHER_n, ID = Index + 1)
	public static readonly string[] publisher = {
		"Nordlicht Games", "Blauwal Soft", "Pixelwerk", "Megaplay", "Sonnenspiel",
		"Drachenfels Interactive", "Kobold Software", "Eisberg Media", "Funkturm Games", "Wolkenbruch"
	};

	// Personal (prefabsPersonal, ID = Index + 1); ID 1 ist der Spieler
	public static readonly string[] personal = {
		"Chef", "Anna Berger", "Tom Fischer", "Lisa Wagner", "Paul Becker", "Julia Hoffmann", "Max Schulz", "Laura Koch",
		"Jan Richter", "Sarah Klein", "Felix Wolf", "Lena Neumann", "David Schwarz", "Marie Zimmermann", "Lukas Braun", "Nina Krueger",
		"Tim Hofmann", "Eva Hartmann", "Jonas Lange", "Sophie Werner", "Erik Krause", "Clara Meier", "Ben Lehmann", "Mia Schmid",
		"Leon Schulze", "Hanna Maier", "Noah Koehler", "Emma Herrmann", "Finn Walter", "Lea Koenig"
	};

	// Büros: Index wie immobilienScript (0 = scene002 ... 8 = scene009), Grösse in Bodenfeldern
	public static readonly string[] bueros = { "scene002", "scene001", "scene003", "scene004", "scene005", "scene006", "scene007", "scene008", "scene009" };
	public static readonly int[] bueroBreite = { 8, 14, 16, 10, 12, 18, 20, 22, 24 };
	public static readonly int[] bueroTiefe = { 6, 10, 12, 8, 9, 13, 14, 16, 18 };
	public static readonly int[] preisImmobilie = { 50000, 300000, 500000, 100000, 200000, 800000, 1200000, 2000000, 3500000, 0 };

	// Lehrgänge (trainingScript): 3 je Fähigkeit (0 Programmierung, 1 Gamedesign, 2 Sound, 3 Grafik, 4 Büro)
	public static readonly int[] training_typ = { 0, 0, 0, 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4 };
	public static readonly int[] training_preis = { 5000, 10000, 20000, 5000, 10000, 20000, 5000, 10000, 20000, 5000, 10000, 20000, 5000, 10000, 20000 };
	public static readonly int[] training_freischaltung_jahr = { 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3, 1, 2, 3 };
	// ein Punkt je Arbeitspunkt eines Mitarbeiters (aktivTrainingScript.Entwicklung(1)), etwa einer je Woche bei hoher Geschwindigkeit
	public static readonly int[] training_needpoints = { 10, 20, 30, 10, 20, 30, 10, 20, 30, 10, 20, 30, 10, 20, 30 };

	// Marketing (marketingScript, tS_.marketing)
	public static readonly int[] marketing_preis = { 5000, 10000, 20000, 50000, 100000, 250000 };
	public static readonly int[] marketing_stars = { 1, 1, 2, 2, 3, 3 };
	public static readonly int[] marketing_needpoints = { 50, 100, 150, 200, 300, 400 };

	// Fan-Aktionen (supportScript, tS_.fanAktion)
	// die Aktion braucht auswirkung * 10 Punkte (supportScript.SetFanAktion), ein Mitarbeiter schafft etwa einen je Woche
	public static readonly int[] fanaktion_auswirkung = { 2, 4, 6, 8, 10, 12 };
	public static readonly int[] fanaktion_preis = { 2000, 5000, 10000, 20000, 50000, 100000 };

	public const int anzMusik = 3;

	// Sounds, die mainScript.PlaySound(name) spielt
	public static readonly string[] sounds = {
		"Blob", "SoundMitarbeiterHinweis", "SoundFanfare", "SoundGameRemove", "SoundXP", "SoundBuild",
		"SoundCoin", "SoundGrabChar", "SoundBug", "SoundGamePoint", "SoundWC", "SoundDrink"
	};

	public static bool Enthaelt(int[] a, int i) { return Array.IndexOf(a, i) >= 0; }
}
