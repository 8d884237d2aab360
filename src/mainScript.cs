/*
 * Central component of the scene: it holds the game-wide state as public fields, caches its
 * sibling components, runs the game clock and dispatches the GUI windows. Start wires up the
 * siblings and either opens the main menu in sceneMain or loads the save slot named by PlayerPrefs
 * key LoadGame. Update advances time only while menuState is 0 and fires logicScript's weekly and
 * yearly work and monatsScript's monthly work. OnGUI chooses the window to draw from menuState.
 * Windows change by setting menuState and calling ResetScale, which restarts the grow animation
 * that RenderSeite and the windows wait for before drawing content.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class mainScript : MonoBehaviour {
	/// <summary>
	/// Sibling components on the same GameObject, each filled in Start; other scripts such as
	/// logicScript reach one another through these fields.
	/// </summary>
	public awardsScript awS_;
	public buildObjectScript boS_;
	public buildRoomScript brS_;
	public bueroScript bueroS_;
	public eventScript eS_;
	public forschungScript forschungS_;
	public freischaltungScript fsS_;
	public interfaceScript ifS_;
	public logicScript lS_;
	public marketingScript markS_;
	public mmoScript mmoS_;
	public neueEngineScript neS_;
	public newGameScript ngS_;
	public neuesPersonalScript npS_;
	public produktionScript pS_;
	public saveScript saveS_;
	public supportScript supS_;
	public textScript tS_;
	public trainingScript trainS_;

	public int anzAuftragsarbeiten;
	public int anzFeatures;
	public int anzGameNames;
	public int anzGenres;
	public int anzSprachen;
	public int anzThemen;
	/// <summary>
	/// Set by CheckBankrott when money falls below -500000 and cleared by NeuesJahr at each year
	/// end.
	/// </summary>
	public bool bankrott;
	public bool beschleunigterStart;
	public Texture2D[] bmpFeatures;
	public Texture2D[] bmpFirmenLogo;
	public Texture2D[] bmpGenres;
	public Texture2D[] bmpGimmicks;
	public Texture2D[] bmpPlatform;
	public Texture2D[] bmpTextures;
	public GameObject chancelProjectRoomObject;
	public Color[] colors;
	public string companyName;
	public float dateTimer;
	public int[] devKostenTyp;
	public int engineNummer;
	public Texture2D eventPic;
	public string eventString;
	/// <summary>
	/// Reduced weekly by UpdateFans, which never leaves it below 0.
	/// </summary>
	public int fans;
	public bool fansHappy;
	public int[] featuresCosts;
	public int firmenLogo;
	public int firmenStandort;
	public int[] forschung_Features;
	public bool[] forschung_FeaturesExist;
	public int[] forschung_Genre;
	public bool[] forschung_GenreExist;
	public int[] forschung_themen;
	public int[] forschungsKosten_Features;
	public int[] forschungsKosten_Genre;
	public int[] forschungsKosten_themen;
	public int[] forschungsPoints_Features;
	public int[] forschungsPoints_Genre;
	public int forschungsRoomID;
	public bool freischaltungDevKits;
	public bool freischaltungEngine;
	public bool freischaltungKopierschutz;
	public bool freischaltungLizenz;
	public bool freischaltungNachfolger;
	public Texture2D freischaltungPic;
	public bool freischaltungPlatform2;
	public bool freischaltungPlatform3;
	public bool freischaltungPlatform4;
	public bool freischaltungRoomAlphaTesting;
	public bool freischaltungRoomAufenthaltsraum;
	public bool freischaltungRoomForschung;
	public bool freischaltungRoomGrafik;
	public bool freischaltungRoomMarketing;
	public bool freischaltungRoomMotionCapturing;
	public bool freischaltungRoomProduktion;
	public bool freischaltungRoomServerRaum;
	public bool freischaltungRoomSound;
	public bool freischaltungRoomSupport;
	public bool freischaltungRoomTraining;
	public string freischaltungString;
	public bool freischaltungUntergenre;
	public float gameHinweisTimer;
	public int gameNummer;
	/// <summary>
	/// Multiplies the game time Update adds each frame; Start sets it to 1.
	/// </summary>
	public int gameSpeed;
	public bool grabObjects;
	public GUISkin guiSkinModular;
	public GUISkin[] guiSkins;
	public string hover;
	public bool invisInfos;
	public bool invisWalls;
	public int jahr;
	public int[] kopierschutz;
	public int[] kopierschutz_devKosten;
	public int[] kopierschutz_exist;
	public int[] kopierschutz_leistung;
	public int[] kopierschutz_preis;
	public LayerMask layerMaskDropCharacters;
	public int[] lizenz;
	public int[] lizenz_angebot;
	public int[] lizenz_beliebtheit;
	public int[] lizenz_preis;
	public int[] lizenz_spielanzahl;
	/// <summary>
	/// Created as 100 by 100 in Start, and only when nothing has assigned it before.
	/// </summary>
	public int[,] mapArray;
	public GameObject mapGroundParent;
	/// <summary>
	/// Selects the window OnGUI draws. 0 is normal play and the only state in which Update advances
	/// time. Examples from the switch: 37 main menu, 57 loading screen, 58 game menu, 14 event
	/// window.
	/// </summary>
	public int menuState;
	public float mitarbeiterBeschwerde;
	public int mitarbeiterBeschwerdeID;
	public float mitarbeiterBeschwerdeTimer;
	public int monat;
	/// <summary>
	/// long; CheckBankrott treats values below -500000 as bankrupt, and GetMoney formats it for
	/// display.
	/// </summary>
	public long money;
	public float moneyShow;
	public bool mouseOff;
	public bool musicDisabled;
	public bool newGame;
	public string playerName;
	public GameObject prefabMapGround;
	public GameObject[] prefabs;
	public GameObject[] prefabsEngines;
	public GameObject[] prefabsPlatforms;
	/// <summary>
	/// Second grow factor, moved to 1 together with sideScale and set to 0 with it by ResetScale.
	/// </summary>
	public float quadScale;
	public int rekord_pointsGameplay;
	public int rekord_pointsGrafik;
	public int rekord_pointsSound;
	public int rekord_pointsTechnik;
	/// <summary>
	/// While false, CreateNPCGame shows a notice for each NPC game it creates.
	/// </summary>
	public bool releaseMessages;
	public Resolution[] resolutions;
	public GameObject roomAbreissenObject;
	public int roomQualitaet;
	public int schwierigkeit;
	public Texture2D[] screens_Adventure;
	public Texture2D[] screens_Arcade;
	public Texture2D[] screens_Aufbauspiel;
	public Texture2D[] screens_Denkspiel;
	public Texture2D[] screens_EchtzeitStrategie;
	public Texture2D[] screens_EgoShooter;
	public Texture2D[] screens_Geschicklichkeit;
	public Texture2D[] screens_InteraktiverFilm;
	public Texture2D[] screens_JumpnRun;
	public Texture2D[] screens_Kampfsportspiel;
	public Texture2D[] screens_Rollenspiel;
	public Texture2D[] screens_Simulation;
	public Texture2D[] screens_Sportspiel;
	public Texture2D[] screens_Strategie;
	public Texture2D[] screens_ThirdPersonShooter;
	public Texture2D[] screens_Wirtschaftssimulation;
	public int selectedRoomID;
	public bool showFreischaltung;
	public float showFreischaltungY;
	/// <summary>
	/// Grow factor of the current page: 0 after ResetScale, then moved toward 1 by Update.
	/// RenderSeite draws page content only from 0.9 up.
	/// </summary>
	public float sideScale;
	public int[] stars_Genre;
	public int[] stars_Themen;
	public float timerSec;
	public int trendGenre;
	public int trendThema;
	public int woche;

	/// <summary>
	/// Caches every sibling component first, because the text loading and the coroutine below go
	/// through tS_ and saveS_.
	/// </summary>
	public virtual void Start () {
		awS_ = (awardsScript)GetComponent(typeof(awardsScript));
		boS_ = (buildObjectScript)GetComponent(typeof(buildObjectScript));
		brS_ = (buildRoomScript)GetComponent(typeof(buildRoomScript));
		bueroS_ = (bueroScript)GetComponent(typeof(bueroScript));
		eS_ = (eventScript)GetComponent(typeof(eventScript));
		forschungS_ = (forschungScript)GetComponent(typeof(forschungScript));
		fsS_ = (freischaltungScript)GetComponent(typeof(freischaltungScript));
		ifS_ = (interfaceScript)GetComponent(typeof(interfaceScript));
		lS_ = (logicScript)GetComponent(typeof(logicScript));
		markS_ = (marketingScript)GetComponent(typeof(marketingScript));
		mmoS_ = (mmoScript)GetComponent(typeof(mmoScript));
		neS_ = (neueEngineScript)GetComponent(typeof(neueEngineScript));
		ngS_ = (newGameScript)GetComponent(typeof(newGameScript));
		npS_ = (neuesPersonalScript)GetComponent(typeof(neuesPersonalScript));
		pS_ = (produktionScript)GetComponent(typeof(produktionScript));
		saveS_ = (saveScript)GetComponent(typeof(saveScript));
		supS_ = (supportScript)GetComponent(typeof(supportScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
		trainS_ = (trainingScript)GetComponent(typeof(trainingScript));

		hover = "";
		musicDisabled = PlayerPrefs.GetInt("musicDisabled") == 1;
		// PlayerPrefs key Sprache: 1 loads the English texts, and any other value, including none,
		// loads LoadText. GUI_Optionen writes this key.
		if (PlayerPrefs.GetInt("Sprache") == 1) tS_.LoadTextEnglisch();
		else tS_.LoadText();
		if (mapArray == null) mapArray = new int[100, 100];
		resolutions = Screen.resolutions;
		gameSpeed = 1;
		// sceneMain is the title scene and opens the main menu (37). Any other scene with a
		// LoadGame key shows the loading screen and loads that slot a frame later. Without the
		// key, menuState keeps its serialized value.
		if (Application.loadedLevelName == "sceneMain") {
			menuState = 37;
		}
		else if (PlayerPrefs.HasKey("LoadGame")) {
			menuState = 57;
			StartCoroutine(LoadGame(PlayerPrefs.GetInt("LoadGame")));
		}
	}

	//der Spielstand wird geladen, wenn alle Scripte gestartet sind
	private IEnumerator LoadGame (int slot) {
		yield return null;
		saveS_.LoadBuffer(slot);
		// Until this point, menuState 57 keeps Update's clock paused; 0 resumes play.
		menuState = 0;
	}

	//Eine Woche dauert 2 Einheiten von dateTimer (die Leiste zeigt vier Viertel: dateTimer*2.5),
	//bei Geschwindigkeit 1 sind das 4 Sekunden. Ein Monat hat 4 Wochen: nach der vierten zählt
	//woche einmal bis 5 (daran rechnen die MMOs ihre Abos ab) und beginnt den neuen Monat, 12 Monate
	//sind ein Jahr.
	public virtual void Update () {
		// Both grow at 5 per second, so a page reaches full size 0.2 seconds after ResetScale, and
		// its content appears at 0.9, after about 0.18 seconds.
		sideScale = Mathf.MoveTowards(sideScale, 1f, Time.deltaTime * 5f);
		quadScale = Mathf.MoveTowards(quadScale, 1f, Time.deltaTime * 5f);
		timerSec += Time.deltaTime;
		if (timerSec > 1f) timerSec = 0;
		// moneyShow closes 10 percent of the gap to money each frame, so the shown amount eases
		// toward a change instead of jumping; how fast depends on the frame rate.
		moneyShow = Mathf.Lerp(moneyShow, money, 0.1f);
		if (!Input.GetMouseButton(0)) mouseOff = false;
		if (Application.loadedLevelName == "sceneMain") return;

		// The hint display timers count down in real time in any menu state. Everything after the
		// menuState check runs on game time, scaled by gameSpeed and paused while any window is
		// open.
		ifS_.showMitarbeiterHinweisTimer -= Time.deltaTime;
		ifS_.showGameHinweisTimer -= Time.deltaTime;
		if (menuState != 0) return;

		float zeit = Time.deltaTime * gameSpeed;
		if (mitarbeiterBeschwerde > 0) mitarbeiterBeschwerde -= zeit;
		gameHinweisTimer += zeit;
		// GameHinweis and MitarbeiterBeschwerde reset their own timers, so hints come about every
		// 30 and complaints about every 60 game seconds.
		if (gameHinweisTimer > 30f) lS_.GameHinweis();
		mitarbeiterBeschwerdeTimer += zeit;
		if (mitarbeiterBeschwerdeTimer > 60f) lS_.MitarbeiterBeschwerde();

		dateTimer += zeit * 0.5f;
		if (dateTimer >= 2f) {
			dateTimer = 0;
			woche++;
			lS_.WochenUpdate();
			if (woche >= 5) {
				woche = 1;
				monat++;
				// Order within one frame: WochenUpdate for the week, then MonatsUpdate when the
				// month turns, then NeuesJahr when the year turns.
				GetComponent<monatsScript>().MonatsUpdate();
				if (monat > 12) {
					monat = 1;
					jahr++;
					lS_.NeuesJahr();
				}
			}
		}
		// menuState is checked again because a week, month or year update in this frame can open a
		// window: NeuesJahr may set 70 or start the demo end, which sets 57. Events and unlocks
		// then wait.
		if (menuState == 0) eS_.Events();
		if (menuState == 0) fsS_.CheckFreischaltung();
		// Both run every frame in play. CheckBankrott watches the money, and SetGamesToLager
		// rebuilds storage use so that GetRestlicherLagerplatz stays current.
		lS_.CheckBankrott();
		lS_.SetGamesToLager();
	}

	public virtual void OnGUI () {
		GUI.depth = 0;
		ifS_.GUI_RenderBars();
		// World labels are drawn before the menus, so windows and buttons drawn later in this pass
		// appear over them.
		if (Application.loadedLevelName != "sceneMain") {
			lS_.RenderRoomGUI();
			lS_.RenderObjectGUI();
			lS_.RenderCharacterGUI();
			lS_.RenderDevPointGUI();
			lS_.RenderFlyingMoneyGUI();
		}
		ifS_.GUI_MainButtons();

		// Each menuState draws at most one window; states without a case get only the bars and
		// main buttons. Cases 93 to 98 all use ngS_.GUI_NewGame_Error, each with its own text and
		// a second argument of 3, 8 or 13.
		switch (menuState) {
		case 1: brS_.RenderGUI(); break;
		case 2: boS_.RenderGUI(); break;
		case 3: ngS_.GUI_NewGame_Seite1(); break;
		case 4: ngS_.GUI_NewGame_Thema(); break;
		case 5: ngS_.GUI_NewGame_Maingenre(); break;
		case 6: ngS_.GUI_NewGame_Subgenre(); break;
		case 7: ngS_.GUI_NewGame_Engine(); break;
		case 8: ngS_.GUI_NewGame_Seite2(); break;
		case 9: ngS_.GUI_NewGame_Platform(ngS_.newGamePlatformBuffer); break;
		case 10: ngS_.GUI_NewGame_Seite3(); break;
		case 11: ngS_.GUI_NewGame_Lizenz(); break;
		case 12: ngS_.GUI_NewGame_Kopierschutz(); break;
		case 13: ngS_.GUI_NewGame_Seite4(); break;
		case 14: eS_.GUI_Event(); break;
		case 17: bueroS_.GUI_Lizenz_erwerben(); break;
		case 18: bueroS_.GUI_Wirklich_Lizenz_erwerben(); break;
		case 19: bueroS_.GUI_DevKit_erwerben(); break;
		case 20: bueroS_.GUI_Wirklich_DevKit_erwerben(); break;
		case 21: bueroS_.GUI_Kopierschutz_erwerben(); break;
		case 22: bueroS_.GUI_Wirklich_Kopierschutz_erwerben(); break;
		// Normal play (0) and state 23 both show the characters' stat overlay.
		case 0: case 23: lS_.RenderCharacterStatsGUI(); break;
		case 25: forschungS_.GUI_ForschungGenres(); break;
		case 26: forschungS_.GUI_ForschungThemen(); break;
		case 27: forschungS_.GUI_ForschungFeatures(); break;
		case 28: fsS_.GUI_Freischaltung(); break;
		case 29: UpdateGUI("Game"); break;
		case 30: npS_.GUI_NeuesPersonal(); break;
		case 31: UpdateGUI("Forschung"); break;
		case 32: neS_.UpdateGUI(); break;
		case 33: UpdateGUI("Engine"); break;
		case 34: ngS_.GUI_NewGame_Seite5(); break;
		case 36: bueroS_.GUI_Wirklich_Room_entfernen(); break;
		case 37: GUI_Hauptmenue(); break;
		case 38: npS_.GUI_MainPersonal(); break;
		case 39: npS_.GUI_PersonalUebersicht(); break;
		case 40: npS_.GUI_Personal_Information(); break;
		case 41: ngS_.GUI_NewGame_SelectVorgaenger(); break;
		case 42: ngS_.GUI_ChooseAuftragsarbeit(); break;
		case 43: ngS_.GUI_AuftragWirklichAnnehmen(); break;
		case 44: UpdateGUI("Auftrag"); break;
		case 45: GetComponent<statistikScript>().GUI_Statistik_Main(); break;
		case 46: GetComponent<statistikScript>().GUI_AllTimeCharts(); break;
		case 47: GetComponent<statistikScript>().GUI_WochenCharts(); break;
		case 48: GetComponent<statistikScript>().GUI_MeineGames(); break;
		case 50: GetComponent<statistikScript>().GUI_MeineGames_Umsatz(); break;
		case 51: pS_.GUI_SelectProduktion(); break;
		case 52: pS_.GUI_SelectPreis(); break;
		case 53: supS_.GUI_SelectFanAktion(); break;
		case 54: UpdateGUI("Fanaktion"); break;
		case 55: GetComponent<immobilienScript>().GUI_SelectImmobilie(); break;
		case 56: GetComponent<immobilienScript>().GUI_Wirklich_Immobilie_erwerben(); break;
		case 57: GUI_Laden(); break;
		case 58: GUI_Spielmenue(); break;
		case 59: trainS_.GUI_SelectTraining(); break;
		case 60: UpdateGUI("Training"); break;
		case 62: GetComponent<statistikScript>().GUI_Statistik_Engine(); break;
		case 63: GetComponent<statistikScript>().GUI_Statistik_DevKit(); break;
		case 64: GetComponent<statistikScript>().GUI_Statistik_Publisher(); break;
		case 65: markS_.GUI_SelectMarketing(); break;
		case 66: markS_.GUI_Marketing_SelectGame(); break;
		case 67: UpdateGUI("Marketing"); break;
		case 68: bueroS_.GUI_Engine_kaufen(); break;
		case 69: GUI_Wirklich_Engine_kaufen(); break;
		case 70: bueroS_.GUI_Bankrott(); break;
		case 73: GetComponent<lagerraumScript>().GUI_Lagerraum_SelectGame(); break;
		case 74: GetComponent<lagerraumScript>().GUI_Wirklich_Lagerbestand_verkaufen(); break;
		case 75: pS_.GUI_Produktionsmenge(); break;
		case 76: npS_.GUI_PersonalUebersichtInRoom(); break;
		case 77: npS_.GUI_Personal_InformationInRoom(); break;
		case 78: GetComponent<statistikScript>().GUI_Save_Game(); break;
		case 79: bueroS_.GUI_Wirklich_Engine_loeschen(); break;
		case 80: bueroS_.GUI_EngineInUse(); break;
		case 81: GUI_Engine_Details(); break;
		case 83: ngS_.GUI_Show_Strafzahlung(); break;
		case 84: GetComponent<lagerraumScript>().GUI_Spiel_vom_Markt_nehmen(); break;
		case 85: GetComponent<lagerraumScript>().GUI_Wirklich_Spiel_vom_Markt_nehmen(); break;
		case 87: awS_.GUI_GameAwards(); break;
		case 88: GetComponent<statistikScript>().GUI_MeineGames_Konzepte(); break;
		case 89: GetComponent<statistikScript>().GUI_Show_GameKonzepte(); break;
		case 90: ngS_.GUI_NewGame_Typ(); break;
		case 91: mmoS_.GUI_Spiel_hosten(); break;
		case 92: mmoS_.GUI_AboPreis(); break;
		case 93: ngS_.GUI_NewGame_Error(tS_.text[276], 3); break;
		case 94: ngS_.GUI_NewGame_Error(tS_.text[277], 3); break;
		case 95: ngS_.GUI_NewGame_Error(tS_.text[278], 3); break;
		case 96: ngS_.GUI_NewGame_Error(tS_.text[279], 8); break;
		case 97: ngS_.GUI_NewGame_Error(tS_.text[280], 13); break;
		case 98: ngS_.GUI_NewGame_Error(tS_.text[281], 13); break;
		case 99: mmoS_.GUI_AboPreis_Single(); break;
		case 100: GetComponent<statistikScript>().GUI_Save_Game_Really(); break;
		case 101: bueroS_.GUI_Wirklich_Gameprojekt_abbrechen(); break;
		case 102: GUI_Firmenlogo(); break;
		case 103: GUI_NeuesSpiel(); break;
		case 104: GetComponent<statistikScript>().GUI_Load_Game(); break;
		case 105: GUI_Credits(); break;
		case 106: GUI_Optionen(); break;
		case 107: GetComponent<statistikScript>().GUI_Wirklich_Spiel_beenden(); break;
		}
		ifS_.key_esc = false; //ein Escape, das kein Fenster genutzt hat, verfällt
		// hover keeps the tooltip that GUI collected during this pass.
		hover = GUI.tooltip;
	}

	//die Objekte mit eigenem Fenster (Spiele, Forschung, Aufträge ...)
	private void UpdateGUI (string tag) {
		// SendMessage calls UpdateGUI on every component of each object with the tag; by default
		// Unity logs an error for an object that has no such method.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag)) {
			go.SendMessage("UpdateGUI");
		}
	}

//-----MENÜS-------------------
	private Vector2 scrollCredits;

	//Hauptmenü in sceneMain
	public virtual void GUI_Hauptmenue () {
		// The main menu buttons lead to 103 (new game), 104 (load), 105 (credits) and 106
		// (options); the last button quits the application.
		MainBackground(true);
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 150, Screen.height * 0.5f - 150, 300, 300));
		if (Button(new Rect(0, 0, 300, 45), tS_.text[178], tS_.text[178], bmpTextures[28], bmpTextures[29], 20)) {
			menuState = 103;
			ResetScale();
		}
		if (Button(new Rect(0, 55, 300, 45), tS_.text[179], tS_.text[179], bmpTextures[28], bmpTextures[29], 20)) {
			menuState = 104;
			ResetScale();
		}
		if (Button(new Rect(0, 110, 300, 45), tS_.text[180], tS_.text[180], bmpTextures[28], bmpTextures[29], 20)) {
			menuState = 105;
			ResetScale();
		}
		if (Button(new Rect(0, 165, 300, 45), tS_.text[184], tS_.text[184], bmpTextures[28], bmpTextures[29], 20)) {
			menuState = 106;
			ResetScale();
		}
		if (Button(new Rect(0, 220, 300, 45), tS_.text[183], tS_.text[183], bmpTextures[28], bmpTextures[29], 20)) {
			Application.Quit();
		}
		GUI.EndGroup();
	}

	//Spieleinstellungen für ein neues Spiel
	public virtual void GUI_NeuesSpiel () {
		MainBackground(true);
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 250, Screen.height * 0.5f - 300, 500, 600));
		RenderSeite(new Rect(0, 0, 500, 600), tS_.text[40], 37, -2, -2, null, string.Empty);
		// Content waits for the grow animation. The EndGroup before returning keeps BeginGroup and
		// EndGroup balanced, which IMGUI requires; the other windows follow the same pattern.
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		GUI.skin = guiSkinModular;
		Text(new Rect(30, 60, 200, 30), tS_.text[41], 16, false, Color.black, Color.black);
		playerName = GUI.TextField(new Rect(230, 60, 240, 30), playerName ?? "", 30);
		Text(new Rect(30, 100, 200, 30), tS_.text[42], 16, false, Color.black, Color.black);
		companyName = GUI.TextField(new Rect(230, 100, 240, 30), companyName ?? "", 30);

		Text(new Rect(30, 150, 200, 30), tS_.text[43], 16, false, Color.black, Color.black);
		if (Button(new Rect(230, 150, 40, 40), "<", tS_.hints[15], bmpTextures[28], bmpTextures[29], 20)) {
			// Wraps around in both directions: with 10 logos, < on logo 0 gives (0 + 9) % 10 = 9,
			// and > on logo 9 gives 0.
			firmenLogo = (firmenLogo + bmpFirmenLogo.Length - 1) % bmpFirmenLogo.Length;
		}
		RenderPic(new Rect(290, 130, 80, 80), bmpFirmenLogo[firmenLogo]);
		if (Button(new Rect(390, 150, 40, 40), ">", tS_.hints[14], bmpTextures[28], bmpTextures[29], 20)) {
			firmenLogo = (firmenLogo + 1) % bmpFirmenLogo.Length;
		}

		Text(new Rect(30, 230, 440, 30), tS_.text[154], 16, false, Color.black, Color.black);
		for (int i = 0; i < 3; i++) {
			// Three difficulty buttons, 0 to 2, sit 150 px apart, and the tick marks the selected
			// one.
			if (Button(new Rect(30 + i * 150, 265, 140, 40), tS_.text[155 + i], tS_.text[155 + i], bmpTextures[28], bmpTextures[29], 18)) {
				schwierigkeit = i;
			}
			if (schwierigkeit == i) RenderPic(new Rect(30 + i * 150 + 115, 270, 20, 20), bmpTextures[47]);
		}

		beschleunigterStart = GUI.Toggle(new Rect(30, 330, 440, 30), beschleunigterStart, tS_.text[182]);

		if (Button(new Rect(100, 520, 300, 45), tS_.text[178], tS_.text[178], bmpTextures[28], bmpTextures[29], 20)) {
			// Passes the chosen difficulty to LoadNewGame, which also reads beschleunigterStart to
			// pick the first scene.
			StartCoroutine(lS_.LoadNewGame(schwierigkeit));
		}
		GUI.EndGroup();
	}

	//Ladebildschirm, während die Szene gewechselt wird
	public virtual void GUI_Laden () {
		// Drawn while menuState is 57, the state that Start and each scene-changing coroutine in
		// logicScript set.
		MainBackground(true);
		TextCenter(new Rect(0, Screen.height - 30, Screen.width, 30), "Loading...", 22, false, Color.white, Color.white);
	}

	//Spielmenü (F6)
	public virtual void GUI_Spielmenue () {
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 200, Screen.height * 0.5f - 200, 400, 400));
		RenderSeite(new Rect(0, 0, 400, 400), tS_.text[184], 0, -2, -2, null, string.Empty);
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		// Parallel arrays: button i shows text eintrag[i] and opens menuState ziel[i], so both
		// arrays must keep the same length and order. The last entry returns to play (menuState
		// 0).
		int[] eintrag = { 234, 235, 184, 183, 20 };
		int[] ziel = { 78, 104, 106, 107, 0 };
		for (int i = 0; i < eintrag.Length; i++) {
			if (Button(new Rect(50, 70 + i * 55, 300, 45), tS_.text[eintrag[i]], tS_.text[eintrag[i]], bmpTextures[28], bmpTextures[29], 20)) {
				menuState = ziel[i];
				ResetScale();
			}
		}
		GUI.EndGroup();
	}

	//Optionen: Auflösung, Musik, Sprache
	public virtual void GUI_Optionen () {
		// The close button leads back to the main menu (37) in sceneMain and to the game menu (58)
		// elsewhere.
		int zurueck = 58;
		if (Application.loadedLevelName == "sceneMain") {
			MainBackground(true);
			zurueck = 37;
		}
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 250, Screen.height * 0.5f - 300, 500, 600));
		RenderSeite(new Rect(0, 0, 500, 600), tS_.text[184], zurueck, -2, -2, null, string.Empty);
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		SetBold();
		Text(new Rect(30, 60, 440, 30), tS_.text[185], 16, false, Color.black, Color.black);
		SetNormal();
		for (int i = 0; i < resolutions.Length; i++) {
			Resolution r = resolutions[i];
			// Three buttons per row: resolution i sits in column i % 3 and row i / 3, so i = 4
			// lands at x 180, y 140. A choice is stored in PlayerPrefs and applied at once,
			// keeping the current fullscreen mode.
			if (Button(new Rect(30 + (i % 3) * 150, 95 + (i / 3) * 45, 140, 40), r.width + "x" + r.height, tS_.text[185], bmpTextures[28], bmpTextures[29], 16)) {
				PlayerPrefs.SetInt("screenX", r.width);
				PlayerPrefs.SetInt("screenY", r.height);
				PlayerPrefs.SetInt("fullscreen", Screen.fullScreen ? 1 : 0);
				Screen.SetResolution(r.width, r.height, Screen.fullScreen);
			}
			if (Screen.width == r.width && Screen.height == r.height) RenderPic(new Rect(30 + (i % 3) * 150 + 115, 100 + (i / 3) * 45, 20, 20), bmpTextures[47]);
		}
		SetBold();
		Text(new Rect(30, 290, 440, 30), tS_.text[186], 16, false, Color.black, Color.black);
		SetNormal();
		GUI.skin = guiSkinModular;
		// The toggle result is compared with the stored flag, so PlayerPrefs is written only when
		// the value actually changes and not on every GUI pass.
		if (GUI.Toggle(new Rect(30, 325, 440, 30), musicDisabled, tS_.text[284]) != musicDisabled) {
			musicDisabled = !musicDisabled;
			PlayerPrefs.SetInt("musicDisabled", musicDisabled ? 1 : 0);
		}
		SetBold();
		Text(new Rect(30, 380, 440, 30), tS_.text[187], 16, false, Color.black, Color.black);
		SetNormal();
		// These writes match Start: key Sprache 0 goes with LoadText and 1 with LoadTextEnglisch.
		// The first button's label comes from sprache[1] and the second's from sprache[0].
		if (Button(new Rect(30, 415, 200, 40), tS_.sprache[1], tS_.text[187], bmpTextures[28], bmpTextures[29], 18)) {
			PlayerPrefs.SetInt("Sprache", 0);
			tS_.LoadText();
		}
		if (Button(new Rect(250, 415, 200, 40), tS_.sprache[0], tS_.text[187], bmpTextures[28], bmpTextures[29], 18)) {
			PlayerPrefs.SetInt("Sprache", 1);
			tS_.LoadTextEnglisch();
		}
		GUI.EndGroup();
	}

	//Mitwirkende
	public virtual void GUI_Credits () {
		MainBackground(true);
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 250, Screen.height * 0.5f - 300, 500, 600));
		RenderSeite(new Rect(0, 0, 500, 600), tS_.text[180], 37, -2, -2, null, string.Empty);
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		int anzahl = 0;
		while (anzahl < tS_.credits.Length && tS_.credits[anzahl] != null) anzahl++;
		GUI.skin = guiSkins[0];
		// Entries are counted up to the first null, and the scroll content is 22 px tall per
		// entry, so 40 entries give 880 px.
		scrollCredits = GUI.BeginScrollView(new Rect(20, 60, 460, 520), scrollCredits, new Rect(0, 0, 440, anzahl * 22));
		for (int i = 0; i < anzahl; i++) {
			TextCenter(new Rect(0, i * 22, 440, 22), tS_.credits[i], 15, false, Color.black, Color.black);
		}
		GUI.EndScrollView();
		GUI.EndGroup();
	}

//-----STATISTIK-------------------
	private Vector2 scrollFirmenLogo;

	//Firmenlogo (aus der Statistik): das Logo, das die untere Leiste zeigt
	public virtual void GUI_Firmenlogo () {
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 280, 600, 560));
		RenderSeite(new Rect(0, 0, 600, 560), tS_.text[289], 45, -2, -2, bmpFirmenLogo[firmenLogo], string.Empty);
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(25, 90, 560, 450));
		GUI.skin = guiSkins[0];
		// Four logos per row of 132 px; (n + 3) / 4 rounds the row count up, so 10 logos need 3
		// rows and 396 px.
		scrollFirmenLogo = GUI.BeginScrollView(new Rect(0, 0, 560, 440), scrollFirmenLogo, new Rect(0, 0, 520, ((bmpFirmenLogo.Length + 3) / 4) * 132));
		for (int i = 0; i < bmpFirmenLogo.Length; i++) {
			if (ButtonQuadCB(new Rect((i % 4) * 132, (i / 4) * 132, 128, 128), string.Empty, tS_.hints[13], bmpTextures[22], null, 14, bmpFirmenLogo[i], firmenLogo == i)) {
				firmenLogo = i;
			}
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		GUI.EndGroup();
	}

//-----ENGINES-------------------
	//Engine kaufen (aus bueroS_.GUI_Engine_kaufen): Preis, Ja / Nein
	public virtual void GUI_Wirklich_Engine_kaufen () {
		// Works on bueroS_.selectedEngineScript; without a selection, it falls back to the engine
		// list (68).
		engineScript e = bueroS_.selectedEngineScript;
		if (!e) {
			menuState = 68;
			return;
		}
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 200, Screen.height * 0.5f - 150, 400, 300));
		RenderSeite(new Rect(0, 0, 400, 300), tS_.text[69], -2, -2, -2, null, string.Empty);
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(20, 90, 530, 460));
		SetBold();
		TextCenter(new Rect(0, 0, 360, 30), e.engineName, 18, false, Color.black, Color.black);
		SetNormal();
		TextCenter(new Rect(0, 40, 360, 30), tS_.text[54] + ": " + GetMoney(e.preis) + "$", 18, false, Color.black, Color.black);
		if (Button(new Rect(0, 150, 150, 40), tS_.text[60], tS_.text[60], bmpTextures[28], bmpTextures[29], 20)) {
			menuState = 68;
			ResetScale();
			bueroS_.selectedEngineScript = null;
		}
		if (Button(new Rect(200, 150, 150, 40), tS_.text[61], tS_.text[61], bmpTextures[28], bmpTextures[29], 20)) {
			menuState = 68;
			ResetScale();
			// The price is charged only when the engine is not owned yet, so a second confirmation
			// cannot charge twice. Both buttons clear the selection.
			if (!e.imBesitz) {
				money -= e.preis;
				e.imBesitz = true;
			}
			bueroS_.selectedEngineScript = null;
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}

	//Engine-Details (aus der Engine-Statistik): Verkauf an andere Firmen und ihr Preis, löschen
	public virtual void GUI_Engine_Details () {
		engineScript e = bueroS_.selectedEngineScript;
		if (!e) {
			menuState = 62;
			return;
		}
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 250, Screen.height * 0.5f - 200, 500, 400));
		RenderSeite(new Rect(0, 0, 500, 400), e.engineName, 62, -2, -2, bmpTextures[19], string.Empty);
		if (sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		Text(new Rect(30, 70, 440, 30), "Features: " + e.AmountFeatures(), 16, false, Color.black, Color.black);
		if (e.genre > -1) Text(new Rect(30, 100, 440, 30), tS_.text[116] + " " + tS_.genres[e.genre], 16, false, Color.black, Color.black);
		if (e.eigenproduktion) {
			GUI.skin = guiSkinModular;
			e.engineVerkaufen = GUI.Toggle(new Rect(30, 150, 440, 30), e.engineVerkaufen, tS_.text[249]);
			Text(new Rect(30, 195, 220, 30), tS_.text[251], 16, false, Color.black, Color.black);
			bueroS_.amountString = GUI.TextField(new Rect(250, 195, 200, 30), bueroS_.amountString, 9);
			int preis;
			// The text field is parsed on every GUI pass. Only a valid number of 0 or more
			// replaces preis, so invalid or partial input keeps the previous price. The
			// 9-character limit keeps values at or below 999999999, inside int range.
			if (int.TryParse(bueroS_.amountString, out preis) && preis >= 0) e.preis = preis;
		}
		if (Button(new Rect(125, 330, 250, 40), tS_.text[237], tS_.text[237], bmpTextures[28], bmpTextures[29], 20)) {
			ResetScale();
			// Engines still used by an unfinished or still-selling game go to 80 instead of the
			// delete confirmation at 79.
			if (lS_.CheckIsEngineInUse(e.ID)) menuState = 80;
			else menuState = 79;
		}
		GUI.EndGroup();
	}

//-----TEXT-------------------
	public virtual void SetBold () {
		// SetBold and SetNormal change the shared guiSkinModular label style, so every label after
		// SetBold stays bold until SetNormal is called; they are used in pairs.
		guiSkinModular.label.fontStyle = FontStyle.Bold;
	}

	public virtual void SetNormal () {
		guiSkinModular.label.fontStyle = FontStyle.Normal;
	}

	public virtual void SetColor (Color c) {
		GUI.color = c;
	}

	/// <summary>
	/// The text, picture and button helpers forward to the guiScript on the same GameObject,
	/// looking it up again on every call.
	/// </summary>
	public virtual void Text (Rect r, string c, int size, bool outline, Color color, Color colorOutline) {
		((guiScript)GetComponent(typeof(guiScript))).Text(r, c, size, outline, color, colorOutline);
	}

	public virtual void TextRight (Rect r, string c, int size, bool outline, Color color, Color colorOutline) {
		((guiScript)GetComponent(typeof(guiScript))).TextRight(r, c, size, outline, color, colorOutline);
	}

	public virtual void TextUpper (Rect r, string c, int size, bool outline, Color color, Color colorOutline) {
		((guiScript)GetComponent(typeof(guiScript))).TextUpper(r, c, size, outline, color, colorOutline);
	}

	public virtual void TextAlign (Rect r, string c, int size, bool outline, Color color, Color colorOutline, TextAnchor align) {
		((guiScript)GetComponent(typeof(guiScript))).TextAlign(r, c, size, outline, color, colorOutline, align);
	}

	public virtual void TextCenter (Rect r, string c, float size, bool outline, Color color, Color colorOutline) {
		((guiScript)GetComponent(typeof(guiScript))).TextCenter(r, c, size, outline, color, colorOutline);
	}

	public virtual void TextShadow (Rect r, string c, int size, Color color) {
		TextShadowAlign(r, c, size, color, TextAnchor.MiddleLeft);
	}

	/// <summary>
	/// Draws the text twice: black one pixel down and to the right, then in the given color on top.
	/// It leaves the alignment, font size and text color of guiSkinModular changed for later
	/// labels.
	/// </summary>
	public virtual void TextShadowAlign (Rect r, string c, int size, Color color, TextAnchor align) {
		GUI.skin = guiSkinModular;
		GUI.skin.label.alignment = align;
		GUI.skin.label.fontSize = size;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.Label(new Rect(r.x + 1, r.y + 1, r.width, r.height), c);
		GUI.skin.label.normal.textColor = color;
		GUI.Label(r, c);
	}

//-----BILDER-------------------
	public virtual void RenderPic (Rect r, Texture2D bmp) {
		((guiScript)GetComponent(typeof(guiScript))).RenderPic(r, bmp);
	}

	public virtual void Box (Rect r, Texture2D bmpNormal) {
		((guiScript)GetComponent(typeof(guiScript))).Box(r, bmpNormal);
	}

	public virtual void BoxBorder (Rect r, Texture2D bmpNormal, int border) {
		((guiScript)GetComponent(typeof(guiScript))).BoxBorder(r, bmpNormal, border);
	}

	/// <summary>
	/// b true paints the whole screen opaque black, and false paints it half transparent; GUI.color
	/// is restored afterwards.
	/// </summary>
	public virtual void MainBackground (bool b) {
		Color c = GUI.color;
		if (b) GUI.color = Color.black;
		else GUI.color = new Color(0, 0, 0, 0.5f);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		GUI.color = c;
	}

	/// <summary>
	/// Example: i = 2 returns bmpTextures[158]; an index outside the array gives null.
	/// </summary>
	public virtual Texture2D GetFlaggeVonSprache (int i) {
		//die Flaggen folgen in bmpTextures auf die übrigen Bilder (0-155)
		if (i < 0 || 156 + i >= bmpTextures.Length) return null;
		return bmpTextures[156 + i];
	}

//-----BALKEN (Werte 0-100)-------------------
	public virtual void RenderBalkenClean (Rect r, float v) {
		Color c = GUI.color;
		GUI.color = new Color(0, 0, 0, 0.5f);
		GUI.DrawTexture(r, Texture2D.whiteTexture);
		GUI.color = Color.green;
		// v is on a 0 to 100 scale and clamped: 50 fills half the width, 150 the full width, and
		// negative values nothing.
		GUI.DrawTexture(new Rect(r.x, r.y, r.width * Mathf.Clamp01(v / 100f), r.height), Texture2D.whiteTexture);
		GUI.color = c;
	}

	public virtual void RenderBalken (Rect r, float v) {
		RenderBalkenClean(r, v);
		TextCenter(r, Mathf.RoundToInt(v).ToString(), 12, true, Color.white, Color.black);
	}

	public virtual void RenderBalkenFloat (Rect r, float v) {
		RenderBalkenClean(r, v);
		TextCenter(r, Round(v, 1).ToString(), 12, true, Color.white, Color.black);
	}

	public virtual void RenderBalkenProzent (Rect r, float v) {
		RenderBalkenClean(r, v);
		TextCenter(r, Mathf.RoundToInt(v) + "%", 12, true, Color.white, Color.black);
	}

	public virtual void RenderBalkenXP (Rect r, float v, float xp) {
		Color c = GUI.color;
		GUI.color = new Color(0, 0, 0, 0.5f);
		GUI.DrawTexture(r, Texture2D.whiteTexture);
		GUI.color = Color.yellow;
		GUI.DrawTexture(new Rect(r.x, r.y, r.width * Mathf.Clamp01(xp / 100f), r.height), Texture2D.whiteTexture);
		GUI.color = Color.green;
		GUI.DrawTexture(new Rect(r.x, r.y, r.width * Mathf.Clamp01(v / 100f), r.height), Texture2D.whiteTexture);
		GUI.color = c;
		// Example: v 40 and xp 55 draw green up to 40 percent over yellow up to 55 percent, with
		// the label "40 +15".
		TextCenter(r, Mathf.RoundToInt(v) + " +" + Round(xp - v, 1), 12, true, Color.white, Color.black);
	}

	public virtual void RenderStarsXP (Rect r, int stars, int xp) {
		//3 Sterne, die letzten xp davon sind neu dazugekommen
		for (int i = 0; i < 3; i++) {
			if (i < stars) RenderPic(new Rect(r.x + i * 32, r.y, 32, 32), bmpTextures[53]);
			else RenderPic(new Rect(r.x + i * 32, r.y, 32, 32), bmpTextures[52]);
		}
		// Of the three slots, only the first stars get the filled picture; a positive xp adds a
		// "+xp" label to their right.
		if (xp > 0) Text(new Rect(r.x + 100, r.y, 100, 32), "+" + xp, 20, true, colors[0], Color.black);
	}

//-----BUTTONS-------------------
	public virtual bool Button (Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize) {
		return ((guiScript)GetComponent(typeof(guiScript))).Button(r, c, hint, bmpNormal, bmpPressed, textSize);
	}

	public virtual bool ButtonBMP (Rect r, string hint, Texture2D bmpNormal, Texture2D bmpPressed, Texture2D picture) {
		return ((guiScript)GetComponent(typeof(guiScript))).ButtonBMP(r, hint, bmpNormal, bmpPressed, picture);
	}

	public virtual bool ButtonColor (Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, Color color) {
		return ((guiScript)GetComponent(typeof(guiScript))).ButtonColor(r, c, hint, bmpNormal, bmpPressed, textSize, color);
	}

	public virtual bool ButtonBorder (Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, int border) {
		return ((guiScript)GetComponent(typeof(guiScript))).ButtonBorder(r, c, hint, bmpNormal, bmpPressed, textSize, border);
	}

	public virtual bool ButtonQuad (Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, Texture2D icon) {
		return ((guiScript)GetComponent(typeof(guiScript))).ButtonQuad(r, c, hint, bmpNormal, bmpPressed, textSize, icon);
	}

	public virtual bool ButtonQuadCB (Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, Texture2D icon, bool check) {
		return ((guiScript)GetComponent(typeof(guiScript))).ButtonQuadCB(r, c, hint, bmpNormal, bmpPressed, textSize, icon, check);
	}

	public virtual int Slider (Rect r, int i, int min, int max) {
		return ((guiScript)GetComponent(typeof(guiScript))).Slider(r, i, min, max);
	}

//-----SEITEN-------------------
	public virtual void ResetScale () {
		// Setting the scale to zero restarts the grow animation; menu changes call this so the new
		// window opens from its center.
		sideScale = 0;
		quadScale = 0;
	}

	//a: Schliessen, b: Zurück, c: Weiter (der menuState, den der Button setzt; -1/-2: kein Button)
	public virtual void RenderSeite (Rect r, string title, int a, int b, int c, Texture2D bmp, string footer) {
		// The background scales around the page center: a 500 x 600 page at sideScale 0.5 is drawn
		// at 250 x 300, offset by 125 and 150.
		Rect r2 = r;
		r2.width *= sideScale;
		r2.height *= sideScale;
		r2.x = r.x + r.width * 0.5f - r2.width * 0.5f;
		r2.y = r.y + r.height * 0.5f - r2.height * 0.5f;
		Box(r2, bmpTextures[74]);
		if (sideScale < 0.9f) return;

		if (bmp) RenderPic(new Rect(r.x + 10, r.y + 5, 64, 64), bmp);
		SetBold();
		TextCenter(new Rect(r.x, r.y + 10, r.width, 40), title, 24, true, Color.white, Color.black);
		SetNormal();
		if (!string.IsNullOrEmpty(footer)) Text(new Rect(r.x + 15, r.y + r.height - 30, r.width - 30, 25), footer, 14, false, Color.black, Color.black);

		// A pending Escape also triggers close and is consumed here, so only the first page drawn
		// with a close button reacts to it. OnGUI clears any Escape left unused after its switch.
		if (a > -1 && (Button(new Rect(r.x + r.width - 45, r.y + 5, 40, 40), "X", tS_.hints[8], bmpTextures[28], bmpTextures[29], 20) || ifS_.key_esc)) {
			ifS_.key_esc = false;
			menuState = a;
			ResetScale();
		}
		if (b > -1 && Button(new Rect(r.x + 10, r.y + r.height - 50, 100, 40), tS_.text[20], tS_.hints[15], bmpTextures[28], bmpTextures[29], 16)) {
			menuState = b;
			ResetScale();
		}
		if (c > -1 && Button(new Rect(r.x + r.width - 110, r.y + r.height - 50, 100, 40), tS_.text[21], tS_.hints[14], bmpTextures[28], bmpTextures[29], 16)) {
			menuState = c;
			ResetScale();
		}
	}

	//wie RenderSeite, Schliessen verwirft aber das unfertige Spiel
	public virtual void RenderSeiteDestroy (Rect r, string title, int a, int b, int c, Texture2D bmp, string footer, GameObject game) {
		// The base page is drawn without a close button (-2), so only this method's own button
		// appears; closing destroys the given game object before changing the state.
		RenderSeite(r, title, -2, b, c, bmp, footer);
		if (sideScale < 0.9f) return;

		if (a > -1 && Button(new Rect(r.x + r.width - 45, r.y + 5, 40, 40), "X", tS_.hints[8], bmpTextures[28], bmpTextures[29], 20)) {
			if (game) Destroy(game);
			menuState = a;
			ResetScale();
		}
	}

//-----SONSTIGES-------------------
	public virtual void PlaySound (string s) {
		//Sounds liegen als AudioSource auf GameObjects mit ihrem Namen
		GameObject go = GameObject.Find(s);
		// A missing object or AudioSource is ignored without any message.
		if (!go) return;
		AudioSource audioSource = (AudioSource)go.GetComponent(typeof(AudioSource));
		if (audioSource) audioSource.Play();
	}

	public virtual string GetMoney (long money) {
		return lS_.GetMoney(money);
	}

	/// <summary>
	/// The cast drops the fraction toward zero, so 1234.9 formats as "1,234".
	/// </summary>
	public virtual string GetMoney (float money) {
		return lS_.GetMoney((long)money);
	}

	/// <summary>
	/// Example: year 3, month 7 and week 2 give "Y3 M7 W2".
	/// </summary>
	public virtual string GetDatum (int jahr, int monat, int woche) {
		return "Y" + jahr + " M" + monat + " W" + woche;
	}

	//Testversion
	public virtual bool GetDemo () {
		// Returns true here, so the demo end in NeuesJahr is active.
		return true;
	}

	/// <summary>
	/// Rounds to the given number of decimals: 2.3456 with 2 digits becomes 234.56, rounds to 235
	/// and gives 2.35. Mathf.Round sends an exact .5 to the even neighbour.
	/// </summary>
	public virtual float Round (float f, int digits) {
		float m = Mathf.Pow(10, digits);
		return Mathf.Round(f * m) / m;
	}
}
