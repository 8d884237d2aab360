/*
 * Models one game project in the simulation: its development, its release, its reviews and its
 * weekly sales. It also draws the game's modal screens with Unity's immediate-mode GUI.
 * StartDevelopment picks the first enabled feature, and Entwicklung is then fed progress and walks
 * through the feature flags until GameFertigStellen marks the game done. After that, Update opens
 * the finish, review and end-of-sales screens by setting menuState, and UpdateGUI dispatches that
 * value to a GUI_ method every frame. UpdateVerkauf is the weekly step that turns scores, extras,
 * trends, platforms, publisher, price and age into units, money, fans and subscribers. Shared
 * state lives on the mainScript and textScript components of the object named Main, while other
 * games, engines, platforms and publishers are looked up by object names made of a prefix plus an
 * ID. Start or InitNewGame sets mS_, but only Start sets tS_, so the GUI methods depend on Start
 * having run.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The lifecycle flags are set in a fixed order: startDevelopment, then fertig, then
/// veroeffentlicht, then review, then verkaufEnde. Each step in Update checks that the previous
/// flag is true and its own flag is still false, so each step runs once per game.
/// </summary>
[Serializable]
public class gameScript : MonoBehaviour
{
	public int ID;
	public Boolean playerGame;
	/// <summary>
	/// Compared against characterScript.roomID in GUI_XP to choose which characters show and
	/// receive experience for this game. The default of -1 means no room.
	/// </summary>
	public  int roomID = -1;
	public Boolean startDevelopment;
	public string gameName = String.Empty;
	/// <summary>
	/// Indexes mS_.devKostenTyp in CalculateDevCosts. A value of 1 switches on the subscription
	/// branches: abos, feature 16 kept on in KillFeature, review exit state 99 and the extra
	/// subscription rows in the revenue screens.
	/// </summary>
	public  int typ;
	/// <summary>
	/// For thema, maingenre, subgenre, lizenz, engine and kopierschutz, -1 means none is chosen.
	/// Code that indexes mS_ arrays with these values guards on -1 first, except where noted.
	/// </summary>
	public  int thema = -1;
	public  int maingenre = -1;
	public  int subgenre = -1;
	public  int lizenz = -1;
	public  int engine = -1;
	public  int kopierschutz = -1;
	public  int devKosten;
	/// <summary>
	/// Four platform slots, which InitNewGame sets to -1 (empty). A filled slot holds a platform ID
	/// that is resolved as the object named "PLATFORM_"+ID or through mS_.lS_.FindPlatform.
	/// </summary>
	public int[] platform = new int[4];
	/// <summary>
	/// The five slider values start at 5. CalcReview compares each one with the genre target from
	/// GetEinstellung and subtracts 0.33 points of overall score per unit of distance.
	/// </summary>
	public float gameplay_grafik = 5.0f;
	public float story_spiellaenge = 5.0f;
	public float atmosphaere_funktionen = 5.0f;
	public float spieltiefe_einsteigerfreundlichkeit = 5.0f;
	public float coregamer_casual = 5.0f;
	/// <summary>
	/// Each index matches mS_.featuresCosts and mS_.forschungsPoints_Features. SetFeature keeps
	/// several index groups mutually exclusive, and development visits the enabled indices in
	/// ascending order.
	/// </summary>
	public bool[] features = new bool[41];
	/// <summary>
	/// Set to 1 by StartDevelopment when GetGenreKombination accepts the main/sub pair. It adds 5
	/// to the overall score in CalcReview and 1000 sales points per week in UpdateVerkauf.
	/// </summary>
	public  int guteGenreKombie;
	public  bool fertig;
	public  bool veroeffentlicht;
	/// <summary>
	/// -1 means self-published. In that case sales draw on lagerbestand and warteliste and earn
	/// punkte*preis; with a publisher, sales earn punkte*anteil and skip stock handling.
	/// </summary>
	public int publisherID = -1;
	public  bool review;
	public  bool verkaufEnde;
	/// <summary>
	/// Ten language flags. CalculateDevCosts, UpdateVerkauf and GetSprachen read only the first
	/// mS_.anzSprachen of them, and InitNewGame turns index 0 on.
	/// </summary>
	public bool[] sprache = new bool[10];
	/// <summary>
	/// ID of another game, looked up as "GAME_"+ID. That game's overall score scales this game's
	/// weekly sales.
	/// </summary>
	public  int nachfolgerID = -1;
	public  int income;
	/// <summary>
	/// Running total of engine royalties from UpdateVerkauf. It is not taken from money there; the
	/// profit rows subtract it for display.
	/// </summary>
	public  int engineabgabe;
	public  int ausgaben_produktion;
	/// <summary>
	/// lagerbestand is units in stock and warteliste is unmet demand carried into the next week.
	/// Both are used only for self-published games.
	/// </summary>
	public  int lagerbestand;
	public  int warteliste;
	public  int fertigeFeatures;
	/// <summary>
	/// Progress needed to finish the current feature. SetNextFeature sets it to half the feature's
	/// research points, and Entwicklung and GetFortschritt compare aktFortschritt against it.
	/// </summary>
	public float needPoints;
	/// <summary>
	/// Added to weekly sales points and also picks a sales multiplier band. Each sales week with
	/// marketing above 0 reduces it by 100.
	/// </summary>
	public float marketing;
	/// <summary>
	/// Weeks of delay chosen in GUI_VeroeffentlichungsDatum, between 0 and 24. UpdateVerkauf counts
	/// it down before any sales week is recorded.
	/// </summary>
	public  int wochen_bis_veroeffentlicht;
	/// <summary>
	/// Used both as the case number in the subscriber-growth switch (0 to 15) and as the money
	/// earned per subscriber in the monthly payment.
	/// </summary>
	public  int abopreis;
	public  int abos;
	/// <summary>
	/// The _Show fields are display values that Update moves 5% toward the real counts each frame.
	/// </summary>
	public float abos_Show;
	public  int income_abos;
	public  int teil = 1;
	/// <summary>
	/// The default of 19 is the price whose sales multiplier in UpdateVerkauf is exactly 1.0. The
	/// slider in GUI_Packung limits it to 9–29.
	/// </summary>
	public  int preis = 19;
	/// <summary>
	/// Per-unit cost of the box and extras, stored when GUI_Packung is confirmed.
	/// </summary>
	public  int produktionskosten;
	/// <summary>
	/// Each extra flag adds sales points in UpdateVerkauf, adds per-unit cost in GUI_Packung and
	/// counts toward the five-extras bonus line in GUI_Review.
	/// </summary>
	public  bool anleitung_sw;
	public  bool anleitung_bunt;
	public  bool tshirt;
	public  bool poster;
	public  bool aufkleber;
	public  bool ballon;
	public  bool karten;
	public  bool kugelschreiber;
	public  int gewichtung_grafik;
	public  int gewichtung_sound;
	public  int gewichtung_technik;
	public  int gewichtung_gameplay;
	/// <summary>
	/// Date of completion, stamped by GameFertigStellen and shown on the review page.
	/// </summary>
	public  int jahr;
	public  int monat;
	public  int woche;
	public  int wochenImVerkauf;
	public  int verkauftDieseWoche;
	public float verkauftDieseWoche_Show;
	public  int verkauftInsgesamt;
	public float verkauftInsgesamt_Show;
	/// <summary>
	/// Rolling chart of the last 17 weekly sales. UpdateVerkauf pushes a 0 each week, and Update
	/// overwrites the newest entry with the smoothed weekly value so that bar grows in.
	/// </summary>
	public UnityScript.Lang.Array verkauftArray = new UnityScript.Lang.Array();
	/// <summary>
	/// aktFeature is the feature index currently in development, and aktFortschritt is the progress
	/// accumulated on it.
	/// </summary>
	public  int aktFeature;
	public float aktFortschritt;
	public  float wertungGesamt;
	public float wertungGrafik;
	public float wertungSound;
	public float wertungSteuerung;
	public float pointsBugs;
	/// <summary>
	/// These points accumulate in Entwicklung as features finish and drive the review, the sales
	/// base and the screenshot chosen.
	/// </summary>
	public float pointsGrafik;
	public float pointsSound;
	public float pointsTechnik;
	public float pointsGameplay;
	/// <summary>
	/// Genre index constants 0–15. GetGenreKombination compares the subgenre against them, in the
	/// same numbering as the maingenre switch cases.
	/// </summary>
	[HideInInspector]public  int geschick = 0;
	[HideInInspector]public  int arcade = 1;
	[HideInInspector]public  int denkspiel = 2;
	[HideInInspector]public  int jump_n_run = 3;
	[HideInInspector]public  int rpg = 4;
	[HideInInspector]public  int adventure = 5;
	[HideInInspector]public  int strategie = 6;
	[HideInInspector]public  int sport = 7;
	[HideInInspector]public  int kampf = 8;
	[HideInInspector]public  int sim = 9;
	[HideInInspector]public  int wisim = 10;
	[HideInInspector]public  int aufbau = 11;
	[HideInInspector]public  int rts = 12;
	[HideInInspector]public  int ego = 13;
	[HideInInspector]public  int third = 14;
	[HideInInspector]public  int movie = 15;
	/// <summary>
	/// mS_ and tS_ point to components on the object named Main, set in Start. myES_ caches this
	/// game's engine once Update or ActivateAllFeatures finds it.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	public engineScript myES_;
	/// <summary>
	/// Screen state dispatched by UpdateGUI. A value of 0 means no screen for this game.
	/// </summary>
	[HideInInspector]public  int menuState;
	private Vector2 scrollPublisher;
	private Vector2 scrollXP;
	/// <summary>
	/// buffer_scroll1 is the scroll content height used by the next frame. Both GUI_PublisherSuchen
	/// and GUI_XP write it.
	/// </summary>
	private int buffer_scroll1;
	private int buffer_scroll2;
	private int buffer_scroll3;
	private int buffer_scroll4;
	[HideInInspector]public  bool showGame;
	[HideInInspector]public  float showGameY;
	/// <summary>
	/// Animated values shown in GUI_Review. Each frame moves them 1% toward the wertung scores.
	/// </summary>
	private float bewGrafik;
	private float bewSound;
	private float bewSteuerung;
	private float bewGesamt;
	[HideInInspector]public  int reviewMenuState;
	/// <summary>
	/// Animated values shown in GUI_VerkaufEnde. Each frame moves them 3% toward the real totals.
	/// </summary>
	private float buf_wochenImVerkauf;
	private float buf_verkauftInsgesamt;
	private float buf_devKosten;
	private float buf_umsatz;
	private float buf_ausgaben_produktion;
	private float buf_engineabgabe;
	private float buf_umsatz_abos;
	/// <summary>
	/// Flags set to 1 by CheckXP when a platform, genre or theme gained a star from this game.
	/// GUI_XP shows only flagged entries.
	/// </summary>
	private int[] xp_platform = new int[4];
	private int xp_maingenre = -1;
	private int xp_subgenre = -1;
	private int xp_thema = -1;
	/// <summary>
	/// xpTimer counts seconds on the experience screen, xpNR is how many entries are revealed so
	/// far, and xpEnd is set once the last one has appeared.
	/// </summary>
	private float xpTimer;
	private int xpNR;
	private Boolean xpEnd;

    // ----------------------------
    // start
	// ----------------------------
	
    public virtual void  Start()
	{
		// Both components sit on the single object named Main, and most methods here dereference
		// them without a null check.
		mS_ = ((mainScript)(GameObject.Find("Main").GetComponent(typeof(mainScript))));
		tS_ = ((textScript)(GameObject.Find("Main").GetComponent(typeof(textScript))));
		// Only fills in a default name when none was set, so a name given before Start is kept.
		if(gameName.Length <= 0)gameName = mS_.tS_.text[3]+mS_.gameNummer;
	}

    // ----------------------------
    // StartDevelopment
	// ----------------------------
	
    public virtual void  StartDevelopment()
	{
		// Entwicklung ignores progress until this flag is true.
		startDevelopment = true;
		// Uses up one unit of the chosen license from the shared counter in mS_.
		if(lizenz>-1)mS_.lizenz[lizenz]--;
		if(subgenre>-1)
		{
			// Only checked when a subgenre exists. Otherwise guteGenreKombie keeps its prior
			// value, 0 for a new game.
			guteGenreKombie = GetGenreKombination(maingenre, subgenre);
		}
		// Finds the first enabled feature at or after aktFeature and sets needPoints for it. If no
		// feature is enabled, this completes the game at once.
		SetNextFeature();
		// The whole development cost is paid up front, so CalculateDevCosts must be current when
		// this runs.
		mS_.money = mS_.money-devKosten;
	}

    // ----------------------------
    // InitNewGame
	// ----------------------------
	
    public virtual void  InitNewGame()
	{
		// Needed because InitNewGame can run before Start has filled mS_.
		mS_ = ((mainScript)(GameObject.Find("Main").GetComponent(typeof(mainScript))));
		gameName = mS_.tS_.text[3]+mS_.gameNummer;
		// Unity's integer Random.Range excludes the maximum, so the ID falls between 1 and
		// 99999998.
		ID = UnityEngine.Random.Range(1, 99999999);
		// Renaming the object lets other code find this game as "GAME_"+ID, for example through
		// nachfolgerID in UpdateVerkauf.
		name =  "GAME_"+ID;
		platform[0] = -1;
		platform[1] = -1;
		platform[2] = -1;
		platform[3] = -1;
		gameplay_grafik = 5;
		story_spiellaenge = 5;
		atmosphaere_funktionen = 5;
		spieltiefe_einsteigerfreundlichkeit = 5;
		coregamer_casual = 5;
        // Copies the engine's feature flags through SetFeature, so the engine field must already
        // be set; it also recalculates the cost.
        ActivateAllFeatures();

		sprache[0] = true;
		CalculateDevCosts();
	}

    // ----------------------------
    // SetNextFeature
	// ----------------------------
	
    public virtual int SetNextFeature()
	{
		// Scanning starts at aktFeature, not 0, so finished features are skipped. Entwicklung
		// increments aktFeature before calling, so the finished feature is not picked again.
		for(int t=aktFeature;t<mS_.anzFeatures;t++)
		{
			if(features[t] == true)
			{
				aktFortschritt = 0;
				aktFeature = t;
				// For example, a feature with 400 research points needs 200 progress in this game.
				needPoints = mS_.forschungsPoints_Features[t]*0.5f;
				return aktFeature;
			}
		}
		// Reached when no enabled feature remains. Entwicklung then still increments
		// fertigeFeatures after this returns.
		GameFertigStellen();
		return 0;
	}

    // ----------------------------
    // UpdateGUI
	// ----------------------------
	
    public virtual void  UpdateGUI()
	{
		// 1 is the finish screen, 2 the publisher list, 3 experience, 4 review, 5 end of sales, 6
		// revenue and 7/8 packaging. 8 locks the extras while stock remains. 9 is the development
		// report, 10 the release delay, 11 the discard confirmation and 12 engine royalties.
		switch(menuState)
		{
			case 0:
				break;
			case 1:
				GUI_GameFertig();
				break;
			case 2:
				GUI_PublisherSuchen();
				break;
			case 3:
				GUI_XP();
				break;
			case 4:
				GUI_Review();
				break;
			case 5:
				GUI_VerkaufEnde();
				break;
			case 6:
				GUI_ShowUmsatz();
				break;
			case 7:
				GUI_Packung();
				break;
			case 8:
				GUI_Packung();
				break;
			case 9:
				GUI_Entwicklungsbericht();
				break; 
			case 10:
				GUI_VeroeffentlichungsDatum();
				break; 
			case 11:
				GUI_Wirklich_Game_verwerfen();
				break; 
			case 12:
				GUI_ShowEngineUmsatzbeteiligung();
				break; 
		}
	}

    // ----------------------------
    // Update
	// ----------------------------
	
    public virtual void  Update()
	{
		// Looks up the engine by name each frame until it is found, because the engine object may
		// be created after this game.
		if(myES_ == null)
		{
			GameObject go_ = GameObject.Find("ENGINE_"+engine);
			if(go_)myES_ = ((engineScript)(go_.GetComponent(typeof(engineScript))));
		}
		
		// Advanced before the early return below, because the experience screen itself keeps
		// mS_.menuState above 0.
		if(menuState == 3)xpTimer+= Time.deltaTime;
		// While any main menu is open, no game changes state here. Opening a dialog sets
		// mS_.menuState to 29, so only one game's dialog can start at a time.
		if(mS_.menuState > 0)return;
		
		// Completion marks the game as released immediately. Only player games get the finish
		// screen; computer games go straight to review on a later frame.
		if(fertig == true && veroeffentlicht == false && menuState == 0)
		{
			veroeffentlicht = true;
			if(playerGame == true)
			{
				menuState = 1;
				mS_.menuState = 29;
				mS_.ResetScale();
				mS_.PlaySound("SoundFanfare");
			}
		}
		// Requires menuState 0, so for player games the review waits until the finish, publisher
		// and experience screens have closed.
		if(veroeffentlicht == true && review == false && menuState == 0)
		{
			CalcReview();
			review = true;
			if(playerGame == true)
			{
				menuState = 4;
				reviewMenuState = 0;
				// For subscription games the review closes into main menu 99 with this game
				// selected, instead of the normal state 0.
				if(typ == 1)
				{
					reviewMenuState = 99;
					mS_.mmoS_.selectedMMOGame = ID;
				}
				mS_.menuState = 29;
				mS_.ResetScale();
			}
		}
		// Sales end after more than three weeks on sale, once the week sold nothing and there is
		// no waiting list and no subscriber left.
		if(veroeffentlicht == true && verkaufEnde == false && wochenImVerkauf > 3 && warteliste <= 0 && verkauftDieseWoche <= 0 && abos <= 0)
		{
			verkaufEnde = true;
			if(playerGame == true)
			{
				menuState = 5;
				mS_.menuState = 29;
				mS_.ResetScale();
				mS_.PlaySound("SoundGameRemove");
			}
			// Computer games whose engine is self-made and marked for sale open the engine royalty
			// screen instead of the end-of-sales screen.
			if(!playerGame)
			{
				GameObject go_ = GameObject.Find("ENGINE_"+engine);
				if(go_)
				{
					engineScript tempES_ = ((engineScript)(go_.GetComponent(typeof(engineScript))));
					if(tempES_ && tempES_.eigenproduktion == true && tempES_.engineVerkaufen == true)
					{
						menuState = 12;
						mS_.menuState = 29;
						mS_.ResetScale();
					}
				}
			}
		}
		if(veroeffentlicht == true)
		{
			// Moves 5% of the remaining gap per frame. From 0 toward 1000, the value is 50 after
			// one frame and about 97.5 after two.
			verkauftDieseWoche_Show = Mathf.Lerp(verkauftDieseWoche_Show, verkauftDieseWoche, 0.05f);
			verkauftInsgesamt_Show = Mathf.Lerp(verkauftInsgesamt_Show, verkauftInsgesamt, 0.05f);
			abos_Show = Mathf.Lerp(abos_Show, abos, 0.05f);
			// Replaces only the newest chart bar, so older weeks keep their final values.
			if(verkauftArray.length > 0){verkauftArray[verkauftArray.length-1] = verkauftDieseWoche_Show;}
		}
	}

    // ----------------------------
    // CalcReview
	// ----------------------------

	public virtual void  CalcReview()
	{
		// Clears all scores so a second call, as from GUI_GameFertig and then Update, starts
		// fresh, though the random parts can differ.
		wertungGrafik = 0;
		wertungSound = 0;
		wertungSteuerung = 0;
		wertungGesamt = 0;
		// Year plus fraction of the year from mS_, capped at 30. For example, jahr 10 and monat 6
		// give 10.5.
		float tempfloat = mS_.jahr+(mS_.monat/12.0f);
		if(tempfloat > 30)tempfloat = 30;
		// Higher difficulty raises the divisor. At difficulty 1 and 10.5 years, pointsGrafik 210
		// gives 210/5.25 = 40.
		switch(mS_.schwierigkeit)
		{
		case 0:
			wertungGrafik = pointsGrafik /  (tempfloat * 0.35f);
			wertungSound = pointsSound /  (tempfloat * 0.35f);
			wertungSteuerung = pointsTechnik /  (tempfloat * 0.35f);
			break;
		case 1:
			wertungGrafik = pointsGrafik /  (tempfloat * 0.5f);
			wertungSound = pointsSound /  (tempfloat * 0.5f);
			wertungSteuerung = pointsTechnik /  (tempfloat * 0.5f);
			break;
		case 2:
			wertungGrafik = pointsGrafik /  (tempfloat * 0.6f);
			wertungSound = pointsSound /  (tempfloat * 0.6f);
			wertungSteuerung = pointsTechnik /  (tempfloat * 0.6f);
			break;
		}

		// Genre-specific weights of the three sub-scores. Most rows sum to 1 and the 0.33 rows to
		// 0.99. Genre 2 with 40/40/80 gives 4+4+64 = 72.
		switch(maingenre)
		{
		case 0:
			wertungGesamt = (wertungGrafik*0.2f)+(wertungSound*0.2f)+(wertungSteuerung*0.6f);
			break;
		case 1:
			wertungGesamt = (wertungGrafik*0.33f)+(wertungSound*0.33f)+(wertungSteuerung*0.33f);
			break;
		case 2:
			wertungGesamt = (wertungGrafik*0.1f)+(wertungSound*0.1f)+(wertungSteuerung*0.8f);
			break;
		case 3:
			wertungGesamt = (wertungGrafik*0.33f)+(wertungSound*0.33f)+(wertungSteuerung*0.33f);
			break;
		case 4:
			wertungGesamt = (wertungGrafik*0.2f)+(wertungSound*0.2f)+(wertungSteuerung*0.6f);
			break;
		case 5:
			wertungGesamt = (wertungGrafik*0.4f)+(wertungSound*0.2f)+(wertungSteuerung*0.4f);
			break;
		case 6:
			wertungGesamt = (wertungGrafik*0.2f)+(wertungSound*0.2f)+(wertungSteuerung*0.6f);
			break;
		case 7:
			wertungGesamt = (wertungGrafik*0.4f)+(wertungSound*0.3f)+(wertungSteuerung*0.3f);
			break;
		case 8:
			wertungGesamt = (wertungGrafik*0.35f)+(wertungSound*0.3f)+(wertungSteuerung*0.35f);
			break;
		case 9:
			wertungGesamt = (wertungGrafik*0.33f)+(wertungSound*0.33f)+(wertungSteuerung*0.33f);
			break;
		case 10:
			wertungGesamt = (wertungGrafik*0.25f)+(wertungSound*0.1f)+(wertungSteuerung*0.65f);
			break;
		case 11:
			wertungGesamt = (wertungGrafik*0.4f)+(wertungSound*0.2f)+(wertungSteuerung*0.4f);
			break;
		case 12:
			wertungGesamt = (wertungGrafik*0.4f)+(wertungSound*0.2f)+(wertungSteuerung*0.4f);
			break;
		case 13:
			wertungGesamt = (wertungGrafik*0.5f)+(wertungSound*0.25f)+(wertungSteuerung*0.25f);
			break;
		case 14:
			wertungGesamt = (wertungGrafik*0.5f)+(wertungSound*0.25f)+(wertungSteuerung*0.25f);
			break;
		case 15:
			wertungGesamt = (wertungGrafik*0.5f)+(wertungSound*0.3f)+(wertungSteuerung*0.2f);
			break;
		}

		// Scores below 1 are replaced by a random 1–6, since integer Random.Range(0,6) gives 0 to
		// 5.
		if(wertungGesamt < 1)wertungGesamt = 1+UnityEngine.Random.Range(0,6);
		if(wertungGrafik < 1)wertungGrafik = 1+UnityEngine.Random.Range(0,6);
		if(wertungSound < 1)wertungSound = 1+UnityEngine.Random.Range(0,6);
		if(wertungSteuerung < 1)wertungSteuerung = 1+UnityEngine.Random.Range(0,6);

		// The cap applies before the bonuses below, so the genre combination, genre stars and
		// theme stars can push the total past 88.
		if(wertungGesamt > 88)wertungGesamt = 88;
		if(guteGenreKombie > 0)wertungGesamt+=5;
		// Star counts reach at most 3 through CheckXP, so each of these adds up to 3 points. thema
		// is indexed without a -1 check.
		wertungGesamt+= mS_.stars_Genre[maingenre];
		wertungGesamt+= mS_.stars_Themen[thema];

		int tempint;
		float tempfloat2;
		// Each slider's distance from the genre target costs 0.33. Genre 0 targets 1 on axis 0, so
		// the default slider of 5 costs 4*0.33 = 1.32.
		tempint = GetEinstellung(0,maingenre);
		tempfloat2 = Mathf.Abs(gameplay_grafik - tempint);
		wertungGesamt -= tempfloat2*0.33f;
		tempint = GetEinstellung(1,maingenre);
		tempfloat2 = Mathf.Abs(story_spiellaenge - tempint);
		wertungGesamt -= tempfloat2*0.33f;
		tempint = GetEinstellung(2,maingenre);
		tempfloat2 = Mathf.Abs(atmosphaere_funktionen - tempint);
		wertungGesamt -= tempfloat2*0.33f;
		tempint = GetEinstellung(3,maingenre);
		tempfloat2 = Mathf.Abs(spieltiefe_einsteigerfreundlichkeit - tempint);
		wertungGesamt -= tempfloat2*0.33f;
		tempint = GetEinstellung(4,maingenre);
		tempfloat2 = Mathf.Abs(coregamer_casual - tempint);
		wertungGesamt -= tempfloat2*0.33f;

		// Any sub-score above 90 first becomes 89–92, because Random.Range(-2,2) gives -2 to 1.
		if(wertungGrafik > 90)wertungGrafik = 91+ UnityEngine.Random.Range(-2,2);
		if(wertungSound > 90)wertungSound = 91+ UnityEngine.Random.Range(-2,2);
		if(wertungSteuerung > 90)wertungSteuerung = 91+ UnityEngine.Random.Range(-2,2);
		
		// Random.Range(0,10) > 4 holds for 5 of 10 values, so each of these re-rolls happens half
		// the time.
		if(UnityEngine.Random.Range(0,10) > 4 )
		{
			// Only values still above 90 after the previous step are re-rolled here, into 90–94.
			if(wertungGrafik > 90)wertungGrafik = 90+ UnityEngine.Random.Range(0,5);
			if(wertungSound > 90)wertungSound = 90+ UnityEngine.Random.Range(0,5);
			if(wertungSteuerung > 90)wertungSteuerung = 90+ UnityEngine.Random.Range(0,5);
		}
		
		if(UnityEngine.Random.Range(0,10) > 4 )
		{
			// Values above 93 can be re-rolled once more, into 90–99.
			if(wertungGrafik > 93)wertungGrafik = 90+ UnityEngine.Random.Range(0,10);
			if(wertungSound > 93)wertungSound = 90+ UnityEngine.Random.Range(0,10);
			if(wertungSteuerung > 93)wertungSteuerung = 90+ UnityEngine.Random.Range(0,10);
		}
		// An overall score of 99 or more becomes 96–98, so 99 itself is never kept from this
		// branch.
		if(wertungGesamt >= 99)wertungGesamt = 96+ UnityEngine.Random.Range(0,3);
		if(wertungGesamt > 99)wertungGesamt = 99;
		
		if(wertungGrafik > 99)wertungGrafik = 99;
		if(wertungSound > 99)wertungSound = 99;
		if(wertungSteuerung > 99)wertungSteuerung = 99;
	}

    // ----------------------------
    // UpdateVerkauf
	// ----------------------------
	
    public virtual void  UpdateVerkauf()
	{
		// This local engine reference shadows the field. It is found again below each week and is
		// used for the royalty calculation.
		engineScript myES_ = null;
		if(veroeffentlicht == false)return;
		if(verkaufEnde == true)return;
		int tempint2 = 0;
		// A chosen release delay burns one week per call without recording sales or advancing
		// wochenImVerkauf.
		if(wochen_bis_veroeffentlicht > 0)
		{
			wochen_bis_veroeffentlicht--;
			return;
		}
		wochenImVerkauf++;
		int punkte = 0;
		GameObject go_ = GameObject.Find("ENGINE_"+engine);
		if(go_)myES_ = ((engineScript)(go_.GetComponent(typeof(engineScript))));
		// The base mixes a small random term, 1000 points per elapsed year, all development points
		// and ten times each review sub-score.
		punkte = UnityEngine.Random.Range(1, 20);
		punkte+= mS_.jahr*1000;
		punkte = (int)(punkte+pointsGrafik);
		punkte = (int)(punkte+pointsSound);
		punkte = (int)(punkte+pointsTechnik);
		punkte = (int)(punkte+pointsGameplay);
		punkte = (int)(punkte+(wertungGrafik*10));
		punkte = (int)(punkte+(wertungSound*10));
		punkte = (int)(punkte+(wertungSteuerung*10));
		// Extras add fixed points; the t-shirt is worth the most at 500.
		if(anleitung_sw == true)punkte+=100;
		if(anleitung_bunt == true)punkte+=200;
		if(tshirt == true)punkte+=500;
		if(poster == true)punkte+=100;
		if(aufkleber == true)punkte+=100;
		if(ballon == true)punkte+=100;
		if(karten == true)punkte+=100;
		if(kugelschreiber == true)punkte+=100;
		if(lizenz != -1)
		{
			// License popularity and copy-protection strength are per-index tables in mS_,
			// weighted 20 and 10 points.
			punkte += mS_.lizenz_beliebtheit[lizenz]*20;
		}
		punkte = (int)(punkte+marketing);
		if(kopierschutz != -1)
		{
			punkte += mS_.kopierschutz_leistung[kopierschutz]*10;
		}
		for(tempint2 = 0;tempint2<mS_.anzSprachen;tempint2++)
		{
			if(sprache[tempint2] == true)punkte+=50;
		}
		if(guteGenreKombie > 0)punkte+=1000;
		// Every 100 fans add one point.
		punkte = (int)(punkte+(mS_.fans*0.01f));
		// The overall score enters cubed. A score of 80 adds 512000/50 = 10240 points, while 40
		// adds 1280.
		punkte = (int)(punkte+(wertungGesamt*wertungGesamt*wertungGesamt/50));
		// A trend theme and a trend main genre each multiply by 1.3 and stack to 1.69. A trend
		// subgenre gives 1.1.
		if(thema == mS_.trendThema)punkte = (int)(punkte*1.3f);
		if(maingenre == mS_.trendGenre)punkte = (int)(punkte*1.3f);
		if(subgenre == mS_.trendGenre)punkte = (int)(punkte*1.1f);
		// The linked game's overall score scales sales. The thresholds stack, so below 20 gives
		// 0.9³ ≈ 0.73 and 90 or more gives 1.1³ ≈ 1.33.
		if(nachfolgerID != -1)
		{
			GameObject goTemp = GameObject.Find("GAME_"+nachfolgerID);
			gameScript gSTemp = ((gameScript)(goTemp.GetComponent(typeof(gameScript))));
			if(gSTemp.wertungGesamt < 40)punkte = (int)(punkte*0.9f);
			if(gSTemp.wertungGesamt < 30)punkte = (int)(punkte*0.9f);
			if(gSTemp.wertungGesamt < 20)punkte = (int)(punkte*0.9f);
			if(gSTemp.wertungGesamt >= 70)punkte = (int)(punkte*1.1f);
			if(gSTemp.wertungGesamt >= 80)punkte = (int)(punkte*1.1f);
			if(gSTemp.wertungGesamt >= 90)punkte = (int)(punkte*1.1f);

		}

		// The band of the game's own score picks a multiplier, from 0.3 below 10 up to 7 at 97 or
		// more.
		if(wertungGesamt >= 0 && wertungGesamt < 10)punkte = (int)(punkte*0.3f);
		if(wertungGesamt >= 10 && wertungGesamt < 20)punkte = (int)(punkte*0.4f);
		if(wertungGesamt >= 20 && wertungGesamt < 30)punkte = (int)(punkte*0.7f);
		if(wertungGesamt >= 30 && wertungGesamt < 40)punkte = (int)(punkte*0.9f);
		if(wertungGesamt >= 40 && wertungGesamt < 50)punkte = (int)(punkte*1.1f);
		if(wertungGesamt >= 60 && wertungGesamt < 70)punkte = (int)(punkte*1.3f);
		if(wertungGesamt >= 70 && wertungGesamt < 80)punkte = (int)(punkte*1.6f);
		if(wertungGesamt >= 80 && wertungGesamt < 90)punkte = punkte*2;
		if(wertungGesamt >= 90 && wertungGesamt < 95)punkte = (int)(punkte*3.5f);
		if(wertungGesamt >= 95 && wertungGesamt < 97)punkte = punkte*5;
		if(wertungGesamt >= 97)punkte = punkte*7;
		// Age factor that rises by 0.03 per year from 0.3 in year 0 to 1.02 from year 24 on. Year
		// 10 gives 0.6.
		switch(mS_.jahr)
		{
		case 0:
			punkte=(int)(punkte*0.3f);
			break;
		case 1:
			punkte=(int)(punkte*0.33f);
			break;
		case 2:
			punkte=(int)(punkte*0.36f);
			break;
		case 3:
			punkte=(int)(punkte*0.39f);
			break;
		case 4:
			punkte=(int)(punkte*0.42f);
			break;
		case 5:
			punkte=(int)(punkte*0.45f);
			break;
		case 6:
			punkte=(int)(punkte*0.48f);
			break;
		case 7:
			punkte=(int)(punkte*0.51f);
			break;
		case 8:
			punkte=(int)(punkte*0.54f);
			break;
		case 9:
			punkte=(int)(punkte*0.57f);
			break;
		case 10:
			punkte=(int)(punkte*0.6f);
			break;
		case 11:
			punkte=(int)(punkte*0.63f);
			break;
		case 12:
			punkte=(int)(punkte*0.66f);
			break;
		case 13:
			punkte=(int)(punkte*0.69f);
			break;
		case 14:
			punkte=(int)(punkte*0.72f);
			break;
		case 15:
			punkte=(int)(punkte*0.75f);
			break;
		case 16:
			punkte=(int)(punkte*0.78f);
			break;
		case 17:
			punkte=(int)(punkte*0.81f);
			break;
		case 18:
			punkte=(int)(punkte*0.84f);
			break;
		case 19:
			punkte=(int)(punkte*0.87f);
			break;
		case 20:
			punkte=(int)(punkte*0.9f);
			break;
		case 21:
			punkte=(int)(punkte*0.93f);
			break;
		case 22:
			punkte=(int)(punkte*0.96f);
			break;
		case 23:
			punkte=(int)(punkte*0.99f);
			break;
		case 24:
			punkte=(int)(punkte*1.02f);
			break;
		default:
			punkte=(int)(punkte*1.02f);
			break;
		}
		GameObject tempGO = null;
		platformScript tempPS = null;
		float marktanteil = 0;
		// Sums the market share of each filled slot, then scales points by that percentage. Two
		// platforms with 20 and 15 give ×0.35.
		for(tempint2=0;tempint2<4;tempint2++)
		{
			if(platform[tempint2] > 0)
			{
				tempGO = GameObject.Find("PLATFORM_"+platform[tempint2]);
				tempPS = ((platformScript)(tempGO.GetComponent(typeof(platformScript))));
				marktanteil+=tempPS.marketshare;
			}
		}
		punkte = (int)(punkte*marktanteil/100.0f);
		publisherScript pS_ = null;
		if(publisherID != -1)
		{
			GameObject go = GameObject.Find("PUBLISHER_"+publisherID);
			if(go)
			{
				pS_ = ((publisherScript)(go.GetComponent(typeof(publisherScript))));
				if(pS_)
				{
					// Each point of publisher dominance adds 10%, so 2 gives ×1.2. A publisher
					// genre other than the main genre then costs 30%.
					punkte = (int)(punkte*(1.0f+(pS_.marktDominanz*0.1f)));
					if(maingenre != pS_.genre)punkte = (int)(punkte*0.7f);
					if(subgenre == pS_.genre)punkte = (int)(punkte*1.1f);
				}
			}
		}
		// A marketing budget picks a band from ×1.2 to ×1.7 and then an extra ×1.2 on top. 1500
		// gives 1.3*1.2 = 1.56 and leaves 1400 for next week.
		if(marketing > 0)
		{
			if(marketing < 1000)punkte = (int)(punkte*1.2f);
			if(marketing >= 1000 && marketing < 2000)punkte = (int)(punkte*1.3f);
			if(marketing >= 2000 && marketing < 3000)punkte = (int)(punkte*1.4f);
			if(marketing >= 3000 && marketing < 4000)punkte = (int)(punkte*1.5f);
			if(marketing >= 4000 && marketing < 5000)punkte = (int)(punkte*1.6f);
			if(marketing >= 5000)punkte = (int)(punkte*1.7f);
			marketing-=100;
			punkte = (int)(punkte*1.2f);
		}


		// Price factor from ×2 at 9 down to ×0.4 at 29. The default price of 19 leaves points
		// unchanged.
		switch(preis)
		{
			case 9:
				punkte = punkte*2;
				break; 
			case 10:
				punkte = (int)(punkte*1.9f);
				break; 
			case 11:
				punkte = (int)(punkte*1.8f);
				break; 
			case 12:
				punkte = (int)(punkte*1.7f);
				break; 
			case 13:
				punkte = (int)(punkte*1.6f);
				break; 
			case 14:
				punkte = (int)(punkte*1.5f);
				break; 
			case 15:
				punkte = (int)(punkte*1.4f);
				break; 
			case 16:
				punkte = (int)(punkte*1.3f);
				break; 
			case 17:
				punkte = (int)(punkte*1.2f);
				break; 
			case 18:
				punkte = (int)(punkte*1.1f);
				break; 
			case 19:
				punkte = (int)(punkte*1.0f);
				break; 
			case 20:
				punkte = (int)(punkte*0.9f);
				break; 
			case 21:
				punkte = (int)(punkte*0.85f);
				break; 
			case 22:
				punkte = (int)(punkte*0.8f);
				break; 
			case 23:
				punkte = (int)(punkte*0.75f);
				break; 
			case 24:
				punkte = (int)(punkte*0.7f);
				break; 
			case 25:
				punkte = (int)(punkte*0.65f);
				break; 
			case 26:
				punkte = (int)(punkte*0.6f);
				break; 
			case 27:
				punkte = (int)(punkte*0.55f);
				break; 
			case 28:
				punkte = (int)(punkte*0.45f);
				break; 
			case 29:
				punkte = (int)(punkte*0.4f);
				break; 
		}

		// Difficulty 0 boosts sales by 20%, while 1 and 2 cut them to 80% and 50%.
		switch(mS_.schwierigkeit)
		{
		case 0:
			punkte = (int)(punkte*1.2f);
			break;
		case 1:
			punkte = (int)(punkte*0.8f);
			break;
		case 2:
			punkte = (int)(punkte*0.5f);
			break;
		}
		// The first six weeks get a small launch curve that peaks at ×1.2 in week 3.
		switch(wochenImVerkauf)
		{
			case 1:
				punkte = (int)(punkte*1.0f);
				break;
			case 2:
				punkte = (int)(punkte*1.1f);
				break;
			case 3:
				punkte = (int)(punkte*1.2f);
				break;
			case 4:
				punkte = (int)(punkte*1.1f);
				break;
			case 5:
				punkte = (int)(punkte*1.15f);
				break;
			case 6:
				punkte = (int)(punkte*1.07f);
				break;
		}
		// After week 6 sales fall by 6/(1.2*weeks) and lose 50 per extra week. Week 10 gives ×0.5
		// and then minus 200.
		if(wochenImVerkauf>6)
		{
			punkte =(int)(punkte*(6.0f / (wochenImVerkauf*1.2f)));
			punkte -= (wochenImVerkauf - 6)*50;
		}
		// Keeps later steps from handling negative demand.
		if(punkte <0)punkte = 0;
		
		if(publisherID == -1)
		{
			// Last week's waiting list joins this week's demand. Stock covers as much as it can,
			// and the unmet rest shrinks to 90% minus 10 per week on sale.
			punkte+= warteliste;
			warteliste = 0;
			if(punkte <= lagerbestand)
			{
				lagerbestand-=punkte;
			}
			else
			{
				// For example, demand 1000, stock 600 and week 2 sell 600 and leave a waiting list
				// of 400*0.9 - 20 = 340.
				warteliste = punkte-lagerbestand;
				warteliste = (int)((warteliste*0.9f)-(wochenImVerkauf*10));
				punkte = lagerbestand;
				lagerbestand = 0;
			}
		}
		
		// Subscribers change only when mS_.woche is 5, losing 20 before this week's gain. The
		// random range depends on abopreis.
		if(typ == 1 && mS_.woche == 5)
		{
			abos-=20;
			if(abos < 0)abos = 0;
			switch(abopreis)
			{
				case 0:
					abos+= (int)UnityEngine.Random.Range(punkte*4.5f,punkte);
					break;
				case 1:
					abos+= (int)UnityEngine.Random.Range(punkte*4.5f,punkte);
					break;
				case 2:
					abos+= (int)UnityEngine.Random.Range(punkte*4.3f,punkte);
					break;
				case 3:
					abos+= (int)UnityEngine.Random.Range(punkte*4.1f,punkte);
					break;
				case 4:
					abos+= (int)UnityEngine.Random.Range(punkte*4.0f,punkte);
					break;
				case 5:
					abos+= (int)UnityEngine.Random.Range(punkte*3.9f,punkte);
					break;
				case 6:
					abos+= (int)UnityEngine.Random.Range(punkte*3.8f,punkte);
					break;
				case 7:
					abos+= (int)UnityEngine.Random.Range(punkte*3.5f,punkte);
					break;
				case 8:
					abos+= (int)UnityEngine.Random.Range(punkte*3.1f,punkte);
					break;
				case 9:
					abos+= (int)UnityEngine.Random.Range(punkte*3f,punkte);
					break;
				case 10:
					abos+= (int)UnityEngine.Random.Range(punkte*2.8f,punkte);
					break;
				case 11:
					abos+= (int)UnityEngine.Random.Range(punkte*2.6f,punkte);
					break;
				case 12:
					abos+= (int)UnityEngine.Random.Range(punkte*2.4f,punkte);
					break;
				case 13:
					abos+= (int)UnityEngine.Random.Range(punkte*2.3f,punkte);
					break;
				case 14:
					abos+= (int)UnityEngine.Random.Range(punkte*2.2f,punkte);
					break;
				case 15:
					abos+= (int)UnityEngine.Random.Range(punkte*2.1f,punkte);
					break;
			}
			
			// After week 3 the subscriber count decays by 5% per update.
			if(wochenImVerkauf > 3)
			{
				float tempf2 = wochenImVerkauf * 0.01f;
				tempf2+= abopreis*0.01f;
				abos = (int)(abos*0.95f);
			}
			// There can never be more subscribers than units sold in total.
			if(abos > verkauftInsgesamt)abos = verkauftInsgesamt;
		}
		if(typ == 1)
		{
			// VerteileAbos returns how many subscribers could not be placed, and those are
			// dropped.
			int nichtVerteilt = mS_.lS_.VerteileAbos(abos);
			abos-=nichtVerteilt;
		}
		if(playerGame == false)
		{
			// Computer games earn a flat 5 money per unit.
			income += punkte*5;
		}
		if(playerGame == true)
		{
			// Ratings of 40 or more can gain up to punkte/225 fans. Lower ratings lose a random
			// amount up to 40 minus the rating, and fans never drop below 0.
			if(wertungGesamt >= 40)
			{
				mS_.fans = mS_.fans+UnityEngine.Random.Range(0,punkte/225);
			}
			else
			{
				mS_.fans = (int)(mS_.fans-UnityEngine.Random.Range(0f,40-wertungGesamt));
			}
			if(mS_.fans < 0)mS_.fans = 0;
			float tempfloat = 0.0f;
			float tempfloat2 = 0.0f;
			// With a publisher, revenue per unit is the publisher's anteil; without one it is the
			// sale price. Either way the royalty share of a licensed engine is added to
			// engineabgabe.
			if(publisherID != -1)
			{
				if(pS_)
				{
					tempfloat = punkte*pS_.anteil;
					// The royalty applies only when the engine charges a percentage and is not
					// self-made.
					if(myES_.lizenzabgaben > 0 && myES_.eigenproduktion == false)
					{
						tempfloat2 = tempfloat*(myES_.lizenzabgaben/100.0f);
						engineabgabe = (int)(engineabgabe+tempfloat2);
					}
					this.income = (int)(income+tempfloat);
					mS_.money = (long)(mS_.money+tempfloat);
				}
			}
			else
			{
				tempfloat = punkte*preis;
				if(myES_.lizenzabgaben > 0 && myES_.eigenproduktion == false)
				{
					tempfloat2 = tempfloat*(myES_.lizenzabgaben/100.0f);
					engineabgabe = (int)(engineabgabe+tempfloat2);
				}
				this.income = (int)(income+tempfloat);
				mS_.money = (long)(mS_.money+tempfloat);
			}
			// Subscription fees are paid on the same week 5 as the subscriber update, abos times
			// abopreis.
			if(typ == 1 && mS_.woche == 5)
			{
				tempfloat = abos*abopreis;
				this.income_abos = (int)(income_abos+tempfloat);
				mS_.money = (long)(mS_.money+tempfloat);
			}
		}
		// Opens a new chart bar at 0 and keeps at most 17 bars, dropping the oldest.
		verkauftArray.Push(0);
		while(verkauftArray.length>17)
		{
			verkauftArray.RemoveAt(0);
		}
		
		// The smoothed weekly value restarts from 0, so the newest bar and the weekly readout
		// count up to the new figure in Update.
		verkauftDieseWoche_Show = 0;
		verkauftInsgesamt_Show = verkauftInsgesamt;
		verkauftDieseWoche = punkte;
		// The total is updated last, after the smoothed total was snapped to the old value, so the
		// displayed total also animates the increase.
		verkauftInsgesamt+= verkauftDieseWoche;
	}

    // ----------------------------
    // GUI_Review
	// ----------------------------
	
    public virtual void  GUI_Review()
	{
		Boolean statBalle = false;
		// Moves 1% per frame toward the scores, so the numbers count up over many frames.
		bewGrafik = Mathf.Lerp(bewGrafik, wertungGrafik, 0.01f);
		bewSound = Mathf.Lerp(bewSound, wertungSound, 0.01f);
		bewSteuerung = Mathf.Lerp(bewSteuerung, wertungSteuerung, 0.01f);
		bewGesamt = Mathf.Lerp(bewGesamt, wertungGesamt, 0.01f);
		// The reveal counts as finished once the rounded animated total matches the rounded real
		// total, which gates the awards, the bonus list and closing.
		if(Mathf.RoundToInt(bewGesamt) == Mathf.RoundToInt(wertungGesamt))statBalle = true;
		
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -375, 600,750));	
		mS_.RenderSeite(new Rect(0, 0, 600, 750),tS_.text[104],-1,-2,-2,mS_.bmpTextures[21],tS_.text[169]+" "+mS_.GetDatum(jahr,monat,woche));
		// While the page is still scaling in, only the frame is drawn.
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		GUI.BeginGroup(new Rect(50, 80, 540,750));
		mS_.TextCenter(new Rect(0, 0, 500, 50),gameName,34,false,Color.blue,Color.black);
		// A computer game shows its publisher. A player game shows the company name, with the
		// publisher in brackets when there is one.
		if(!playerGame)
		{
			GameObject go = GameObject.Find("PUBLISHER_"+publisherID);
			if(go)
			{
				publisherScript pS_ = ((publisherScript)(go.GetComponent(typeof(publisherScript))));
				mS_.TextCenter(new Rect(0, 28, 500, 50),pS_.publisherName,18,false,Color.black,Color.black);
			}
		}
		else
		{
			if(publisherID == -1)
			{
				mS_.TextCenter(new Rect(0, 28, 500, 50),mS_.companyName,18,false,Color.black,Color.black);
			}
			else
			{
				GameObject go = GameObject.Find("PUBLISHER_"+publisherID);
				if(go)
				{
					publisherScript pS_ = ((publisherScript)(go.GetComponent(typeof(publisherScript))));
					mS_.TextCenter(new Rect(0, 28, 500, 50),mS_.companyName+" ["+pS_.publisherName+"]",18,false,Color.black,Color.black);
				}
			}
		}
		
		if(subgenre > -1)
			mS_.TextCenter(new Rect(0, 45, 500, 50),tS_.genres[maingenre]+"-"+tS_.genres[subgenre],14,false,Color.black,Color.black);
		else
			mS_.TextCenter(new Rect(0, 45, 500, 50),tS_.genres[maingenre],14,false,Color.black,Color.black);
		// Review text made of four sentences picked from the sub-scores and the total through
		// GetBewertungstext.
		mS_.TextUpper(new Rect(0, 90, 500, 500),GetBewertungstext(0)+" "+GetBewertungstext(1)+" "+GetBewertungstext(2)+" "+GetBewertungstext(3),16,false,Color.black,Color.black);
		mS_.SetBold();
		mS_.Text(new Rect(335, 330, 200, 200),tS_.text[105],22,true,Color.white,Color.black);
		mS_.Text(new Rect(335, 360, 200, 200),tS_.text[106],22,true,Color.white,Color.black);
		mS_.Text(new Rect(335, 390, 200, 200),tS_.text[107],22,true,Color.white,Color.black);
		mS_.Text(new Rect(453, 330, 200, 200),Mathf.RoundToInt(bewGrafik)+"%",27,true,mS_.colors[3],Color.black);
		mS_.Text(new Rect(453, 360, 200, 200),Mathf.RoundToInt(bewSound)+"%",27,true,mS_.colors[3],Color.black);
		mS_.Text(new Rect(453, 390, 200, 200),Mathf.RoundToInt(bewSteuerung)+"%",27,true,mS_.colors[3],Color.black);
		mS_.TextCenter(new Rect(320, 450, 200, 200),Mathf.RoundToInt(bewGesamt)+"%",64,true,mS_.colors[3],Color.black);
		mS_.SetNormal();
		int t = 0;
		for(t=0;t<4;t++)
		{
			if(platform[t] != -1)
			{
				GameObject go = GameObject.Find("PLATFORM_"+platform[t]);
				if(go)
				{
					platformScript pS_ = ((platformScript)(go.GetComponent(typeof(platformScript))));
					mS_.RenderPic(new Rect(340+t*48, 360, 48, 48),pS_.pic);
				}
			}
		}
		mS_.Box(new Rect(0, 360, 324, 244),mS_.bmpTextures[4]);
		mS_.RenderPic(new Rect(2, 362, 320, 240),GetScreenshot());
		// Both award icons are first drawn faded as placeholders. After the reveal, a total of 80
		// redraws the first at full colour and 90 the second.
		mS_.SetColor(new Color(1,1,1,0.3f));
		mS_.RenderPic(new Rect(270, 200, 96,96),mS_.bmpTextures[57]);
		mS_.RenderPic(new Rect(360, 200, 96,96),mS_.bmpTextures[58]);
		mS_.SetColor(Color.white);
		if(statBalle)
		{
			if(wertungGesamt >= 80)mS_.RenderPic(new Rect(270, 200, 96,96),mS_.bmpTextures[57]);
			if(wertungGesamt >= 90)mS_.RenderPic(new Rect(360, 200, 96,96),mS_.bmpTextures[58]);
		}
		// Invisible buttons over the award icons only provide hover hints.
		mS_.SetColor(new Color(0,0,0,0));
		if(mS_.Button(new Rect(270, 200, 96, 96),String.Empty,tS_.hints[58],null,null,20)){}
		if(mS_.Button(new Rect(360, 200, 96, 96),String.Empty,tS_.hints[59],null,null,20)){}
		mS_.SetColor(Color.white);
		
		// Counts the chosen extras; five or more earn a bonus line.
		int nrUps = 0;
		if(anleitung_sw == true)nrUps++;
		if(anleitung_bunt == true)nrUps++;
		if(tshirt == true)nrUps++;
		if(poster == true)nrUps++;
		if(aufkleber == true)nrUps++;
		if(ballon == true)nrUps++;
		if(karten == true)nrUps++;
		if(kugelschreiber == true)nrUps++;
		if(statBalle)
		{
			t = 0;
			mS_.SetBold();
			// Each bonus line that applies is stacked 32 pixels below the previous one, using t as
			// the row counter.
			if(guteGenreKombie > 0)
			{
				mS_.RenderPic(new Rect(0, 200+32*t-5, 36,36),mS_.bmpTextures[61]);
				mS_.Text(new Rect(40, 200+32*t, 300,30),tS_.ups[0],16,false,mS_.colors[2],Color.black);
				t++;
			}
			if(wertungGrafik > 80)
			{
				mS_.RenderPic(new Rect(0, 200+32*t-5, 36,36),mS_.bmpTextures[61]);
				mS_.Text(new Rect(40, 200+32*t, 300,30),tS_.ups[1],16,false,mS_.colors[2],Color.black);
				t++;
			}
			if(wertungSound > 80)
			{
				mS_.RenderPic(new Rect(0, 200+32*t-5, 36,36),mS_.bmpTextures[61]);
				mS_.Text(new Rect(40, 200+32*t, 300,30),tS_.ups[2],16,false,mS_.colors[2],Color.black);
				t++;
			}
			if(thema == mS_.trendThema)
			{
				mS_.RenderPic(new Rect(0, 200+32*t-5, 36,36),mS_.bmpTextures[61]);
				mS_.Text(new Rect(40, 200+32*t, 300,30),tS_.ups[3],16,false,mS_.colors[2],Color.black);
				t++;
			}
			if(maingenre == mS_.trendGenre)
			{
				mS_.RenderPic(new Rect(0, 200+32*t-5, 36,36),mS_.bmpTextures[61]);
				mS_.Text(new Rect(40, 200+32*t, 300,30),tS_.ups[4],16,false,mS_.colors[2],Color.black);
				t++;
			}
			if(nrUps >= 5)
			{
				mS_.RenderPic(new Rect(0, 200+32*t-5, 36,36),mS_.bmpTextures[61]);
				mS_.Text(new Rect(40, 200+32*t, 300,30),tS_.ups[5],16,false,mS_.colors[2],Color.black);
				t++;
			}
			mS_.SetNormal();
		}
		if(mS_.Button(new Rect(140, 610, 250, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{ 
			// The first click during the animation jumps to the final values. A click after the
			// reveal closes the review into reviewMenuState.
			if(statBalle)
			{
				menuState = 0; 
				mS_.menuState = reviewMenuState;
				mS_.ResetScale();
			}
			else
			{
				bewGrafik = wertungGrafik;
				bewSound = wertungSound;
				bewSteuerung = wertungSteuerung;
				bewGesamt = wertungGesamt;
			}
		}
		GUI.EndGroup();
		GUI.EndGroup();	
	}

    // ----------------------------
    // GUI_VerkaufEnde
	// ----------------------------
	
    public virtual void  GUI_VerkaufEnde()
	{
		Boolean statBalle = false;
		// Moves 3% per frame toward the totals for the count-up.
		buf_wochenImVerkauf = Mathf.Lerp(buf_wochenImVerkauf, wochenImVerkauf, 0.03f);
		buf_verkauftInsgesamt = Mathf.Lerp(buf_verkauftInsgesamt, verkauftInsgesamt, 0.03f);
		buf_devKosten = Mathf.Lerp(buf_devKosten, devKosten, 0.03f);
		buf_umsatz = Mathf.Lerp(buf_umsatz, income, 0.03f);
		buf_ausgaben_produktion = Mathf.Lerp(buf_ausgaben_produktion, ausgaben_produktion, 0.03f);
		buf_engineabgabe = Mathf.Lerp(buf_engineabgabe, engineabgabe, 0.03f);
		buf_umsatz_abos = Mathf.Lerp(buf_umsatz_abos, income_abos, 0.03f);
		if(Mathf.RoundToInt(buf_verkauftInsgesamt) == Mathf.RoundToInt(verkauftInsgesamt))statBalle = true;
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -315, 600,630));	
		mS_.RenderSeite(new Rect(0, 0, 600, 630),tS_.text[127],-1,-2,-2,mS_.bmpTextures[21],String.Empty);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}

		// Profit is sales income plus subscription income minus development, production and engine
		// royalty. Income 50000, subscriptions 0, costs 20000+5000+2000 give 23000.
		int tempint = Mathf.RoundToInt(buf_umsatz+buf_umsatz_abos)-Mathf.RoundToInt(buf_devKosten);
		tempint-=Mathf.RoundToInt(buf_ausgaben_produktion);
		tempint-=Mathf.RoundToInt(buf_engineabgabe);
		
		GUI.BeginGroup(new Rect(50, 100, 500,540));
		mS_.TextCenter(new Rect(0, 0, 500, 50),gameName,34,false,Color.blue,Color.black);
		mS_.TextCenter(new Rect(0, 50, 500, 100),tS_.text[128],16,false,Color.black,Color.black);
		publisherScript tempPS_ = null;
		if(publisherID != -1)
		{
			GameObject go = GameObject.Find("PUBLISHER_"+publisherID);
			if(go)
			{
				tempPS_ = ((publisherScript)(go.GetComponent(typeof(publisherScript))));
				if(tempPS_)mS_.TextCenter(new Rect(0, 30, 500, 50),tempPS_.publisherName,22,false,mS_.colors[4],Color.black);
			}
		}

		GUI.BeginGroup(new Rect(70, 000, 500,500));
		int tempint2 = 0;
		mS_.SetBold();
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[129],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[130],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[131],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[163],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[247],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[132],16,false,Color.black,Color.black); tempint2+=30;
		// The subscription row is added only for typ 1, and it shifts the rows below by 35 pixels.
		if(typ == 1){mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[282],16,false,Color.black,Color.black); tempint2+=35;}
		mS_.TextUpper(new Rect(0, 160+tempint2, 500, 50),tS_.text[133],22,false,Color.black,Color.black); tempint2+=30;

		tempint2 = 0;
		mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),Mathf.RoundToInt(buf_wochenImVerkauf)+"",16,false,mS_.colors[2],Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( Mathf.RoundToInt(buf_verkauftInsgesamt))+"",16,false,mS_.colors[2],Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( Mathf.RoundToInt(buf_devKosten))+" $",16,false,Color.red,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( Mathf.RoundToInt(buf_ausgaben_produktion))+" $",16,false,Color.red,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( Mathf.RoundToInt(buf_engineabgabe))+" $",16,false,Color.red,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( Mathf.RoundToInt(buf_umsatz))+" $",16,false,mS_.colors[2],Color.black); tempint2+=30;
		if(typ == 1){mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( Mathf.RoundToInt(buf_umsatz_abos))+" $",16,false,mS_.colors[2],Color.black); tempint2+=35;}
		Color tempCol = mS_.colors[2];
		if(tempint < 0)tempCol = Color.red;
		// The profit stays hidden as ??? until the units count-up has finished, and is shown in
		// red when negative.
		if(statBalle)mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),mS_.GetMoney( tempint)+" $",22,false,tempCol,Color.black);else mS_.TextUpper(new Rect(300, 160+tempint2, 500, 50),"??? $",22,false,mS_.colors[2],Color.black);  tempint2+=30;
		
		mS_.SetNormal();
		GUI.EndGroup();
		
		GUI.EndGroup();
		
		// Both buttons behave the same: they skip the animation first and close on a later click.
		if(mS_.Button(new Rect(175, 510, 250, 40),tS_.text[181],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],14))
		{ 
			if(statBalle)
			{
				menuState = 0; 
				mS_.menuState = 0;
				mS_.ResetScale();
			}
			else
			{
				buf_wochenImVerkauf = wochenImVerkauf;
				buf_verkauftInsgesamt = verkauftInsgesamt;
				buf_devKosten = devKosten;
				buf_umsatz = income;
				buf_ausgaben_produktion = ausgaben_produktion;
				buf_engineabgabe = engineabgabe;
				buf_umsatz_abos = income_abos;				
			}
		}
		if(mS_.Button(new Rect(175, 560, 250, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{ 
			if(statBalle)
			{
				menuState = 0; 
				mS_.menuState = 0;
				mS_.ResetScale();
			}
			else
			{
				buf_wochenImVerkauf = wochenImVerkauf;
				buf_verkauftInsgesamt = verkauftInsgesamt;
				buf_devKosten = devKosten;
				buf_umsatz = income;
				buf_ausgaben_produktion = ausgaben_produktion;
				buf_engineabgabe = engineabgabe;
				buf_umsatz_abos = income_abos;				
			}
		}

		GUI.EndGroup();
	}

    // ----------------------------
    // GUI_ShowUmsatz
	// ----------------------------
	
    public virtual void  GUI_ShowUmsatz()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -270, 600,540));	
		mS_.RenderSeite(new Rect(0, 0, 600, 540),tS_.text[158],-1,-2,-2,mS_.bmpTextures[21],String.Empty);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}

		// Same profit formula as the end-of-sales screen, but from the live values without
		// animation.
		int tempint = Mathf.RoundToInt(income+income_abos)-Mathf.RoundToInt(devKosten);
		tempint-=Mathf.RoundToInt(ausgaben_produktion);
		tempint-=Mathf.RoundToInt(engineabgabe);
		
		GUI.BeginGroup(new Rect(50, 100, 500,540));
		mS_.TextCenter(new Rect(0, 0, 500, 50),gameName,34,false,Color.blue,Color.black);
		publisherScript tempPS_ = null;
		if(publisherID != -1)
		{
			GameObject go = GameObject.Find("PUBLISHER_"+publisherID);
			if(go)
			{
				tempPS_ = ((publisherScript)(go.GetComponent(typeof(publisherScript))));
				if(tempPS_)mS_.TextCenter(new Rect(0, 30, 500, 50),tempPS_.publisherName,22,false,mS_.colors[4],Color.black);
			}
		}

		GUI.BeginGroup(new Rect(70, 000, 500,500));
		int tempint2 = 0;
		mS_.SetBold();
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[129],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[130],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[131],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[163],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[247],16,false,Color.black,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[132],16,false,Color.black,Color.black); tempint2+=30;
		if(typ == 1){mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[282],16,false,Color.black,Color.black); tempint2+=35;}
		mS_.TextUpper(new Rect(0, 80+tempint2, 500, 50),tS_.text[133],22,false,Color.black,Color.black); tempint2+=30;

		tempint2 = 0;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),Mathf.RoundToInt(wochenImVerkauf)+"",16,false,mS_.colors[2],Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(Mathf.RoundToInt(verkauftInsgesamt))+"",16,false,mS_.colors[2],Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(Mathf.RoundToInt(devKosten))+" $",16,false,Color.red,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(Mathf.RoundToInt(ausgaben_produktion))+" $",16,false,Color.red,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(Mathf.RoundToInt(engineabgabe))+" $",16,false,Color.red,Color.black); tempint2+=30;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(Mathf.RoundToInt(income))+" $",16,false,mS_.colors[2],Color.black); tempint2+=30;
		if(typ == 1){mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(Mathf.RoundToInt(income_abos))+" $",16,false,mS_.colors[2],Color.black); tempint2+=35;}
		Color tempCol = mS_.colors[2];
		if(tempint < 0)tempCol = Color.red;
		mS_.TextUpper(new Rect(300, 80+tempint2, 500, 50),mS_.GetMoney(tempint)+" $",22,true,tempCol,Color.black); tempint2+=30;
		
		mS_.SetNormal();
		GUI.EndGroup();
		
		GUI.EndGroup();
		
		if(mS_.Button(new Rect(175, 470, 250, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			menuState = 0; 
			// Closes into main menu 50 rather than 0.
			mS_.menuState = 50;
			mS_.ResetScale();
		}

		GUI.EndGroup();		
	}

    // ----------------------------
    // GUI_ShowEngineUmsatzbeteiligung
	// ----------------------------
	
    public virtual void  GUI_ShowEngineUmsatzbeteiligung()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -270, 600,540));	
		
		// Decides whether the engine's flat price is paid in addition to the percentage royalty.
		Boolean hatPublisherMyEngine = HasPublisherMyEngine(engine,publisherID);
		GameObject go = GameObject.Find("PUBLISHER_"+publisherID);
		publisherScript pS_ = null;
		if(go)pS_ = ((publisherScript)(go.GetComponent(typeof(publisherScript))));
		GameObject goE = GameObject.Find("ENGINE_"+engine);
		engineScript eS_ = null;
		int li = 0;
		int einnahmen = 0;
		if(goE)
		{
			eS_ = ((engineScript)(goE.GetComponent(typeof(engineScript))));
			// Royalty is the engine's percentage of this game's income. Income 100000 at 10% gives
			// 10000.
			if(eS_)
				li = (int)(income*(eS_.lizenzabgaben/100.0f));
		}
		else
		{
			// If the engine object is gone, the screen is closed, but the rest of this frame still
			// draws.
			menuState = 0; 
			mS_.menuState = 0;
			mS_.ResetScale();
		}
		
		mS_.RenderSeite(new Rect(0, 0, 600, 540),tS_.text[217],-1,-2,-2,mS_.bmpTextures[21],String.Empty);

		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		int lg;
		GUI.BeginGroup(new Rect(50, 100, 500,540));
		mS_.SetBold();
		mS_.TextCenter(new Rect(0,  0, 500, 150),tS_.text[250],14,false,Color.black,Color.black);
		mS_.TextCenter(new Rect(0,  30, 500, 30),pS_.publisherName,18,false,Color.black,Color.black);
		mS_.SetNormal();
		mS_.TextCenter(new Rect(0, 0, 500, 35),gameName,34,false,Color.blue,Color.black);
		if(eS_)mS_.TextCenter(new Rect(0, 110, 500, 50),eS_.engineName,22,false,mS_.colors[4],Color.black);
		GUI.BeginGroup(new Rect(70, 80, 500,500));
		mS_.SetBold();
		lg = 0;
		mS_.TextUpper(new Rect(0, 80+lg, 500, 50),tS_.text[130],16,false,Color.black,Color.black); lg+=30;
		mS_.TextUpper(new Rect(0, 80+lg, 500, 50),tS_.text[133],16,false,Color.black,Color.black); lg+=30;
		if(eS_){mS_.TextUpper(new Rect(0, 80+lg, 500, 50),tS_.text[217]+" ("+Mathf.RoundToInt(eS_.lizenzabgaben)+"%)",16,false,Color.black,Color.black); lg+=30;}
		mS_.TextUpper(new Rect(0, 80+lg, 500, 50),tS_.text[251],16,false,Color.black,Color.black); lg+=40;
		mS_.TextUpper(new Rect(0, 80+lg, 500, 50),tS_.text[103],18,false,Color.black,Color.black); lg+=30;

		lg = 0;
		mS_.TextUpper(new Rect(300, 80+lg, 500, 50),Mathf.RoundToInt(verkauftInsgesamt)+"",16,false,Color.black,Color.black); lg+=30;
		mS_.TextUpper(new Rect(300, 80+lg, 500, 50),mS_.GetMoney( Mathf.RoundToInt(income))+"$",16,false,Color.black,Color.black); lg+=30;
		mS_.TextUpper(new Rect(300, 80+lg, 500, 50),mS_.GetMoney( Mathf.RoundToInt(li))+"$",16,false,mS_.colors[2],Color.black); lg+=30;
		if(eS_ && hatPublisherMyEngine == false){mS_.TextUpper(new Rect(300, 80+lg, 500, 50),mS_.GetMoney( Mathf.RoundToInt(eS_.preis))+"$",16,false,mS_.colors[2],Color.black); lg+=40;}
		if(eS_ && hatPublisherMyEngine == true){mS_.TextUpper(new Rect(300, 80+lg, 500, 50),"---",16,false,mS_.colors[2],Color.black); lg+=40;}
		if(eS_)
		{
			einnahmen = li;
			// The engine price is added only when HasPublisherMyEngine returned false.
			if(eS_ && hatPublisherMyEngine == false)einnahmen+=eS_.preis;
			mS_.TextUpper(new Rect(300, 80+lg, 500, 50),mS_.GetMoney( Mathf.RoundToInt(einnahmen))+"$",18,false,mS_.colors[2],Color.black); lg+=30;
		}
		
		mS_.SetNormal();
		GUI.EndGroup();
		
		GUI.EndGroup();
		
		if(mS_.Button(new Rect(175, 470, 250, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			menuState = 0; 
			mS_.menuState = 0;
			mS_.ResetScale();
			// The amount is credited only when the player confirms.
			mS_.money+=einnahmen;
			
		}

		GUI.EndGroup();			
	}

    // ----------------------------
    // HasPublisherMyEngine
	// ----------------------------

	public virtual Boolean HasPublisherMyEngine(int engine_, int publisher_)
	{
		int tempint = 0;
		int t=0;
		GameObject[] goArray  = null;
		// Counts computer games tagged Game that use this engine with this publisher.
		goArray = GameObject.FindGameObjectsWithTag("Game");
		gameScript gS_;
		for(t=0;t<goArray.Length;t++)
		{
			gS_ = ((gameScript)(goArray[t].GetComponent(typeof(gameScript))));
			if(gS_.playerGame == false && gS_.engine == engine_ && gS_.publisherID == publisher_)tempint++;
			// Stops as soon as two matches are found. Fewer than two returns false.
			if(tempint >= 2)return true;
		}
		return false;
	}

    // ----------------------------
    // GUI_Entwicklungsbericht
	// ----------------------------
	
    public virtual void  GUI_Entwicklungsbericht()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -325, 600,650));	
		mS_.RenderSeite(new Rect(0, 0, 600, 650),tS_.text[53],-1,-2,-2,mS_.bmpTextures[21],String.Empty);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		GUI.BeginGroup(new Rect(50, 80, 500,540));
		GUI.skin = mS_.guiSkins[0];
		// The player can rename the game here, up to 25 characters.
		gameName = GUI.TextField(new Rect(120, 000, 258, 50),gameName,25);
		mS_.SetBold();
		mS_.TextCenter(new Rect(0, 34, 500, 50),tS_.genres[maingenre],15,true,Color.white,Color.black);
		mS_.SetNormal();
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(140, 153, 500,500));
		mS_.TextCenter(new Rect(0, 40, 70, 50),Mathf.RoundToInt(pointsGameplay)+"",24,false,Color.black,Color.black);
		mS_.TextCenter(new Rect(80, 40, 70, 50),Mathf.RoundToInt(pointsGrafik)+"",24,false,Color.blue,Color.black);
		mS_.TextCenter(new Rect(160, 40, 70, 50),Mathf.RoundToInt(pointsSound)+"",24,false,Color.red,Color.black);
		mS_.TextCenter(new Rect(240, 40, 70, 50),Mathf.RoundToInt(pointsTechnik)+"",24,false,mS_.colors[2],Color.black);
		
		mS_.RenderPic(new Rect(10, 0, 48,48),mS_.bmpTextures[43]);
		mS_.RenderPic(new Rect(90, 0, 48,48),mS_.bmpTextures[44]);
		mS_.RenderPic(new Rect(170, 0, 48,48),mS_.bmpTextures[45]);
		mS_.RenderPic(new Rect(250, 0, 48,48),mS_.bmpTextures[54]);
		
		mS_.SetColor(new Color(0,0,0,0));
		if(mS_.Button(new Rect(10, 0, 48, 48),String.Empty,tS_.text[124],null,null,20)){}
		if(mS_.Button(new Rect(90, 0, 48, 48),String.Empty,tS_.text[121],null,null,20)){}
		if(mS_.Button(new Rect(170, 0, 48, 48),String.Empty,tS_.text[122],null,null,20)){}
		if(mS_.Button(new Rect(250, 0, 48, 48),String.Empty,tS_.text[123],null,null,20)){}
		mS_.SetColor(Color.white);
		// Record markers appear only when the game beats mS_'s stored record points, and only
		// while mS_.timerSec is above 0.5.
		if(mS_.timerSec > 0.5f)
		{
			if(mS_.rekord_pointsGameplay < pointsGameplay)mS_.RenderPic(new Rect(10, 0, 20,20),mS_.bmpTextures[53]);
			if(mS_.rekord_pointsGrafik < pointsGrafik)mS_.RenderPic(new Rect(90, 0, 20,20),mS_.bmpTextures[53]);
			if(mS_.rekord_pointsSound < pointsSound)mS_.RenderPic(new Rect(170, 0, 20,20),mS_.bmpTextures[53]);
			if(mS_.rekord_pointsTechnik < pointsTechnik)mS_.RenderPic(new Rect(250, 0, 20,20),mS_.bmpTextures[53]);
		}
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(470, 240, 500,500));
		int tempint= 0;
		for(tempint=0;tempint<4;tempint++)
		{
			if(platform[tempint] != -1)
			{
				GameObject go = GameObject.Find("PLATFORM_"+platform[tempint]);
				if(go)
				{
					platformScript pS_ = ((platformScript)(go.GetComponent(typeof(platformScript))));
					mS_.RenderPic(new Rect(0, 000+tempint*48, 48,48),pS_.pic);
				}
			}
		}
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(135, 240, 500,500));
		mS_.Box(new Rect(0, 0, 324, 244),mS_.bmpTextures[4]);
		mS_.RenderPic(new Rect(2, 2, 320, 240),GetScreenshot());
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(135, 490, 500,500));
		
		mS_.SetBold();
		mS_.TextUpper(new Rect(0,0, 500, 50),tS_.text[131],16,true,Color.white,Color.black);
		mS_.TextUpper(new Rect(260,0, 500, 50),mS_.GetMoney( Mathf.RoundToInt(devKosten))+" $",16,false,Color.black,Color.black);
		
		mS_.TextUpper(new Rect(0, 20, 500, 50),tS_.text[189],16,true,Color.white,Color.black);
		// tS_.features is indexed by the current feature, so the line names the feature in
		// progress.
		mS_.TextUpper(new Rect(260, 20, 500, 50),tS_.features[aktFeature],16,false,Color.black,Color.black);
		
		mS_.TextUpper(new Rect(0, 40, 500, 50),tS_.text[190],16,true,Color.white,Color.black);
		mS_.TextUpper(new Rect(260, 40, 500, 50),GetFortschritt()+"%",16,false,Color.black,Color.black);
		mS_.SetNormal();

		GUI.EndGroup();

		if(mS_.Button(new Rect(175, 580, 250, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			menuState = 0; 
			mS_.menuState = 0;
			mS_.ResetScale();
		}

		GUI.EndGroup();
	}

    // ----------------------------
    // GUI_VeroeffentlichungsDatum
	// ----------------------------
	
    public virtual void  GUI_VeroeffentlichungsDatum()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -200, Screen.height*0.5f -165, 400,330));
		mS_.RenderSeite(new Rect(0, 0, 400, 330),tS_.text[88],-2,-2,-2,null,String.Empty);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		GUI.BeginGroup(new Rect(20, 60, 530,460));
		mS_.SetBold();
		mS_.TextCenter(new Rect(0, 0, 360,40),gameName,18,true,Color.white,Color.black);
		mS_.TextCenter(new Rect(0, 30, 360, 80),tS_.text[243],14,false,Color.black,Color.black);
		mS_.TextCenter(new Rect(0, 120, 360, 80),wochen_bis_veroeffentlicht+" "+tS_.text[228],22,true,Color.white,Color.black);
		mS_.SetNormal();
		// The delay is limited to 0–24 weeks and counted down in UpdateVerkauf.
		wochen_bis_veroeffentlicht = mS_.Slider(new Rect(65,110,250,30),wochen_bis_veroeffentlicht,0,24);
		
		// Back returns to the finish screen, and confirm continues to packaging in state 7.
		if(mS_.Button(new Rect(0, 200, 150, 40),tS_.text[47],tS_.text[47],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{ 
			mS_.ResetScale();
			menuState = 1;
		}
		if(mS_.Button(new Rect(200, 200, 150, 40),tS_.text[39], tS_.text[39],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			mS_.ResetScale();
			menuState = 7;
		}
		GUI.EndGroup();
		GUI.EndGroup();

	}

    // ----------------------------
    // GUI_Wirklich_Game_verwerfen
	// ----------------------------

	public virtual void  GUI_Wirklich_Game_verwerfen()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -200, Screen.height*0.5f -150, 400,300));
		mS_.RenderSeite(new Rect(0, 0, 400, 300),tS_.text[240],-2,-2,-2,null,String.Empty);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		GUI.BeginGroup(new Rect(20, 90, 530,460));
		mS_.SetBold();
		mS_.TextCenter(new Rect(0, 0, 360,70),gameName,22,true,Color.white,Color.black);
		mS_.TextCenter(new Rect(0, 30, 360, 70),tS_.text[245],16,false,Color.black,Color.black);
		mS_.SetNormal();
		if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{ 
			menuState = 1;
			mS_.ResetScale();
		}
		// Confirming removes this game's object entirely; Unity completes Destroy at the end of
		// the frame.
		if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61], tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			menuState = 0;
			mS_.menuState = 0;
			mS_.ResetScale();
			Destroy(gameObject);
		}
		GUI.EndGroup();
		GUI.EndGroup();

	}

    // ----------------------------
    // GUI_GameFertig
	// ----------------------------
	
    public virtual void  GUI_GameFertig()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -270, 600,540));	
		mS_.RenderSeite(new Rect(0, 0, 600, 540),tS_.text[84],-1,-2,-2,mS_.bmpTextures[21],tS_.text[86]);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		if(mS_.Button(new Rect(175, 370, 250, 40),tS_.text[240],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			menuState = 11;
			mS_.ResetScale();
		}

		// Looking for a publisher first stores any new record points, then computes a review so
		// the publisher list can filter on wertungGesamt.
		if(mS_.Button(new Rect(175, 420, 250, 40),tS_.text[87],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{ 
			menuState = 2;
			mS_.ResetScale();
			
			if(mS_.rekord_pointsGameplay < pointsGameplay)mS_.rekord_pointsGameplay = (int)pointsGameplay;
			if(mS_.rekord_pointsGrafik < pointsGrafik)mS_.rekord_pointsGrafik = (int)pointsGrafik;
			if(mS_.rekord_pointsTechnik < pointsTechnik)mS_.rekord_pointsTechnik = (int)pointsTechnik;
			if(mS_.rekord_pointsSound < pointsSound)mS_.rekord_pointsSound = (int)pointsSound;
			CalcReview();
			
		}
		// The unlock check follows the Button call, so the button is still drawn while locked but
		// a click does nothing.
		if(mS_.Button(new Rect(175, 470, 250, 40),tS_.text[88],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20) && mS_.freischaltungRoomProduktion == true)
		{
			menuState = 10;
			mS_.ResetScale();
			if(mS_.rekord_pointsGameplay < pointsGameplay)mS_.rekord_pointsGameplay = (int)pointsGameplay;
			if(mS_.rekord_pointsGrafik < pointsGrafik)mS_.rekord_pointsGrafik = (int)pointsGrafik;
			if(mS_.rekord_pointsTechnik < pointsTechnik)mS_.rekord_pointsTechnik = (int)pointsTechnik;
			if(mS_.rekord_pointsSound < pointsSound)mS_.rekord_pointsSound = (int)pointsSound;
			
		}
		if(mS_.freischaltungRoomProduktion == false)mS_.RenderPic(new Rect(175, 470, 48,48),mS_.bmpTextures[55]);

		GUI.BeginGroup(new Rect(50, 90, 500,540));
		mS_.TextCenter(new Rect(0, 0, 500, 50),gameName,34,false,Color.blue,Color.black);
		mS_.TextCenter(new Rect(0, 170, 500, 100),tS_.text[85],16,false,Color.black,Color.black);
		GUI.EndGroup();

		GUI.BeginGroup(new Rect(150, 160, 500,500));
		mS_.TextCenter(new Rect(0, 40, 70, 50),Mathf.RoundToInt(pointsGameplay)+"",24,false,Color.black,Color.black);
		mS_.TextCenter(new Rect(80, 40, 70, 50),Mathf.RoundToInt(pointsGrafik)+"",24,false,Color.blue,Color.black);
		mS_.TextCenter(new Rect(160, 40, 70, 50),Mathf.RoundToInt(pointsSound)+"",24,false,Color.red,Color.black);
		mS_.TextCenter(new Rect(240, 40, 70, 50),Mathf.RoundToInt(pointsTechnik)+"",24,false,mS_.colors[2],Color.black);
		
		mS_.RenderPic(new Rect(10, 0, 48,48),mS_.bmpTextures[43]);
		mS_.RenderPic(new Rect(90, 0, 48,48),mS_.bmpTextures[44]);
		mS_.RenderPic(new Rect(170, 0, 48,48),mS_.bmpTextures[45]);
		mS_.RenderPic(new Rect(250, 0, 48,48),mS_.bmpTextures[54]);
		if(mS_.timerSec > 0.5f)
		{
			if(mS_.rekord_pointsGameplay < pointsGameplay)mS_.RenderPic(new Rect(10, 0, 20,20),mS_.bmpTextures[53]);
			if(mS_.rekord_pointsGrafik < pointsGrafik)mS_.RenderPic(new Rect(90, 0, 20,20),mS_.bmpTextures[53]);
			if(mS_.rekord_pointsTechnik < pointsTechnik)mS_.RenderPic(new Rect(250, 0, 20,20),mS_.bmpTextures[53]);
			if(mS_.rekord_pointsSound < pointsSound)mS_.RenderPic(new Rect(170, 0, 20,20),mS_.bmpTextures[53]);
		}
		GUI.EndGroup();
		
		GUI.EndGroup();

	}

    // ----------------------------
    // GUI_Packung
	// ----------------------------
	
    public virtual void  GUI_Packung()
	{
		GameObject go = null;
		engineScript tempES_ = null;
		// The engine is needed only for its royalty percentage on the price.
		if(engine != -1)
		{
			go = GameObject.Find("ENGINE_"+engine);
			if(go)
			{
				tempES_ = ((engineScript)(go.GetComponent(typeof(engineScript))));
			}
		}
		int tempInt = 0;
		float preisfloat = 0;
		GUI.BeginGroup(new Rect(Screen.width*0.5f -350, Screen.height*0.5f -300, 700,600));
		mS_.RenderSeite(new Rect(0, 0, 700, 600),tS_.text[88],-1,-2,-2,mS_.bmpTextures[21],gameName);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(35, 90, 1000,1000));		
		mS_.RenderPic(new Rect(0, 0, 414, 540),mS_.bmpTextures[87]);
		// Every box costs 5 per unit; the year picks only which box image is drawn.
		if(mS_.jahr < 12)
		{
			tempInt+=5;
			mS_.RenderPic(new Rect(30, 000, 256, 256),mS_.bmpGimmicks[9]);
		}
		else
		{
			tempInt+=5;
			mS_.RenderPic(new Rect(30, 000, 256, 256),mS_.bmpGimmicks[12]);
		}
		if(anleitung_sw == true)
		{
			mS_.RenderPic(new Rect(30, 200, 256, 256),mS_.bmpGimmicks[7]);
			tempInt+=1;
		}
		if(anleitung_bunt == true)
		{
			mS_.RenderPic(new Rect(30, 200, 256, 256),mS_.bmpGimmicks[8]);
			tempInt+=2;
		}
		if(tshirt == true)
		{
			mS_.RenderPic(new Rect(100, 30, 256, 256),mS_.bmpGimmicks[6]);
			tempInt+=4;
		}
		if(poster == true)
		{
			mS_.RenderPic(new Rect(200, 130, 256, 256),mS_.bmpGimmicks[4]);
			tempInt+=1;
		}
		if(aufkleber == true)
		{
			mS_.RenderPic(new Rect(30, 100, 256, 256),mS_.bmpGimmicks[0]);
			tempInt+=1;
		}
		if(ballon == true)
		{
			mS_.RenderPic(new Rect(120, 40, 256, 256),mS_.bmpGimmicks[1]);
			tempInt+=1;
		}
		if(karten == true)
		{
			mS_.RenderPic(new Rect(60, 240, 256, 256),mS_.bmpGimmicks[2]);
			tempInt+=2;	
		}
		if(kugelschreiber == true)
		{
			mS_.RenderPic(new Rect(0, 0, 256, 256),mS_.bmpGimmicks[3]);
			tempInt+=2;
		}
		// The two manual options cannot both be on. If they are, both are cleared.
		if(anleitung_sw == true && anleitung_bunt == true){anleitung_sw = false;anleitung_bunt = false;}
		// State 8 with stock remaining shows a warning and locks the extras, so they cannot change
		// while produced boxes remain.
		if(menuState == 8 && lagerbestand > 0)
		{
			mS_.RenderPic(new Rect(0, 0, 384, 80),mS_.bmpTextures[11]);
			mS_.RenderPic(new Rect(0, 0, 64, 64),mS_.bmpTextures[55]);
			mS_.SetBold();
			mS_.TextCenter(new Rect(64, 0, 300, 80),tS_.text[248],16,true,Color.white,Color.black);
			mS_.SetNormal();
		}

		GUI.BeginGroup(new Rect(420, 0, 1000,1000));
		GUI.BeginGroup(new Rect(0, 30, 1000,1000));
		// && binds tighter than ||, so the extras are editable in state 7 or in state 8 with an
		// empty stock.
		if(menuState == 8 && lagerbestand == 0 || menuState == 7)
		{
			anleitung_sw = GUI.Toggle(new Rect(0, 000, 150, 20),anleitung_sw,String.Empty);
			anleitung_bunt = GUI.Toggle(new Rect(0, 025, 150, 20),anleitung_bunt,String.Empty);
			tshirt = GUI.Toggle(new Rect(0, 050, 150, 20),tshirt,String.Empty);
			poster = GUI.Toggle(new Rect(0, 075, 150, 20),poster,String.Empty);
			aufkleber = GUI.Toggle(new Rect(0, 100, 150, 20),aufkleber,String.Empty);
			ballon = GUI.Toggle(new Rect(0, 125, 150, 20),ballon,String.Empty);
			karten = GUI.Toggle(new Rect(0, 150, 150, 20),karten,String.Empty);
			kugelschreiber = GUI.Toggle(new Rect(0, 175, 150, 20),kugelschreiber,String.Empty);
		}
		else
		{
			mS_.RenderPic(new Rect(0, 000, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 025, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 050, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 075, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 100, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 125, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 150, 20, 20),mS_.bmpTextures[46]);
			mS_.RenderPic(new Rect(0, 175, 20, 20),mS_.bmpTextures[46]);
			if(anleitung_sw == true)
				mS_.RenderPic(new Rect(0, 000, 20, 20),mS_.bmpTextures[47]);
			if(anleitung_bunt == true)
				mS_.RenderPic(new Rect(0, 025, 20, 20),mS_.bmpTextures[47]);
			if(tshirt == true)
				mS_.RenderPic(new Rect(0, 050, 20, 20),mS_.bmpTextures[47]);
			if(poster == true)
				mS_.RenderPic(new Rect(0, 075, 20, 20),mS_.bmpTextures[47]);
			if(aufkleber == true)
				mS_.RenderPic(new Rect(0, 100, 20, 20),mS_.bmpTextures[47]);
			if(ballon == true)
				mS_.RenderPic(new Rect(0, 125, 20, 20),mS_.bmpTextures[47]);
			if(karten == true)
				mS_.RenderPic(new Rect(0, 150, 20, 20),mS_.bmpTextures[47]);
			if(kugelschreiber == true)
				mS_.RenderPic(new Rect(0, 175, 20, 20),mS_.bmpTextures[47]);
		}
		
		mS_.SetBold();
		mS_.SetColor(Color.white);
		mS_.Text(new Rect(30, 000, 500, 23),tS_.widgets[0],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 025, 500, 23),tS_.widgets[1],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 050, 500, 23),tS_.widgets[2],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 075, 500, 23),tS_.widgets[3],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 100, 500, 23),tS_.widgets[4],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 125, 500, 23),tS_.widgets[5],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 150, 500, 23),tS_.widgets[6],16,false,Color.black,Color.black);
		mS_.Text(new Rect(30, 175, 500, 23),tS_.widgets[7],16,false,Color.black,Color.black);
		mS_.SetColor(Color.white);
		// Fixed per-unit prices that match the amounts added to tempInt above for each extra.
		mS_.Text(new Rect(200,000, 500, 20),mS_.GetMoney(1)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,025, 500, 20),mS_.GetMoney(2)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,050, 500, 20),mS_.GetMoney(4)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,075, 500, 20),mS_.GetMoney(1)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,100, 500, 20),mS_.GetMoney(1)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,125, 500, 20),mS_.GetMoney(1)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,150, 500, 20),mS_.GetMoney(2)+"$",16,true,Color.white,Color.black);
		mS_.Text(new Rect(200,175, 500, 20),mS_.GetMoney(2)+"$",16,true,Color.white,Color.black);
		mS_.SetNormal();
		
		GUI.EndGroup();
		mS_.SetColor(Color.white);
		mS_.SetBold();
		mS_.Text(new Rect(0,275, 500, 20),tS_.text[163],16,false,Color.black,Color.black);
		mS_.Text(new Rect(200,275, 500, 20),mS_.GetMoney(tempInt)+"$",16,true,Color.white,Color.black);
		
		if(tempES_)
		{
			if(!tempES_.eigenproduktion)
			{
				preisfloat = 0;
				// The royalty is a percentage of the price minus the per-unit cost, rounded and
				// never negative. Price 19, cost 10 and 20% give 9/100*20 = 1.8, rounded to 2.
				preisfloat = (preis-tempInt);
				preisfloat = preisfloat/100*tempES_.lizenzabgaben;
				preisfloat =Mathf.RoundToInt(preisfloat);
				if(preisfloat < 0)preisfloat = 0;
				mS_.Text(new Rect(0,300, 500, 20),tS_.text[247]+" ("+tempES_.lizenzabgaben+"%)",16,false,Color.black,Color.black);
				mS_.Text(new Rect(200,300, 500, 20),mS_.GetMoney(Mathf.RoundToInt(preisfloat))+"$",16,true,Color.white,Color.black);
			}
		}
		mS_.Text(new Rect(0,325, 500, 20),tS_.text[164],16,false,Color.black,Color.black);
		mS_.Text(new Rect(200,325, 500, 20),mS_.GetMoney(preis)+"$",16,true,Color.white,Color.black);
		
		preis = mS_.Slider(new Rect(0,350,225,30),preis,9,29);
		
		// Per-unit margin, price minus cost minus royalty. The example above gives 19 - 12 = 7,
		// shown in red when negative.
		int ausgaben_ = (int)(preis-(tempInt+preisfloat));
		mS_.Text(new Rect(0,390, 500, 25),tS_.text[133],20,true,Color.white,Color.black);
		if(ausgaben_ >= 0)
			mS_.Text(new Rect(196,390, 500, 25),mS_.GetMoney(ausgaben_)+"$",20,true,Color.white,Color.black);
		else
			mS_.Text(new Rect(196,390, 500, 25),mS_.GetMoney(ausgaben_)+"$",20,true,Color.red,Color.black);
		mS_.RenderPic(new Rect(166,390,24,24),mS_.bmpTextures[88]);
		
		mS_.SetNormal();
		if(mS_.Button(new Rect(0, 440, 225, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			mS_.ResetScale();
			// From the pre-release flow, confirming hands out stars and opens the experience
			// screen. From the later edit, it returns to main menu 52.
			if(menuState == 7)
			{
				CheckXP();
				menuState = 3;
			}
			else
			{
				menuState = 0;
				mS_.menuState = 52;
			}
			// The per-unit cost is stored whatever path was taken.
			produktionskosten = tempInt;
		}
		
		GUI.EndGroup();
		GUI.EndGroup();
		
		GUI.EndGroup();


	}

    // ----------------------------
    // GUI_PublisherSuchen
	// ----------------------------
	
    public virtual void  GUI_PublisherSuchen()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -320, 600,640));	
		mS_.RenderSeite(new Rect(0, 0, 600, 640),tS_.text[87],-1,-2,-2,mS_.bmpTextures[21],tS_.text[89]);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		
		GameObject[] goArray  = null;
		goArray = GameObject.FindGameObjectsWithTag("Publisher");
		publisherScript pS_;
		
		GUI.BeginGroup(new Rect(0, 75, 600,500));
		mS_.SetBold();
		mS_.TextCenter(new Rect(0, 0, 600, 30), gameName, 18, true,Color.white,Color.black);
		if(subgenre == -1)
		{
			mS_.TextCenter(new Rect(0, 20, 600, 30), tS_.genres[maingenre], 14, false,Color.black,Color.black);
		}
		else
		{
			mS_.TextCenter(new Rect(0, 20, 600, 30), tS_.genres[maingenre]+" / "+tS_.genres[subgenre], 14, false,Color.black,Color.black);
		}
		mS_.RenderPic(new Rect(35, 10, 32, 32), mS_.bmpGenres[maingenre]);
		if(subgenre != -1)
			mS_.RenderPic(new Rect(71, 10, 32, 32), mS_.bmpGenres[subgenre]);
		mS_.SetNormal();
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(35, 140, 530,500));
		GUI.skin = mS_.guiSkins[0];
		scrollPublisher = GUI.BeginScrollView(new Rect (0,0,530,410), scrollPublisher, new Rect (0,0,250, buffer_scroll1));
		
		int circle_X = 0;
		int py = 0;
		int px = 0;
		mS_.TextCenter(new Rect(px, py, 510, 30), tS_.text[92], 18,false,Color.black,Color.black);
		py+=34;
		
		// First pass lists interested publishers. A publisher qualifies when mindestSpielspass
		// minus 5 per relationship point is at most the score, so 70 with relationship 2 accepts
		// 60 or more.
		foreach(GameObject pGO_ in goArray)
		{
			pS_ = ((publisherScript)(pGO_.GetComponent(typeof(publisherScript))));
			if(pS_.mindestSpielspass-(pS_.beziehung*5) <= wertungGesamt)
			{	
				RenderPublisher(pS_,px,py,true);
				circle_X++;
				px+=255;
				// Two cards per row, 255 pixels apart, with 144 pixels between rows.
				if(circle_X > 1)
				{
					circle_X = 0;
					py+=144;
					px = 0;
				}
			}
		}
		circle_X = 0;
		py+=144;
		px = 0;
		mS_.TextCenter(new Rect(px, py, 510, 30),tS_.text[93],18,false,Color.black,Color.black);
		py+=34;
		// Second pass lists the remaining publishers as locked cards under their own heading.
		foreach(GameObject pGO_ in goArray)
		{
			pS_ = ((publisherScript)(pGO_.GetComponent(typeof(publisherScript))));
			if(pS_.mindestSpielspass-(pS_.beziehung*5) > wertungGesamt)
			{	
				RenderPublisher(pS_,px,py,false);
				circle_X++;
				px+=255;
				if(circle_X > 1)
				{
					circle_X = 0;
					py+=144;
					px = 0;
				}
			}
		}

		GUI.EndScrollView();
		GUI.EndGroup();
		
		if(mS_.Button(new Rect(175, 570, 250, 40),tS_.text[47],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			mS_.ResetScale();
			menuState = 1;
		}

		GUI.EndGroup();
		// The content height is known only after drawing, so the scroll area uses it from the next
		// frame.
		buffer_scroll1 = py+200;
	}

    // ----------------------------
    // CheckXP
	// ----------------------------
	
    public virtual void  CheckXP()
	{
		GameObject[] goArray = null;
		int ii;
		// Restarts the reveal timer for the experience screen that follows.
		xpTimer = 0;
		xpNR = 0;
		goArray = GameObject.FindGameObjectsWithTag("Platform");
		platformScript pS_;
		foreach(GameObject go_ in goArray)
		{
			pS_ = ((platformScript)(go_.GetComponent(typeof(platformScript))));
			// Each platform slot matching a platform ID gains one star, up to 3, and is flagged
			// for display.
			for(ii = 0;ii<4;ii++)
			{
				if(platform[ii] == pS_.ID)
				{
					if(pS_.stars < 3)
					{
						xp_platform[ii] = 1;
						pS_.stars++;
					}
				}
			}
		}
		// The main genre, subgenre and theme each gain one star below 3 and are flagged. At 3
		// stars nothing changes and no entry appears.
		if(maingenre > -1)
		{
			if(mS_.stars_Genre[maingenre] < 3)
			{
				xp_maingenre = 1;
				mS_.stars_Genre[maingenre]++;
			}
		}
		if(subgenre > -1)
		{
			if(mS_.stars_Genre[subgenre] < 3)
			{
				xp_subgenre = 1;
				mS_.stars_Genre[subgenre]++;
			}
		}
		if(thema > -1)
		{
			if(mS_.stars_Themen[thema] < 3)
			{
				xp_thema = 1;
				mS_.stars_Themen[thema]++;
			}
		}
	}

    // ----------------------------
    // GUI_XP
	// ----------------------------
	
    public virtual void  GUI_XP()
	{
		GameObject[] goArray = null;
		int oldXpNR = xpNR;
		int tempscore = 0;
		int volX = 0;
		characterScript cS_;
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f -300, Screen.height*0.5f -270, 600,540));	
		mS_.RenderSeite(new Rect(0, 0, 600, 540),tS_.text[94],-1,-2,-2,mS_.bmpTextures[21],String.Empty);
		if(mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.skin = mS_.guiSkins[0];
		scrollXP = GUI.BeginScrollView(new Rect (0,70,580,390), scrollXP, new Rect (0,0,550, buffer_scroll1));
		
		volX+=20;
		goArray = GameObject.FindGameObjectsWithTag("Platform");
		platformScript pS_;
		int ii_;
		foreach(GameObject go_ in goArray)
		{
			pS_ = ((platformScript)(go_.GetComponent(typeof(platformScript))));
			for(ii_ = 0;ii_<4;ii_++)
			{
				if(platform[ii_] == pS_.ID && xp_platform[ii_] > 0)
				{
					tempscore++;
					// Entries are revealed at two per second: the n-th appears once xpTimer
					// reaches n/2 seconds. xpNR records the count reached so far.
					if(xpTimer*2 >= tempscore)
					{
						xpNR = tempscore;
						GUI.BeginGroup(new Rect(30, volX, 500,500));
						mS_.RenderPic(new Rect(0, 0, 100, 100),pS_.pic);
						mS_.Text(new Rect(110, 5, 300, 30),pS_.platformName,23,false,Color.black,Color.white);
						mS_.RenderStarsXP(new Rect(110, 35, 100,100),pS_.stars,xp_platform[ii_]);
						GUI.EndGroup();
						volX+=120;
					}
				}
			}
		}
		if(xp_maingenre > 0)
		{
			tempscore++;
			if(xpTimer*2 >= tempscore)
			{
				xpNR = tempscore;
				GUI.BeginGroup(new Rect(30, volX, 500,500));
				mS_.RenderPic(new Rect(40, 0, 36, 36),mS_.bmpGenres[maingenre]);
				mS_.Text(new Rect(110, 5, 300, 30),tS_.genres[maingenre],23,false,Color.black,Color.white);
				mS_.RenderStarsXP(new Rect(110, 35, 100, 100),mS_.stars_Genre[maingenre],xp_maingenre);
				GUI.EndGroup();
				volX+=100;
			}
		}
		if(xp_subgenre > 0)
		{
			tempscore++;
			if(xpTimer*2 >= tempscore)
			{
				xpNR = tempscore;
				GUI.BeginGroup(new Rect(30, volX, 500,500));
				mS_.RenderPic(new Rect(40, 0, 36, 36),mS_.bmpGenres[subgenre]);
				mS_.Text(new Rect(110, 5, 300, 30),tS_.genres[subgenre],23,false,Color.black,Color.white);
				mS_.RenderStarsXP(new Rect(110, 35, 100, 100),mS_.stars_Genre[subgenre],xp_subgenre);
				GUI.EndGroup();
				volX+=100;
			}
		}
		if(xp_thema > 0)
		{
			tempscore++;
			if(xpTimer*2 >= tempscore)
			{
				xpNR = tempscore;
				GUI.BeginGroup(new Rect(30, volX, 500,500));
				mS_.SetColor(Color.black);
				mS_.RenderPic(new Rect(22, 2, 64, 64),mS_.bmpTextures[18]);
				mS_.SetColor(Color.white);
				mS_.RenderPic(new Rect(20, 0, 64, 64),mS_.bmpTextures[18]);
				mS_.Text(new Rect(110, 5, 200, 30),tS_.themen[thema],23,false,Color.black,Color.white);
				mS_.RenderStarsXP(new Rect(110, 35, 100, 100),mS_.stars_Themen[thema],xp_thema);
				GUI.EndGroup();
				volX+=100;
			}
		}
		
		goArray = GameObject.FindGameObjectsWithTag("Character");
		foreach(GameObject go_ in goArray)
		{
			cS_ = ((characterScript)(go_.GetComponent(typeof(characterScript))));
			// Characters working in this game's room get an entry with their level gain and their
			// skill bars before and after experience.
			if(cS_.roomID == roomID)
			{
				tempscore++;
				if(xpTimer*2 >= tempscore)
				{
					xpNR = tempscore;
					GUI.BeginGroup(new Rect(30, volX, 500,500));
					mS_.SetColor(Color.black);
					mS_.RenderPic(new Rect(22, 2, 64, 64),cS_.foto);
					mS_.SetColor(Color.white);
					mS_.RenderPic(new Rect(20, 0, 64, 64),cS_.foto);
					mS_.Text(new Rect(110, 5, 200, 30),cS_.characterName,23,false,Color.black,Color.white);
					mS_.Text(new Rect(350, 5, 200, 30),tS_.text[101]+" "+cS_.GetLevelAfterXP(),18,false,Color.black,Color.white);
					int tempint = cS_.GetLevelAfterXP()-cS_.GetLevel();
					mS_.Text(new Rect(420, 5, 200, 30),"+"+tempint,28,true,mS_.colors[0],Color.black);
					mS_.SetBold();
					mS_.RenderBalkenXP(new Rect(250, 33, 200, 16),cS_.gamedesign,cS_.gamedesign+cS_.xp_gamedesign);
					mS_.Text(new Rect(110, 25, 200, 30),tS_.text[95],14,false,Color.black,Color.white);
					mS_.RenderBalkenXP(new Rect(250, 58, 200, 16),cS_.programmierung,cS_.programmierung+cS_.xp_programmierung);
					mS_.Text(new Rect(110, 50, 200, 30),tS_.text[96],14,false,Color.black,Color.white);
					mS_.RenderBalkenXP(new Rect(250, 83, 200, 16),cS_.grafik,cS_.grafik+cS_.xp_grafik);
					mS_.Text(new Rect(110, 75, 200, 30),tS_.text[97],14,false,Color.black,Color.white);
					mS_.RenderBalkenXP(new Rect(250, 108, 200, 16),cS_.sound,cS_.sound+cS_.xp_sound);
					mS_.Text(new Rect(110, 100, 200, 30),tS_.text[98],14,false,Color.black,Color.white);
					mS_.RenderBalkenXP(new Rect(250, 133, 200, 16),cS_.speed,cS_.speed+cS_.xp_speed);
					mS_.Text(new Rect(110, 125, 200, 30),tS_.text[99],14,false,Color.black,Color.white);
					mS_.RenderBalkenXP(new Rect(250, 158, 200, 16),cS_.ausdauer,cS_.ausdauer+cS_.xp_ausdauer);
					mS_.Text(new Rect(110, 150, 200, 30),tS_.text[100],14,false,Color.black,Color.white);
					mS_.SetNormal();
					GUI.EndGroup();
					volX+=190;
				}
			}
		}
		
		// A final invisible step marks the end of the reveal, which stops the auto-scroll below.
		tempscore++;
		if(xpTimer*2 >= tempscore)
		{
			xpNR = tempscore;
			xpEnd = true;
		}
		GUI.EndScrollView();
	
		if(!xpEnd)
			scrollXP.y = Mathf.Lerp(scrollXP.y, volX-300,0.03f);
		
		// Plays a sound on each frame in which a new entry appeared.
		if(oldXpNR != xpNR)mS_.PlaySound("SoundXP");
		buffer_scroll1 = volX;
		
		if(mS_.Button(new Rect(175, 475, 250, 40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
		{
			menuState = 0; 
			mS_.menuState = 0;
			mS_.ResetScale();
			// Closing applies the pending experience to every character in this game's room.
			goArray = GameObject.FindGameObjectsWithTag("Character");
			foreach(GameObject go_ in goArray)
			{
				cS_ = ((characterScript)(go_.GetComponent(typeof(characterScript))));
				if(cS_.roomID == roomID)
				{
					cS_.GiveAndResetXP();
				}
			}
		}

		GUI.EndGroup();
	}

    // ----------------------------
    // RenderPublisher
	// ----------------------------
	
    public virtual void  RenderPublisher(publisherScript pS_, int px, int py, Boolean interesse)
	{
		// Only interested publishers are clickable. Choosing one stores its ID, awards stars,
		// opens the experience screen and raises the relationship by one, up to 3.
		if(interesse == true)
		{
			if(mS_.ButtonColor(new Rect(px, py, 250, 140),String.Empty,tS_.hints[47],mS_.bmpTextures[22],mS_.bmpTextures[15],14,Color.white))
			{ 
				mS_.ResetScale();
				publisherID = pS_.ID;
				CheckXP();
				menuState = 3;
				pS_.beziehung++;
				if(pS_.beziehung > 3)pS_.beziehung = 3;
			}
		}
		else
		{
			if(mS_.ButtonColor(new Rect(px, py, 250, 140),String.Empty,tS_.hints[48],mS_.bmpTextures[24],mS_.bmpTextures[1],14,Color.white)){}
			mS_.RenderPic(new Rect(px+215, py+5, 32, 32),mS_.bmpTextures[55]);
		}
		mS_.RenderPic(new Rect(px+5, py+13, 64, 64),pS_.bmpLogo);
		mS_.SetBold();
		mS_.Text(new Rect(px+80, py+0, 240, 50),pS_.publisherName,18,true,Color.white,Color.black);
		mS_.Text(new Rect(px+80, py+30, 248, 30),tS_.text[90],14,false,Color.black,Color.black);
		mS_.Text(new Rect(px+80, py+50, 248, 30),tS_.text[91],14,false,Color.black,Color.white);
		mS_.Text(new Rect(px+80, py+70, 248, 30),tS_.text[167],14,false,Color.black,Color.white);
		mS_.Text(new Rect(px+80, py+93, 248, 30),tS_.text[226],14,false,Color.black,Color.white);
		mS_.Text(new Rect(px+80, py+103, 180, 40),tS_.genres[pS_.genre],12,false,Color.black,Color.white);
		mS_.Text(new Rect(px+220, py+30, 248, 30),mS_.GetMoney((long)pS_.anteil)+"$",18,true,mS_.colors[0],Color.black);
		mS_.SetNormal();
		
		mS_.RenderPic(new Rect(px+190, py+33, 24, 24),mS_.bmpTextures[88]);
		
		mS_.RenderPic(new Rect(px+45, py+100, 32, 32),mS_.bmpTextures[101]);
		mS_.RenderPic(new Rect(px+210, py+100, 32, 32),mS_.bmpGenres[pS_.genre]);
		// Three dark stars are drawn as a background and then overdrawn in white up to the
		// publisher's dominance, and the same again for the relationship.
		mS_.SetColor(Color.black);
		int ii = 0;
		for(ii=0;ii<3;ii++)
			mS_.RenderPic(new Rect(px+190+ii*16, py+58, 16, 16),mS_.bmpTextures[53]);
		mS_.SetColor(Color.white);
		for(ii=0;ii<pS_.marktDominanz;ii++)
			mS_.RenderPic(new Rect(px+190+ii*16, py+58, 16, 16),mS_.bmpTextures[53]);
		mS_.SetColor(Color.black);
		
		for(ii=0;ii<3;ii++)
			mS_.RenderPic(new Rect(px+190+ii*16, py+78, 16, 16),mS_.bmpTextures[118]);
		mS_.SetColor(Color.white);
		for(ii=0;ii<pS_.beziehung;ii++)
			mS_.RenderPic(new Rect(px+190+ii*16, py+78, 16, 16),mS_.bmpTextures[118]);
	}

    // ----------------------------
    // GameFertigStellen
	// ----------------------------
	
    public virtual void  GameFertigStellen()
	{
		// Stamps the completion date from mS_ before the flags change.
		jahr = mS_.jahr;
		monat = mS_.monat;
		woche = mS_.woche;
		Debug.Log("GameFertigStellen()");
		fertig = true;
		int ii;
		GameObject go;
		platformScript pS_;
		// Each platform this game targets counts one more game.
		for(ii=0;ii<4;ii++)
		{
			if(platform[ii] != -1)
			{
				go = GameObject.Find("PLATFORM_"+platform[ii]);
				if(go)
				{
					pS_ = ((platformScript)(go.GetComponent(typeof(platformScript))));
					pS_.games++;
				}
			}
		}
		
		GameObject[] goArray = null;
		goArray = GameObject.FindGameObjectsWithTag("Room");
		roomScript rS2_;
		// Any room working on this game is freed, and its displayed point counters are reset.
		foreach(GameObject go_ in goArray)
		{
			rS2_ = ((roomScript)(go_.GetComponent(typeof(roomScript))));
			if(rS2_.game == gameObject)
			{
				rS2_.workID = -1;
				rS2_.game = null;
				rS2_.gS_ = null;
				rS2_.showGameplay = 0;
				rS2_.showGrafik = 0;
				rS2_.showSound = 0;
				rS2_.showTechnik = 0;
				rS2_.showBugs = 0;

			}
		}
	}

    // ----------------------------
    // GetFortschritt
	// ----------------------------
	
    public virtual  int GetFortschritt()
	{
		int tempint = 0;
		int tempInt2 = 0;
		
		// Counts enabled features among the first mS_.anzFeatures to split 100% into equal shares.
		for(tempInt2=0;tempInt2<mS_.anzFeatures;tempInt2++)
		{
			if(features[tempInt2] == true)
			{
				tempint++;
			}
		}
		// Finished features give whole shares, and the current one gives its fraction. With 10
		// features, 3 done and 100 of 200 progress, the result is 30 + 5 = 35.
		float tempi = 100.0f / tempint;
		float p0 = fertigeFeatures*tempi;
		float p1 = needPoints/100;
		p1 = ((aktFortschritt/p1)/100.0f)*tempi;
		p0+= p1;
		
		
		return Mathf.RoundToInt(p0);
	}

    // ----------------------------
    // Entwicklung
	// ----------------------------
	
    public virtual void  Entwicklung(float speed)
	{
		if(startDevelopment == false)return ;
		// Progress arrives from outside as speed per call and has no effect before
		// StartDevelopment.
		aktFortschritt+= speed;
		if(aktFortschritt >= needPoints)
		{
			float plusG = 0;
			float plusGr = 0;
			float plusS = 0;
			float plusT = 0;
			// Points granted for finishing each feature index; indices outside 0–40 grant nothing.
			switch(aktFeature)
			{
				case 0:
					plusG = 3;
					plusGr = 10;
					plusS = 0;
					plusT = 5;
					break;
				case 1:
					plusG = 3;
					plusGr = 10;
					plusS = 0;
					plusT = 5;
					break;
				case 2:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 20;
					break;
				case 3:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 5;
					break;
				case 4:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 5;
					break;
				case 5:
					plusG = 5;
					plusGr = 10;
					plusS = 0;
					plusT = 10;
					break;
				case 6:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 10;
					break;
				case 7:
					plusG = 6;
					plusGr = 20;
					plusS = 0;
					plusT = 10;
					break;
				case 8:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 20;
					break;
				case 9:
					plusG = 20;
					plusGr = 0;
					plusS = 0;
					plusT = 10;
					break;
				case 10:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 15;
					break;
				case 11:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 15;
					break;
				case 12:
					plusG = 5;
					plusGr = 10;
					plusS = 0;
					plusT = 15;
					break;
				case 13:
					plusG = 10;
					plusGr = 20;
					plusS = 0;
					plusT = 15;
					break;
				case 14:
					plusG = 5;
					plusGr = 10;
					plusS = 0;
					plusT = 15;
					break;
				case 15:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 15;
					break;
				case 16:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 20;
					break;
				case 17:
					plusG = 10;
					plusGr = 0;
					plusS = 0;
					plusT = 20;
					break;
				case 18:
					plusG = 15;
					plusGr = 30;
					plusS = 0;
					plusT = 25;
					break;
				case 19:
					plusG = 30;
					plusGr = 0;
					plusS = 0;
					plusT = 25;
					break;
				case 20:
					plusG = 3;
					plusGr = 20;
					plusS = 0;
					plusT = 0;
					break;
				case 21:
					plusG = 6;
					plusGr = 50;
					plusS = 0;
					plusT = 0;
					break;
				case 22:
					plusG = 9;
					plusGr = 100;
					plusS = 0;
					plusT = 0;
					break;
				case 23:
					plusG = 12;
					plusGr = 200;
					plusS = 0;
					plusT = 0;
					break;
				case 24:
					plusG = 15;
					plusGr = 50;
					plusS = 0;
					plusT = 0;
					break;
				case 25:
					plusG = 18;
					plusGr = 300;
					plusS = 0;
					plusT = 0;
					break;
				case 26:
					plusG = 21;
					plusGr = 100;
					plusS = 0;
					plusT = 0;
					break;
				case 27:
					plusG = 24;
					plusGr = 400;
					plusS = 0;
					plusT = 0;
					break;
				case 28:
					plusG = 27;
					plusGr = 100;
					plusS = 0;
					plusT = 0;
					break;
				case 29:
					plusG = 30;
					plusGr = 500;
					plusS = 0;
					plusT = 0;
					break;
				case 30:
					plusG = 3;
					plusGr = 0;
					plusS = 10;
					plusT = 0;
					break;
				case 31:
					plusG = 6;
					plusGr = 0;
					plusS = 10;
					plusT = 0;
					break;
				case 32:
					plusG = 9;
					plusGr = 0;
					plusS = 50;
					plusT = 0;
					break;
				case 33:
					plusG = 12;
					plusGr = 0;
					plusS = 50;
					plusT = 0;
					break;
				case 34:
					plusG = 15;
					plusGr = 0;
					plusS = 100;
					plusT = 0;
					break;
				case 35:
					plusG = 18;
					plusGr = 0;
					plusS = 100;
					plusT = 0;
					break;
				case 36:
					plusG = 21;
					plusGr = 0;
					plusS = 70;
					plusT = 0;
					break;
				case 37:
					plusG = 24;
					plusGr = 0;
					plusS = 80;
					plusT = 0;
					break;
				case 38:
					plusG = 27;
					plusGr = 0;
					plusS = 90;
					plusT = 0;
					break;
				case 39:
					plusG = 30;
					plusGr = 0;
					plusS = 200;
					plusT = 0;
					break;
				case 40:
					plusG = 33;
					plusGr = 0;
					plusS = 200;
					plusT = 0;
					break;
			}
			pointsGameplay+=plusG;
			pointsGrafik+=plusGr;
			pointsSound+=plusS;
			pointsTechnik+=plusT;
			// The index is moved past the finished feature before SetNextFeature searches, and
			// SetNextFeature resets aktFortschritt, so progress beyond needPoints is lost.
			aktFeature++;
			SetNextFeature();
			fertigeFeatures++;
		}
		
	}

    // ----------------------------
    // CalculateDevCosts
	// ----------------------------
	
    public virtual void  CalculateDevCosts()
	{
		int tempint;
		devKosten = 0;
		// Cost is the base for the type, plus each filled platform's development cost, plus each
		// enabled feature, plus copy protection, plus 5000 per language.
		devKosten+=mS_.devKostenTyp[typ];
		if(platform[0] > -1)devKosten+=mS_.lS_.FindPlatform(platform[0]).devKosten;
		if(platform[1] > -1)devKosten+=mS_.lS_.FindPlatform(platform[1]).devKosten;
		if(platform[2] > -1)devKosten+=mS_.lS_.FindPlatform(platform[2]).devKosten;
		if(platform[3] > -1)devKosten+=mS_.lS_.FindPlatform(platform[3]).devKosten;
		for(tempint=0;tempint<41;tempint++)
		{
			if(features[tempint] == true)devKosten+=mS_.featuresCosts[tempint];
		}
		if(kopierschutz > -1)
		{
			devKosten+=mS_.kopierschutz_devKosten[kopierschutz];
		}
		for(tempint=0;tempint<mS_.anzSprachen;tempint++)
		{
			if(sprache[tempint] == true)devKosten+=5000;
		}
	}

    // ----------------------------
    // ResetAllFeatures
	// ----------------------------
	
    public virtual void  ResetAllFeatures()
	{
		for(int i=0;i<41;i++)
		{
			features[i] = false;
		}
		CalculateDevCosts();
	}

    // ----------------------------
    // ActivateAllFeatures
	// ----------------------------
	
    public virtual void  ActivateAllFeatures()
	{
		engineScript tempES_ = mS_.lS_.FindEngine(engine);
		myES_ = tempES_;
		for(int i=0;i<41;i++)
		{
            // Going through SetFeature keeps the exclusive groups valid. If the engine has both 20
            // and 22, setting 22 later clears 20, so the higher index in a group wins.
            if (tempES_.features[i] == true)
            {
                SetFeature(i);
            }
            else
            {
                features[i] = false;
            }
		}
		CalculateDevCosts();
	}

    // ----------------------------
    // SetFeature
	// ----------------------------
	
    public virtual void  SetFeature(int i)
	{
		// Each block clears a whole mutually exclusive group when i belongs to it, so exactly i is
		// left on within that group.
		if(i == 24 || i == 28)
		{
			features[24] = false;
			features[28] = false;
		}
		if(i == 9 || i == 3 || i == 19)
		{
			features[9] = false;
			features[3] = false;
			features[19] = false;
		}
		if(i == 1 || i == 7)
		{
			features[1] = false;
			features[7] = false;
		}
		if(i == 5 || i == 13 || i == 18)
		{
			features[5] = false;
			features[13] = false;
			features[18] = false;
		}
		if(i == 30 || i == 34 || i == 32 || i == 39)
		{
			features[30] = false;
			features[34] = false;
			features[32] = false;
			features[39] = false;
		}
		if(i == 31 || i == 33 || i == 35 || i == 40)
		{
			features[31] = false;
			features[33] = false;
			features[35] = false;
			features[40] = false;
		}
		if(i == 20 || i == 21 || i == 22 || i == 23 || i == 25 || i == 27 || i == 29)
		{
			features[20] = false;
			features[21] = false;
			features[22] = false;
			features[23] = false;
			features[25] = false;
			features[27] = false;
			features[29] = false;
		}
		
		features[i] = true;
		// Every change recalculates the development cost.
		CalculateDevCosts();
	}

    // ----------------------------
    // KillFeature
	// ----------------------------
	
    public virtual void  KillFeature(int i)
	{
		features[i] = false;
		// Subscription games always keep feature 16 on.
		if(typ == 1)features[16] = true;
		// If the graphics-group flags 20–29 are all off, 20 is turned back on; likewise 30 for the
		// group 30/32/34/39, so each of these groups keeps a default.
		if(features[20] == false && features[21] == false && features[22] == false && features[23] == false && features[25] == false && features[27] == false && features[29] == false)features[20] = true;
		
		if(features[39] == false && features[34] == false && features[32] == false && features[30] == false)features[30] = true;
		CalculateDevCosts();
	}

    // ----------------------------
    // GetGenreKombination
	// ----------------------------
	
    public virtual  int GetGenreKombination(int main, int sub)
	{
		// Returns 1 for accepted main/sub pairs and 0 otherwise. The table is not symmetric: main
		// 4 with sub 3 gives 1, but main 3 with sub 4 gives 0.
		switch(main)
		{
			case 0:
				if(sub == arcade)return 1;
				if(sub == denkspiel)return 1;
				if(sub == jump_n_run)return 1;
				break;
			case 1:
				if(sub == geschick)return 1;
				if(sub == denkspiel)return 1;
				if(sub == jump_n_run)return 1;
				if(sub == sport)return 1;
				if(sub == kampf)return 1;
				if(sub == ego)return 1;
				if(sub == third)return 1;
				break;
			case 2:
				if(sub == geschick)return 1;
				if(sub == arcade)return 1;
				if(sub == denkspiel)return 1;
				if(sub == jump_n_run)return 1;
				break;
			case 3:
				if(sub == geschick)return 1;
				if(sub == arcade)return 1;
				if(sub == denkspiel)return 1;
				if(sub == ego)return 1;
				if(sub == third)return 1;
				break;
			case 4:
				if(sub == adventure)return 1;
				if(sub == ego)return 1;
				if(sub == third)return 1;
				if(sub == jump_n_run)return 1;
				break;
			case 5:
				if(sub == denkspiel)return 1;
				if(sub == rpg)return 1;
				if(sub == third)return 1;
				if(sub == movie)return 1;
				break;
			case 6:
				if(sub == aufbau)return 1;
				if(sub == rts)return 1;
				break;
			case 7:
				if(sub == geschick)return 1;
				if(sub == arcade)return 1;
				if(sub == kampf)return 1;
				if(sub == third)return 1;
				break;
			case 8:
				if(sub == arcade)return 1;
				if(sub == jump_n_run)return 1;
				if(sub == sport)return 1;
				break;
			case 9:
				if(sub == arcade)return 1;
				if(sub == sport)return 1;
				if(sub == kampf)return 1;
				if(sub == ego)return 1;
				if(sub == third)return 1;
				break;
			case 10:
				if(sub == strategie)return 1;
				if(sub == sport)return 1;
				if(sub == aufbau)return 1;
				if(sub == rts)return 1;
				break;
			case 11:
				if(sub == strategie)return 1;
				if(sub == wisim)return 1;
				if(sub == rts)return 1;
				break;
			case 12:
				if(sub == arcade)return 1;
				if(sub == strategie)return 1;
				if(sub == wisim)return 1;
				if(sub == aufbau)return 1;
				break;
			case 13:
				if(sub == arcade)return 1;
				if(sub == jump_n_run)return 1;
				if(sub == rpg)return 1;
				if(sub == sport)return 1;
				if(sub == kampf)return 1;
				if(sub == sim)return 1;
				if(sub == third)return 1;
				break;
			case 14:
				if(sub == geschick)return 1;
				if(sub == arcade)return 1;
				if(sub == jump_n_run)return 1;
				if(sub == rpg)return 1;
				if(sub == sport)return 1;
				if(sub == kampf)return 1;
				if(sub == sim)return 1;
				if(sub == ego)return 1;
				break;
			case 15:
				if(sub == geschick)return 1;
				if(sub == denkspiel)return 1;
				if(sub == adventure)return 1;
				break;
		}
		return 0;
	}

    // ----------------------------
    // GetEinstellung
	// 0 = GameplayGrafik
	// 1 = StorySpiellaenge
	// 2 = AtmosphaereFunktione
	// 3 = SpieltiefeEinsteigerfrendlich
	// 4 = CoregamerCasual
	// ----------------------------
	
    public virtual  int GetEinstellung(int i, int genre)
	{
		// Target slider value from 0 to 10 for each axis and main genre. Unknown axes or genres
		// fall through to 0.
		switch(i)
		{
			case 0:
				switch(genre)
				{
					case 0:
						return 1;
					case 1:
						return 7;
					case 2:
						return 0;
					case 3:
						return 5;
					case 4:
						return 4;
					case 5:
						return 4;
					case 6:
						return 3;
					case 7:
						return 8;
					case 8:
						return 7;
					case 9:
						return 10;
					case 10:
						return 4;
					case 11:
						return 3;
					case 12:
						return 5;
					case 13:
						return 10;
					case 14:
						return 9;
					case 15:
						return 10;
				}
				break;
			case 1:
				switch(genre)
				{
					case 0:
						return 10;
					case 1:
						return 8;
					case 2:
						return 10;
					case 3:
						return 5;
					case 4:
						return 2;
					case 5:
						return 0;
					case 6:
						return 10;
					case 7:
						return 10;
					case 8:
						return 9;
					case 9:
						return 10;
					case 10:
						return 10;
					case 11:
						return 10;
					case 12:
						return 5;
					case 13:
						return 7;
					case 14:
						return 7;
					case 15:
						return 0;
				}
				break;
			case 2:
				switch(genre)
				{
					case 0:
						return 10;
					case 1:
						return 3;
					case 2:
						return 10;
					case 3:
						return 4;
					case 4:
						return 0;
					case 5:
						return 0;
					case 6:
						return 10;
					case 7:
						return 9;
					case 8:
						return 9;
					case 9:
						return 8;
					case 10:
						return 10;
					case 11:
						return 10;
					case 12:
						return 5;
					case 13:
						return 2;
					case 14:
						return 2;
					case 15:
						return 0;
				}
				break;
			case 3:
				switch(genre)
				{
					case 0:
						return 10;
					case 1:
						return 7;
					case 2:
						return 0;
					case 3:
						return 6;
					case 4:
						return 3;
					case 5:
						return 7;
					case 6:
						return 0;
					case 7:
						return 8;
					case 8:
						return 9;
					case 9:
						return 3;
					case 10:
						return 0;
					case 11:
						return 0;
					case 12:
						return 4;
					case 13:
						return 8;
					case 14:
						return 9;
					case 15:
						return 10;
				}
				break;
			case 4:
				switch(genre)
				{
					case 0:
						return 10;
					case 1:
						return 8;
					case 2:
						return 7;
					case 3:
						return 5;
					case 4:
						return 0;
					case 5:
						return 2;
					case 6:
						return 3;
					case 7:
						return 5;
					case 8:
						return 5;
					case 9:
						return 0;
					case 10:
						return 0;
					case 11:
						return 1;
					case 12:
						return 3;
					case 13:
						return 2;
					case 14:
						return 2;
					case 15:
						return 8;
				}
				break;
		}
		return 0;
	}

    // ----------------------------
    // GetScreenshot
	// ----------------------------
	
    public virtual  Texture2D GetScreenshot()
	{
		// One screenshot per 70 graphics points, capped at index 19. 350 points picks index 5, and
		// 2000 would give 28, capped to 19.
		int tempint = (int)(pointsGrafik/70.0f);
		if(tempint>19)tempint = 19;
		switch(maingenre)
		{
			case 0:
				return mS_.screens_Geschicklichkeit[tempint];
			case 1:
				return mS_.screens_Arcade[tempint];
			case 2:
				return mS_.screens_Denkspiel[tempint];
			case 3:
				return mS_.screens_JumpnRun[tempint];
			case 4:
				return mS_.screens_Rollenspiel[tempint];
			case 5:
				return mS_.screens_Adventure[tempint];
			case 6:
				return mS_.screens_Strategie[tempint];
			case 7:
				return mS_.screens_Sportspiel[tempint];
			case 8:
				return mS_.screens_Kampfsportspiel[tempint];
			case 9:
				return mS_.screens_Simulation[tempint];
			case 10:
				return mS_.screens_Wirtschaftssimulation[tempint];
			case 11:
				return mS_.screens_Aufbauspiel[tempint];
			case 12:
				return mS_.screens_EchtzeitStrategie[tempint];
			case 13:
				return mS_.screens_EgoShooter[tempint];
			case 14:
				return mS_.screens_ThirdPersonShooter[tempint];
			case 15:
				return mS_.screens_InteraktiverFilm[tempint];
		}
		// A main genre outside 0–15 returns null.
		return null;
	}

    // ----------------------------
    // GetBewertungstext
	// 0 = Grafik
	// 1 = Sound
	// 2 = Steuerung
	// 3 = gesamt
	// ----------------------------
	
    public virtual  string GetBewertungstext(int i)
	{
		int tempint = 0;
		switch(i)
		{
			case 0:
				// Each 10 points above 10 moves up one text, clamped to 0–8. A score of 75 gives
				// (75-10)/10 = 6.5, which truncates to 6.
				tempint = (int)((wertungGrafik-10.0f)/10.0f);
				if(tempint>8)tempint = 8;
				if(tempint < 0)tempint = 0;
				return tS_.bewertung_Grafik[tempint];
			case 1:
				tempint = (int)((wertungSound-10.0f)/10.0f);
				if(tempint>8)tempint = 8;
				if(tempint < 0)tempint = 0;
				return tS_.bewertung_Sound[tempint];
			case 2:
				tempint = (int)((wertungSteuerung-10.0f)/10.0f);
				if(tempint > 8)tempint = 8;
				if(tempint < 0)tempint = 0;
				return tS_.bewertung_Steuerung[tempint];
			case 3:
				tempint = (int)((wertungGesamt-10.0f)/10.0f);
				if(tempint > 8)tempint = 8;
				if(tempint < 0)tempint = 0;
				return tS_.bewertung_Gesamt[tempint];
		}
		return null;
	}

    // ----------------------------
    // GetSprachen
	// ----------------------------
	
    public virtual  int GetSprachen()
	{
		int tempint = 0;
		// Counts the enabled flags among the first mS_.anzSprachen languages.
		for(int ii=0;ii<mS_.anzSprachen;ii++)
		{
			if(sprache[ii] == true)
			{
				tempint++;
			}
		}
		return tempint;
	}
}
