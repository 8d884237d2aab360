/*
 * Builds the game's templates once, in the constructor. It first makes texture arrays named by
 * list and index, then single templates in prefabs, then platforms, engines, rooms, objects and
 * staff. Each template comes from UnityPlayer.Prefab through Vorlage with a tag and layer, gets
 * colliders and children through Box and Kind, and gets a script whose fields are filled from
 * inspektorDaten (aliased D). Platform, engine, object and staff templates carry ID or typ = index
 * + 1.
 */
using UnityEngine;
using Pathfinding;
using D = inspektorDaten;

// Die Vorlagen (Unitys Prefabs): ausserhalb der Szene, nur für Instantiate.
public class vorlagen
{
	public Texture2D[] bmpTextures, bmpGenres, bmpFeatures, bmpGimmicks, bmpPlatform, bmpFirmenLogo, bmpRooms, objectPics, bmpImmobilie;
	public GameObject[] prefabs, prefabsPlatforms, prefabsEngines, prefabRooms, prefabObject, prefabObject_Fail, prefabsPersonal;
	public GameObject prefabMapGround, prefabAktiveForschung, prefabDoor_Vorschau, prefabBuildRoomParticle, startEngine;

	public vorlagen()
	{
		// Each name is the list name plus "_" and the index, e.g. "bmpGenres_0" to "bmpGenres_15".
		// Counts come from D; bmpPlatform and bmpImmobilie take the lengths of the platform names
		// and property prices, so they line up with those tables.
		bmpTextures = D.Texturen("bmpTextures", D.anzBmpTextures);
		bmpGenres = D.Texturen("bmpGenres", D.anzGenres);
		bmpFeatures = D.Texturen("bmpFeatures", D.anzFeatures);
		bmpGimmicks = D.Texturen("bmpGimmicks", D.anzGimmicks);
		bmpPlatform = D.Texturen("bmpPlatform", D.plattformen.Length);
		bmpFirmenLogo = D.Texturen("bmpFirmenLogo", D.anzFirmenLogos);
		bmpRooms = D.Texturen("bmpRooms", D.anzRooms);
		objectPics = D.Texturen("objectPics", D.anzObjects);
		bmpImmobilie = D.Texturen("bmpImmobilie", D.preisImmobilie.Length);

		prefabs = new GameObject[11];
		prefabs[0] = Vorlage("Game", "Game", 0);
		// Game templates start on engine ID 0, the start engine built separately in Engines.
		prefabs[0].AddComponent<gameScript>().engine = 0;
		prefabs[1] = Vorlage("Engine", "Engine", 0);
		prefabs[1].AddComponent<engineScript>();
		prefabs[3] = Vorlage("DevPoint", "DevPoint", 0);
		prefabs[3].AddComponent<devPointScript>();
		prefabs[4] = Vorlage("FlyingMoney", "FlyingMoney", 0);
		prefabs[4].AddComponent<flyingMoneyScript>();
		prefabs[5] = Vorlage("Auftrag", "Auftrag", 0);
		prefabs[5].AddComponent<auftragScript>();
		prefabs[6] = Vorlage("Fanaktion", "Fanaktion", 0);
		prefabs[6].AddComponent<fanaktionScript>();
		prefabs[8] = Vorlage("Training", "Training", 0);
		prefabs[8].AddComponent<aktivTrainingScript>();
		prefabs[9] = Vorlage("Marketing", "Marketing", 0);
		prefabs[9].AddComponent<aktivMarketingScript>();
		prefabs[10] = Vorlage("Teleport", "Untagged", 0);
		prefabAktiveForschung = Vorlage("AktiveForschung", "Forschung", 0);
		prefabAktiveForschung.AddComponent<aktiveForschungScript>();

		// Plattformen reads bmpPlatform, so the texture arrays must be filled before these calls.
		Plattformen();
		Engines();
		Raeume();
		Objekte();
		Personal();
	}

	public static GameObject Vorlage(string name, string tag, int layer)
	{
		GameObject g = UnityPlayer.Prefab(name);
		g.tag = tag;
		g.layer = layer;
		return g;
	}

	/// <summary>
	/// The child takes the parent's layer as it is at this moment; a later change on the parent
	/// does not reach it, which is why Objekte sets the GFX layer itself afterwards.
	/// </summary>
	public static GameObject Kind(GameObject eltern, string name, Vector3 lokal)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = eltern.transform;
		g.transform.localPosition = lokal;
		g.layer = eltern.layer;
		return g;
	}

	public static BoxCollider Box(GameObject g, Vector3 center, Vector3 size)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.center = center;
		b.size = size;
		return b;
	}

	void Plattformen()
	{
		prefabsPlatforms = new GameObject[D.plattformen.Length];
		for (int i = 0; i < prefabsPlatforms.Length; i++)
		{
			// Costs rise with the index: for i = 2, devKosten is 14000, devKitPreis is 70000 and
			// verkaufteEinheitenOriginal is 3,000,000.
			prefabsPlatforms[i] = Vorlage("PLATFORM_" + (i + 1), "Platform", 0);
			platformScript p = prefabsPlatforms[i].AddComponent<platformScript>();
			p.ID = i + 1;
			p.platformName = D.plattformen[i];
			p.pic = bmpPlatform[i];
			p.devKosten = 10000 + i * 2000;
			p.devKitPreis = 50000 + i * 10000;
			p.verkaufteEinheitenOriginal = 2000000 + i * 500000;
			// startPlattformen holds indexes 2 and 16 (IDs 3 and 17). These start at D's start
			// date with half their units already sold, e.g. 1,500,000 for index 2.
			if (D.Enthaelt(D.startPlattformen, i))
			{
				p.jahr = D.jahr;
				p.monat = D.monat;
				p.woche = D.woche;
				p.verkauftInsgesamt = p.verkaufteEinheitenOriginal / 2;
			}
		}
		// Index 16 (ID 17) is then made free to develop for and owned from the start; this runs
		// after the loop, so it overrides the loop's devKitPreis.
		platformScript pc = prefabsPlatforms[16].GetComponent<platformScript>();
		pc.devKitPreis = 0;
		pc.imBesitz = true;
	}

	void Engines()
	{
		prefabsEngines = new GameObject[D.engines.Length];
		for (int i = 0; i < prefabsEngines.Length; i++)
		{
			prefabsEngines[i] = Vorlage("ENGINE_" + (i + 1), "Engine", 0);
			engineScript e = prefabsEngines[i].AddComponent<engineScript>();
			e.ID = i + 1;
			e.engineName = D.engines[i];
			// Genre cycles through the 16 genres and lizenzabgaben through 5, 10, 15, 20. For i =
			// 5, that gives genre 5, price 95000 and lizenzabgaben 10.
			e.genre = i % D.anzGenres;
			e.fertig = true;
			e.preis = 20000 + i * 15000;
			e.lizenzabgaben = 5 + (i % 4) * 5;
		}
		// The start engine is kept outside prefabsEngines with ID 0, owned and finished, and only
		// the features in D.startFeatures (20 and 30) are set.
		startEngine = Vorlage("ENGINE_0", "Engine", 0);
		engineScript s = startEngine.AddComponent<engineScript>();
		s.ID = 0;
		s.engineName = D.startEngine;
		s.genre = 0;
		s.imBesitz = true;
		s.fertig = true;
		foreach (int f in D.startFeatures) s.features[f] = true;
	}

	void Raeume()
	{
		prefabMapGround = Vorlage("ground", "Ground", D.layerBoden);
		Box(prefabMapGround, Vector3.zero, new Vector3(1, 1, 0.2f));

		GameObject boden = Vorlage("RaumBoden", "Ground", D.layerRaumBoden);
		Box(boden, Vector3.zero, new Vector3(1, 0.2f, 1));
		GameObject wand = Vorlage("Wand", "Wall", 0);
		Box(wand, new Vector3(0, 0, 1), new Vector3(1, 1, 2));	// zwei hoch (lokal z ist oben), abgesenkt noch 0.2 über dem Boden
		GameObject ecke = Vorlage("WandEcke", "Wall", 0);
		Box(ecke, new Vector3(0, 0, 1), new Vector3(1, 1, 2));
		GameObject tuer = Vorlage("Tuer", "Door", 0);
		Box(tuer, new Vector3(0, 0, 0.5f), Vector3.one);
		GameObject bodenVorschau = Vorlage("BodenVorschau", "WallShow", 0);
		GameObject wandVorschau = Vorlage("WandVorschau", "WallShow", D.layerWandVorschau);
		Box(wandVorschau, new Vector3(0, 0, 0.1f), new Vector3(1, 1, 0.2f));
		GameObject eckeVorschau = Vorlage("EckeVorschau", "WallShow", 0);
		GameObject bodenFail = Vorlage("BodenFail", "WallShow", 0);
		GameObject wandFail = Vorlage("WandFail", "WallShow", 0);
		GameObject eckeFail = Vorlage("EckeFail", "WallShow", 0);
		prefabDoor_Vorschau = Vorlage("TuerVorschau", "Untagged", 0);
		prefabBuildRoomParticle = Vorlage("BauPartikel", "Untagged", 0);

		// All room templates reference the same part templates made above; they share them and do
		// not get copies.
		prefabRooms = new GameObject[D.anzRooms];
		for (int i = 0; i < prefabRooms.Length; i++)
		{
			prefabRooms[i] = Vorlage("Raum_" + i, "Room", 0);
			roomScript r = prefabRooms[i].AddComponent<roomScript>();
			r.prefabGround = boden;
			r.prefabWallNormal = wand;
			r.prefabWallEcke = ecke;
			r.prefabDoor_End = tuer;
			r.prefabGround_Vorschau = bodenVorschau;
			r.prefabWallNormal_Vorschau = wandVorschau;
			r.prefabWallEcke_Vorschau = eckeVorschau;
			r.prefabGround_Fail = bodenFail;
			r.prefabWallNormal_Fail = wandFail;
			r.prefabWallEcke_Fail = eckeFail;
		}
	}

	void Objekte()
	{
		prefabObject = new GameObject[D.anzObjects];
		prefabObject_Fail = new GameObject[D.anzObjects];
		for (int i = 0; i < D.anzObjects; i++)
		{
			// nurAnWand and the other category lists in D hold indexes, while o.typ is index + 1.
			// For example, index 7 (D.wc) is typ 8. Wall objects get a collider raised to y = 2.3.
			bool wand = D.Enthaelt(D.nurAnWand, i);
			GameObject g = Vorlage("Objekt_" + (i + 1), "Object", D.layerObject);
			if (wand) Box(g, new Vector3(0, 2.3f, 0), new Vector3(0.8f, 0.4f, 0.8f));	// über der Wand
			else Box(g, new Vector3(0, 0.5f, 0), new Vector3(0.8f, 0.8f, 0.8f));
			objectScript o = g.AddComponent<objectScript>();
			o.typ = i + 1;
			o.quality = D.qualityObjects[i];
			// 1 << 9 is 512, a mask holding only the room-floor layer.
			o.layerMask = 1 << D.layerRaumBoden;
			o.onlyOnWall = wand;
			o.isDesk = D.Enthaelt(D.schreibtische, i);
			o.isDrink = D.Enthaelt(D.getraenke, i);
			o.isArcade = D.Enthaelt(D.arcade, i);
			o.isSessel = D.Enthaelt(D.sessel, i);
			o.isSchrankHigh = D.Enthaelt(D.schrankHoch, i);
			o.isSchrankLow = D.Enthaelt(D.schrankNiedrig, i);
			o.isLagerplatz = D.Enthaelt(D.lagerplatz, i);
			o.isServer = D.Enthaelt(D.server, i);
			o.isWC = i == D.wc;
			o.isKopierer = i == D.kopierer;
			o.isTrash = i == D.muelleimer;
			o.isSnack = i == D.snack;
			g.AddComponent<objectColliderScript>();
			GameObject gfx = Kind(g, "GFX", Vector3.zero);
			gfx.layer = 23;
			if (o.isLagerplatz)
				for (int p = 1; p <= 10; p++) Kind(gfx, "Paket" + p, Vector3.zero).SetActive(false);
			// The Waypoint child sits one unit along local -z from the object; Position sits at
			// its origin.
			Kind(g, "Waypoint", new Vector3(0, 0, -1));
			Kind(g, "Position", Vector3.zero);
			prefabObject[i] = g;
			// Each object also gets a "_Fail" template, untagged, on layer 0, with no collider or
			// script.
			prefabObject_Fail[i] = Vorlage("Objekt_" + (i + 1) + "_Fail", "Untagged", 0);
		}
	}

	void Personal()
	{
		prefabsPersonal = new GameObject[D.anzPersonal];
		for (int i = 0; i < prefabsPersonal.Length; i++)
		{
			GameObject g = Vorlage("Character_" + (i + 1), "Character", D.layerCharacter);
			Box(g, new Vector3(0, 1, 0), new Vector3(0.5f, 2, 0.5f));
			characterScript c = g.AddComponent<characterScript>();
			c.ID = i + 1;
			c.characterName = D.personal[i];
			c.foto = new Texture2D("foto_" + (i + 1));
			// Indexes 0–9 give quality 0, 10–17 give 5, 18–23 give 10, and 24–29 give 20.
			c.quality = i < 10 ? 0 : i < 18 ? 5 : i < 24 ? 10 : 20;
			// Each skill is 10 + ((i + offset) % 10) * step + quality, with its own offset per
			// skill; the step is 4, or 3 for speed and ausdauer. For i = 12 (quality 5):
			// gamedesign 23, programmierung 35, grafik 47, sound 15, so gehalt is 1000 + 120 * 10
			// = 2200.
			float k = 10 + (i % 10) * 4 + c.quality;
			c.gamedesign = k;
			c.programmierung = 10 + ((i + 3) % 10) * 4 + c.quality;
			c.grafik = 10 + ((i + 6) % 10) * 4 + c.quality;
			c.sound = 10 + ((i + 8) % 10) * 4 + c.quality;
			c.office = 10 + ((i + 1) % 10) * 4 + c.quality;
			c.speed = 10 + ((i + 5) % 10) * 3 + c.quality;
			c.ausdauer = 10 + ((i + 7) % 10) * 3 + c.quality;
			c.gehalt = 1000 + (int)(c.gamedesign + c.programmierung + c.grafik + c.sound) * 10;
			// Indexes 2, 6, 10, …, 26 get 0; all others get -1.
			c.verlangt = i % 4 == 2 ? 0 : -1;	// jeder vierte will einen Schreibtisch (tS_.objects[0]) im Büro
			c.spezialgenre = i % D.anzGenres;
			// Because i stays below 30, i % 41 is i itself, so each person has a different special
			// feature; genres repeat after 16.
			c.spezialfeature = i % D.anzFeatures;
			g.AddComponent<pathfindScript>();
			g.AddComponent<Seeker>();
			GameObject gfx = Kind(g, "GFX", Vector3.zero);
			gfx.AddComponent<Animator>();
			prefabsPersonal[i] = g;
		}
	}
}
