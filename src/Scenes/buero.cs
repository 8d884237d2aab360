/*
 * Builds in code the objects of the title scene and of the nine office scenes. Both MainSzene and
 * BueroSzene make a camera with Kamera, the central "Main" object with its game components through
 * MainObjekt, and the music, sound and publisher objects through Gemeinsam. The offices also get a
 * 100 by 100 map grid, floor tiles, a ring of wall markers with one door, a spawn point, a
 * pathfinding object and the scenery from Szenerie. Nearly every number comes from inspektorDaten,
 * and its arrays are handed over as clones, so a component that changes its copy leaves the shared
 * static data as it was.
 */
using System.Linq;
using UnityEngine;
using D = inspektorDaten;

// Die Szenen sceneMain (Titel) und scene001-scene009 (Büros): die Objekte, die Unitys Szenendateien hielten.
public static partial class szenenScript
{
	// Titel: hält auch, was ein neues Spiel mitnimmt (logicScript.LoadNewGame speichert Slot 99 hier):
	// die Start-Plattformen, die Start-Engine (ID 0) und den Spieler (ID 1)
	static void MainSzene()
	{
		// A fresh vorlagen supplies the prefabs and textures that MainObjekt and the
		// instantiations below take from it.
		vorlagen v = new vorlagen();
		// The title scene has no floor, so mainScript.mapGroundParent stays null.
		MainObjekt(v, null);
		// With false no cameraScript is added, so this camera stays where it is put, looking at
		// (0, 15, 0).
		Kamera(new Vector3(0, 15, 0), false);
		Gemeinsam();
		// startPlattformen holds indices 2 and 16, so with ID = index + 1 the objects are named
		// PLATFORM_3 and PLATFORM_17; they and the engine are placed at (9999, 9999, 9999), far
		// from the point the camera looks at.
		foreach (int i in D.startPlattformen) Object.Instantiate(v.prefabsPlatforms[i], new Vector3(9999, 9999, 9999), Quaternion.identity).name = "PLATFORM_" + (i + 1);
		Object.Instantiate(v.startEngine, new Vector3(9999, 9999, 9999), Quaternion.identity).name = "ENGINE_0";
		// prefabsPersonal[0] becomes CHAR_1, ID 1, which inspektorDaten.personal lists as the
		// player.
		Object.Instantiate(v.prefabsPersonal[0], new Vector3(0, 0, 0), Quaternion.identity).name = "CHAR_1";
	}

	/// <summary>
	/// nr indexes bueroBreite and bueroTiefe in the order of inspektorDaten.bueros, so scene002 is
	/// 0 (8 by 6 tiles) and scene001 is 1 (14 by 10).
	/// </summary>
	static void BueroSzene(int nr)
	{
		vorlagen v = new vorlagen();
		int breite = D.bueroBreite[nr], tiefe = D.bueroTiefe[nr];
		// die Kamera vor Main: grabScript greift vor buildObjectScript (sonst hebt derselbe Klick ein eben abgestelltes Objekt wieder auf)
		Vector3 mitte = new Vector3((breite + 1) * 0.5f, 0, (tiefe + 1) * 0.5f);
		// mitte is the centre of the tiles 1..breite by 1..tiefe: for 8 by 6 it is (4.5, 0, 3.5).
		GameObject kamera = Kamera(mitte, true);
		cameraScript cs = kamera.GetComponent<cameraScript>();
		// The scroll limits form a square around the camera's start position, not around mitte:
		// for 8 by 6, rand = 8 * 0.5 + 2 = 6, so x and z may each move 6 units either way.
		float rand = Mathf.Max(breite, tiefe) * 0.5f + 2;
		cs.limitX = new Vector2(kamera.transform.position.x - rand, kamera.transform.position.x + rand);
		cs.limitY = new Vector2(kamera.transform.position.z - rand, kamera.transform.position.z + rand);
		grabScript grab = kamera.AddComponent<grabScript>();
		// Single-bit layer masks: layer 11 gives 2048, layer 12 gives 4096.
		grab.layerMaskCharacters = 1 << D.layerCharacter;
		grab.layerMaskObjects = 1 << D.layerObject;
		GameObject bodenParent = new GameObject("MapGround");
		mainScript mS_ = MainObjekt(v, bodenParent);
		// Cells outside the office get -1, while cells 1..breite by 1..tiefe keep 0; the largest
		// office, 24 by 18, fits well inside 100 by 100.
		mS_.mapArray = new int[100, 100];
		for (int x = 0; x < 100; x++)
			for (int z = 0; z < 100; z++)
				if (x < 1 || x > breite || z < 1 || z > tiefe) mS_.mapArray[x, z] = -1;

		for (int x = 1; x <= breite; x++)
			for (int z = 1; z <= tiefe; z++)
			{
				// One tile per inner cell, turned 270 degrees about x, collected under MapGround,
				// which MainObjekt has already handed to mainScript as mapGroundParent.
				GameObject g = (GameObject)Object.Instantiate(v.prefabMapGround, new Vector3(x, 0, z), Quaternion.Euler(270, 0, 0));
				g.transform.parent = bodenParent.transform;
				g.name = "ground";
			}

		// Integer division: a width of 8 puts the door at x = 4, a width of 14 at x = 7.
		int tuerX = (breite + 1) / 2;
		GameObject gebaeude = new GameObject("Gebaeude");
		// Walks the frame one cell outside the floor; for 8 by 6 that is 10 * 8 - 48 = 32 empty
		// objects carrying only a position and a tag, one of them the door at (tuerX, 0).
		for (int x = 0; x <= breite + 1; x++)
			for (int z = 0; z <= tiefe + 1; z++)
			{
				if (x > 0 && x <= breite && z > 0 && z <= tiefe) continue;
				bool tuer = x == tuerX && z == 0;
				GameObject w = new GameObject(tuer ? "Eingang" : "Aussenwand");
				w.tag = tuer ? "Door" : "Wall";
				w.transform.position = new Vector3(x, 0, z);
				w.transform.parent = gebaeude.transform;
			}
		// The spawn point lies on the first floor row, just inside the door.
		new GameObject("SPAWNPOINT").transform.position = new Vector3(tuerX, 0, 1);

		new GameObject("AstarPath").AddComponent<AstarPath>();
		Gemeinsam();
		// Szenerie takes the same centre and size to place the sign, the street noise, the fan and
		// the clouds.
		Szenerie(mitte, breite, tiefe);
	}

	/// <summary>
	/// Adds every game component to one GameObject, then fills the fields that the scene file held;
	/// only components whose fields are set here are kept in locals. bodenParent is the office
	/// floor parent, or null on the title screen.
	/// </summary>
	static mainScript MainObjekt(vorlagen v, GameObject bodenParent)
	{
		GameObject main = new GameObject("Main");
		mainScript mS_ = main.AddComponent<mainScript>();
		textScript tS_ = main.AddComponent<textScript>();
		main.AddComponent<guiScript>();
		interfaceScript ifS_ = main.AddComponent<interfaceScript>();
		logicScript lS_ = main.AddComponent<logicScript>();
		main.AddComponent<saveScript>();
		main.AddComponent<statistikScript>();
		main.AddComponent<newGameScript>();
		buildRoomScript brS_ = main.AddComponent<buildRoomScript>();
		buildObjectScript boS_ = main.AddComponent<buildObjectScript>();
		main.AddComponent<bueroScript>();
		trainingScript trainS_ = main.AddComponent<trainingScript>();
		main.AddComponent<freischaltungScript>();
		main.AddComponent<awardsScript>();
		main.AddComponent<eventScript>();
		forschungScript forschungS_ = main.AddComponent<forschungScript>();
		neuesPersonalScript npS_ = main.AddComponent<neuesPersonalScript>();
		main.AddComponent<neueEngineScript>();
		main.AddComponent<produktionScript>();
		supportScript supS_ = main.AddComponent<supportScript>();
		marketingScript markS_ = main.AddComponent<marketingScript>();
		main.AddComponent<mmoScript>();
		main.AddComponent<lagerraumScript>();
		main.AddComponent<monatsScript>();
		immobilienScript imS_ = main.AddComponent<immobilienScript>();

		// The counts set here are the same constants that size the arrays below.
		mS_.anzGenres = D.anzGenres;
		mS_.anzThemen = D.anzThemen;
		mS_.anzFeatures = D.anzFeatures;
		mS_.anzSprachen = D.anzSprachen;
		mS_.anzAuftragsarbeiten = D.anzAuftragsarbeiten;
		mS_.jahr = D.jahr;
		mS_.monat = D.monat;
		mS_.woche = D.woche;
		// The text fields start empty rather than null.
		mS_.playerName = "";
		mS_.companyName = "";
		mS_.eventString = "";
		mS_.freischaltungString = "";
		mS_.hover = "";

		mS_.forschung_Genre = new int[D.anzGenres];
		mS_.forschung_GenreExist = new bool[D.anzGenres];
		// Genres 0, 1 and 2 start researched at level 1 and marked as existing; all others stay 0
		// and false.
		foreach (int i in D.startGenres) { mS_.forschung_Genre[i] = 1; mS_.forschung_GenreExist[i] = true; }
		// Reihe gives start + i * schritt: genre 15 costs 20000 + 15 * 5000 = 95000 and needs 200
		// + 15 * 50 = 950 points.
		mS_.forschungsKosten_Genre = D.Reihe(D.anzGenres, 20000, 5000);
		mS_.forschungsPoints_Genre = D.Reihe(D.anzGenres, 200, 50);
		mS_.stars_Genre = new int[D.anzGenres];
		mS_.forschung_themen = new int[D.anzThemen];
		// The first five themes are known; step 0 gives every theme the same cost of 5000.
		for (int i = 0; i < D.anzStartThemen; i++) mS_.forschung_themen[i] = 1;
		mS_.forschungsKosten_themen = D.Reihe(D.anzThemen, 5000, 0);
		mS_.stars_Themen = new int[D.anzThemen];
		mS_.forschung_Features = new int[D.anzFeatures];
		mS_.forschung_FeaturesExist = new bool[D.anzFeatures];
		foreach (int i in D.startFeatures) { mS_.forschung_Features[i] = 1; mS_.forschung_FeaturesExist[i] = true; }
		// The feature points below reach 100 + 19 * 95 = 1905 for Technik, 100 + 9 * 200 = 1900
		// for Grafik and 100 + 10 * 190 = 2000 for Sound; their parts give 20 + 10 + 11 = 41
		// entries, anzFeatures.
		mS_.forschungsKosten_Features = D.Reihe(D.anzFeatures, 10000, 2000);
		// je Reihe der Feature-Seite (Technik 0-19, Grafik 20-29, Sound 30-40) von 100 bis 2000, dem Mass der Forschungsseite
		mS_.forschungsPoints_Features = D.Reihe(20, 100, 95).Concat(D.Reihe(10, 100, 200)).Concat(D.Reihe(11, 100, 190)).ToArray();
		mS_.featuresCosts = D.Reihe(D.anzFeatures, 2000, 500);
		mS_.devKostenTyp = (int[])D.devKostenTyp.Clone();

		mS_.kopierschutz = new int[D.anzKopierschutz];
		mS_.kopierschutz_exist = new int[D.anzKopierschutz];
		mS_.kopierschutz_leistung = new int[D.anzKopierschutz];
		// Only copy protection 0 exists at the start, with a power of 100.
		mS_.kopierschutz_exist[0] = 1;
		mS_.kopierschutz_leistung[0] = 100;
		mS_.kopierschutz_preis = D.Reihe(D.anzKopierschutz, 10000, 5000);
		mS_.kopierschutz_devKosten = D.Reihe(D.anzKopierschutz, 1000, 500);
		mS_.lizenz = new int[D.anzLizenzen];
		mS_.lizenz_angebot = new int[D.anzLizenzen];
		mS_.lizenz_beliebtheit = new int[D.anzLizenzen];
		for (int i = 0; i < D.anzLizenzen; i++)
		{
			// Popularity stays in 10..99: licence 3 gives 10 + 111 % 90 = 31. Every tenth licence
			// (0, 10 ... 90) is on offer, ten in all.
			mS_.lizenz_beliebtheit[i] = 10 + (i * 37) % 90;
			if (i % 10 == 0) mS_.lizenz_angebot[i] = 1;
		}
		mS_.lizenz_preis = D.Reihe(D.anzLizenzen, 10000, 1000);
		// Step 0 gives every licence a game count of 1.
		mS_.lizenz_spielanzahl = D.Reihe(D.anzLizenzen, 1, 0);

		mS_.colors = (Color[])D.colors.Clone();
		mS_.guiSkins = new GUISkin[] { new GUISkin() };
		mS_.guiSkinModular = new GUISkin();
		mS_.bmpTextures = v.bmpTextures;
		mS_.bmpGenres = v.bmpGenres;
		mS_.bmpFeatures = v.bmpFeatures;
		mS_.bmpGimmicks = v.bmpGimmicks;
		mS_.bmpPlatform = v.bmpPlatform;
		mS_.bmpFirmenLogo = v.bmpFirmenLogo;
		// Twenty textures per genre, named screens_Arcade_0 to screens_Arcade_19 and so on; the
		// sixteen lists match anzGenres.
		mS_.screens_Geschicklichkeit = D.Texturen("screens_Geschicklichkeit", D.anzScreens);
		mS_.screens_Arcade = D.Texturen("screens_Arcade", D.anzScreens);
		mS_.screens_Denkspiel = D.Texturen("screens_Denkspiel", D.anzScreens);
		mS_.screens_JumpnRun = D.Texturen("screens_JumpnRun", D.anzScreens);
		mS_.screens_Rollenspiel = D.Texturen("screens_Rollenspiel", D.anzScreens);
		mS_.screens_Adventure = D.Texturen("screens_Adventure", D.anzScreens);
		mS_.screens_Strategie = D.Texturen("screens_Strategie", D.anzScreens);
		mS_.screens_Sportspiel = D.Texturen("screens_Sportspiel", D.anzScreens);
		mS_.screens_Kampfsportspiel = D.Texturen("screens_Kampfsportspiel", D.anzScreens);
		mS_.screens_Simulation = D.Texturen("screens_Simulation", D.anzScreens);
		mS_.screens_Wirtschaftssimulation = D.Texturen("screens_Wirtschaftssimulation", D.anzScreens);
		mS_.screens_Aufbauspiel = D.Texturen("screens_Aufbauspiel", D.anzScreens);
		mS_.screens_EchtzeitStrategie = D.Texturen("screens_EchtzeitStrategie", D.anzScreens);
		mS_.screens_EgoShooter = D.Texturen("screens_EgoShooter", D.anzScreens);
		mS_.screens_ThirdPersonShooter = D.Texturen("screens_ThirdPersonShooter", D.anzScreens);
		mS_.screens_InteraktiverFilm = D.Texturen("screens_InteraktiverFilm", D.anzScreens);

		// Characters are dropped on both floor layers: (1 << 8) | (1 << 9) = 768.
		mS_.layerMaskDropCharacters = (1 << D.layerBoden) | (1 << D.layerRaumBoden);
		mS_.prefabs = v.prefabs;
		mS_.prefabsPlatforms = v.prefabsPlatforms;
		mS_.prefabsEngines = v.prefabsEngines;
		mS_.prefabMapGround = v.prefabMapGround;
		mS_.mapGroundParent = bodenParent;
		// An empty array, not null.
		lS_.wallMaterials = new Material[0];

		brS_.prefabRooms = v.prefabRooms;
		brS_.prefabBuildRoomParticle = v.prefabBuildRoomParticle;
		brS_.preisRooms = (int[])D.preisRooms.Clone();
		brS_.bmpRooms = v.bmpRooms;
		brS_.prefabDoor_Vorschau = v.prefabDoor_Vorschau;
		brS_.groundMatieralBuild = new Material();
		brS_.groundMatieralNormal = new Material();
		// Door placement casts against layer 10, ground against layer 8.
		brS_.layerMaskSetDoor = 1 << D.layerWandVorschau;
		brS_.layerMaskGround = 1 << D.layerBoden;

		boS_.prefabObject = v.prefabObject;
		boS_.prefabObject_Fail = v.prefabObject_Fail;
		boS_.layerMaskDevelopment = 1 << D.layerRaumBoden;
		boS_.preisObjects = (int[])D.preisObjects.Clone();
		boS_.objectPics = v.objectPics;

		trainS_.training_typ = (int[])D.training_typ.Clone();
		trainS_.training_preis = (int[])D.training_preis.Clone();
		trainS_.training_freischaltung_jahr = (int[])D.training_freischaltung_jahr.Clone();
		trainS_.training_needpoints = (int[])D.training_needpoints.Clone();
		// Each of the 15 courses gets the value 3.
		trainS_.training_projahr = D.Reihe(D.training_typ.Length, 3, 0);
		markS_.marketing_preis = (int[])D.marketing_preis.Clone();
		markS_.marketing_stars = (int[])D.marketing_stars.Clone();
		markS_.marketing_needpoints = (int[])D.marketing_needpoints.Clone();
		supS_.fanaktion_auswirkung = (int[])D.fanaktion_auswirkung.Clone();
		supS_.fanaktion_preis = (int[])D.fanaktion_preis.Clone();
		imS_.bmpImmobilie = v.bmpImmobilie;
		imS_.preisImmobilie = (int[])D.preisImmobilie.Clone();
		forschungS_.prefabAktiveForschung = v.prefabAktiveForschung;
		npS_.prefabsPersonal = v.prefabsPersonal;
		// BueroSzene fills its map grid on the returned script.
		return mS_;
	}

	// Kamera: orthografisch, (50,45,0), schaut auf den Punkt blick; CameraOutline folgt ihr als Kind
	static GameObject Kamera(Vector3 blick, bool steuerbar)
	{
		GameObject k = new GameObject("Camera");
		k.tag = "MainCamera";
		k.transform.rotation = Quaternion.Euler(50, 45, 0);
		Vector3 vor = k.transform.forward;
		// Steps back along the view direction until the height gain is 15: a pitch of 50 gives
		// forward.y of about -0.766, so the step is about 19.6 units and the camera sits 15 above
		// blick, looking straight at it; for the title that means a height of 30.
		k.transform.position = blick - vor * (15f / -vor.y);
		Camera c = k.AddComponent<Camera>();
		c.orthographic = true;
		c.orthographicSize = 10;
		GameObject o = new GameObject("CameraOutline");
		// As a child at zero local offset and rotation, with the same orthographic size, the
		// outline camera shows the same view as the main one.
		o.transform.parent = k.transform;
		o.transform.localPosition = Vector3.zero;
		o.transform.localRotation = Quaternion.identity;
		Camera oc = o.AddComponent<Camera>();
		oc.orthographic = true;
		oc.orthographicSize = 10;
		// Only office cameras get cameraScript; BueroSzene then sets its limits.
		if (steuerbar) k.AddComponent<cameraScript>();
		return k;
	}

	// in beiden Szenen: Musik, Sounds, Publisher
	static void Gemeinsam()
	{
		GameObject musik = new GameObject("Music");
		musik.AddComponent<AudioSource>();
		musicScript ms = musik.AddComponent<musicScript>();
		// Three clips, music_0 to music_2.
		ms.musicList = new AudioClip[D.anzMusik];
		for (int i = 0; i < D.anzMusik; i++) ms.musicList[i] = new AudioClip("music_" + i);

		// One object per sound, named like its clip.
		foreach (string s in D.sounds) new GameObject(s).AddComponent<AudioSource>().clip = new AudioClip(s);

		for (int i = 0; i < D.publisher.Length; i++)
		{
			// Ten publishers with IDs 1..10 and values cycled by index: i = 7 gives dominance 3,
			// share 4, minimum fun 30 and genre 7. Dominance spans 1..5, share 3..8 and minimum
			// fun 10..50. The logo texture name counts from 0, while bmpLogoID counts from 1.
			GameObject g = new GameObject("PUBLISHER_" + (i + 1));
			g.tag = "Publisher";
			publisherScript p = g.AddComponent<publisherScript>();
			p.ID = i + 1;
			p.publisherName = D.publisher[i];
			p.marktDominanz = 1 + i % 5;
			p.anteil = 3 + i % 6;
			p.bmpLogoID = i + 1;
			p.bmpLogo = new Texture2D("bmpFirmenLogo_" + i);
			p.mindestSpielspass = 10 + (i % 5) * 10;
			p.genre = i % D.anzGenres;
		}
	}

	// Firmenschild, Tag und Nacht, Geräusche, Ventilator, Wolken
	static void Szenerie(Vector3 mitte, int breite, int tiefe)
	{
		GameObject schild = new GameObject("CompanyName");
		// The sign sits centred on the front wall line, z = 0, two units up.
		schild.transform.position = new Vector3(mitte.x, 2, 0);
		schild.AddComponent<TextMesh>();
		schild.AddComponent<companyNameScript>();

		GameObject sonne = new GameObject("Sonne");
		sonne.transform.rotation = Quaternion.Euler(50, -30, 0);
		dayNightScript dn = sonne.AddComponent<dayNightScript>();
		dn.sunlight = sonne.AddComponent<Light>();
		dn.color0 = Color.white;
		dn.color1 = new Color(0.3f, 0.3f, 0.6f);
		dn.skyMaterial = new Material();

		GameObject ambience = new GameObject("Ambience");
		ambience.AddComponent<AudioSource>().clip = new AudioClip("ambience");
		ambience.AddComponent<ambienceSoundScript>();

		GameObject strasse = new GameObject("Strassenlaerm");
		// Looping street noise two units in front of the door wall.
		strasse.transform.position = new Vector3(mitte.x, 0, -2);
		AudioSource sa = strasse.AddComponent<AudioSource>();
		sa.clip = new AudioClip("strasse");
		sa.loop = true;
		strasse.AddComponent<soundScript>();

		GameObject ventilator = new GameObject("Ventilator");
		// The fan stands above the far corner of the wall ring, opposite the door side, with rot
		// set to (0, 180, 0).
		ventilator.transform.position = new Vector3(breite + 1, 3, tiefe + 1);
		ventilator.AddComponent<rotateScript>().rot = new Vector3(0, 180, 0);

		GameObject wolken = new GameObject("Wolken");
		// The clouds lie below floor level, under the office centre.
		wolken.transform.position = new Vector3(mitte.x, -1, mitte.z);
		wolken.AddComponent<MeshRenderer>();
		wolken.AddComponent<scrollTextureScript>().speedX = 0.01f;

		GameObject umgebung = new GameObject("Umgebung");
		MeshRenderer mr = umgebung.AddComponent<MeshRenderer>();
		// The renderer starts disabled, and enableRenererScript gets the reference to it.
		mr.enabled = false;
		umgebung.AddComponent<enableRenererScript>().meshRenderer_ = mr;
	}
}
