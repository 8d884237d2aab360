/*
 * Draws the immediate-mode Unity GUI pages for the statistics menu, the save, load and leave
 * dialogs, several ranked game lists, and detail pages for a game concept, engines, platforms and
 * publishers. Each GUI_ method is called once per GUI pass. It opens a centred group, has
 * mS_.RenderSeite draw the page frame, and draws only that frame until mS_.sideScale reaches 0.9.
 * Data comes from GameObjects found by tag ("Game", "Engine", "Platform", "Publisher") and from
 * their script components. Navigation works by writing mS_.menuState and calling mS_.ResetScale.
 * Some state links the pages: saveSlotBuffer links the save list to its confirm dialog,
 * gameKonzept links the concept list to the concept page, and buffer_scroll1 holds each list's
 * content height for the next pass.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class statistikScript : MonoBehaviour{

	/// <summary>
	/// Main controller found on the same GameObject in Start. It supplies drawing helpers,
	/// textures, the menuState switch and the save and load scripts used by every page here.
	/// </summary>
	private mainScript 		mS_;
	/// <summary>
	/// Text tables found in Start. Every label is read by index from text, hints, genres, themen,
	/// features and similar arrays.
	/// </summary>
	private textScript		tS_;

	/// <summary>
	/// Scroll position shared by the four ranked game lists, so switching between them keeps the
	/// previous offset.
	/// </summary>
	private Vector2	scroll;
	/// <summary>
	/// Content height for whichever scroll view was drawn last. Each list writes it after laying
	/// out its rows, and the next pass uses it as the content rectangle's height. On the first pass
	/// of a newly opened page it still holds the height left by the page drawn before.
	/// </summary>
	private int 	buffer_scroll1;
	private int 	buffer_scroll2;
	private Vector2 scrollEngine;
	private Vector2 scrollFeatures;
	private Vector2	scrollPlatform;
	private Vector2 scrollPublisher;
	private Vector2	scrollKonzept;
	
	/// <summary>
	/// Slot index chosen in GUI_Save_Game when the slot is not empty. GUI_Save_Game_Really reads it
	/// to show and overwrite that slot.
	/// </summary>
	private int		saveSlotBuffer;
	/// <summary>
	/// Game picked in GUI_MeineGames_Konzepte. GUI_Show_GameKonzepte renders it and returns at once
	/// while it is unset.
	/// </summary>
	private gameScript gameKonzept;

	/// <summary>
	/// Gets the sibling mainScript and textScript components. Every GUI method dereferences both,
	/// so none of them may run before Start.
	/// </summary>
	public void  Start (){
		mS_ = (mainScript) GetComponent(typeof(mainScript));
		tS_ = (textScript) GetComponent(typeof(textScript));
	}
	
	private int selectedEngine = -1;

	/// <summary>
	/// Dialog with two buttons. The text[60] button goes back to menuState 58. The text[61] button
	/// resets menuState to 0 and reloads "sceneMain".
	/// </summary>
	public void  GUI_Wirklich_Spiel_beenden (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-200, Screen.height * 0.5f-150, 400, 300));
		mS_.RenderSeite(new Rect(0, 0, 400, 300),tS_.text[183], -2, -2, -2, null, string.Empty);
		// While the page is still below 0.9 scale, only the frame is drawn. The outer group must
		// still be closed before returning, or GUI.BeginGroup and GUI.EndGroup calls would no
		// longer pair up.
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		GUI.BeginGroup (new Rect (20, 90, 530, 460));
			mS_.TextCenter(new Rect(0,0,360,50), tS_.text[236],18,false,Color.black,Color.black);
			if (mS_.Button(new Rect(0,150,150,40), tS_.text[60], tS_.text[60], mS_.bmpTextures[28], mS_.bmpTextures[29], 20)){
				mS_.menuState = 58;
				mS_.ResetScale();
			}
			if (mS_.Button(new Rect(200,150,150,40), tS_.text[61], tS_.text[61], mS_.bmpTextures[28], mS_.bmpTextures[29], 20)){
				mS_.menuState = 0;
				mS_.ResetScale();
				// menuState is cleared before the scene load, so the menu is closed when the
				// reloaded scene starts.
				Application.LoadLevel("sceneMain");
			}
		GUI.EndGroup ();
		GUI.EndGroup ();
	}

	/// <summary>
	/// Confirmation for overwriting an occupied slot. It shows the current description of
	/// saveSlotBuffer's slot; the text[61] button saves into that slot, and the text[60] button
	/// returns to menuState 78.
	/// </summary>
	public void  GUI_Save_Game_Really (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-200, Screen.height * 0.5f-150, 400, 300));
		mS_.RenderSeite(new Rect(0, 0, 400, 300),tS_.text[58], -2, -2, -2, null, string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		GUI.BeginGroup (new Rect (20, 90, 530, 460));
		mS_.SetBold();
		mS_.TextCenter(new Rect(10,0,340,50), tS_.text[287],16,false,Color.black,Color.black);
		mS_.TextCenter(new Rect(0,50,360,50), mS_.saveS_.LoadSlot(saveSlotBuffer),16,true,Color.white,Color.black);
		mS_.SetNormal();
		if (mS_.Button(new Rect(0,150,150,40), tS_.text[60], tS_.text[60], mS_.bmpTextures[28], mS_.bmpTextures[29], 20)){
			mS_.menuState = 78;
			mS_.ResetScale();
		}
		if (mS_.Button(new Rect(200,150,150,40), tS_.text[61], tS_.text[61], mS_.bmpTextures[28], mS_.bmpTextures[29], 20)){
			mS_.menuState = 0;
			mS_.ResetScale();
			// Saves into the slot chosen earlier in GUI_Save_Game. menuState was already set to 0
			// above, so the dialog closes in the same pass.
			mS_.saveS_.SaveBuffer(saveSlotBuffer);
		}
		GUI.EndGroup ();
		GUI.EndGroup ();
	}

	/// <summary>
	/// Lists six save slots, each a 55 px high row starting at y 80. Slot c is at y = 80 + c*55, so
	/// slot 5 sits at 355.
	/// </summary>
	public void  GUI_Save_Game (){
		int c=0;
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-200, Screen.height * 0.5f-240, 400, 480));
		mS_.RenderSeite(new Rect(0, 0, 400, 480),tS_.text[234], 58, -2, -2, null, string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		// Six slots only. Index 6 appears only in GUI_Load_Game, where it is the autosave, so it
		// is never offered as a save target.
		for(c=0; c<6; c++){
            GUI.BeginGroup (new Rect (20, 80+(c*55), 500, 500));
				if (mS_.ButtonBorder(new Rect(0,0,360,50), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79], 14, 10)){
					mS_.ResetScale();
					mS_.menuState = 0;
					// LoadSlot returning "---" marks an empty slot. That slot is saved directly;
					// any other slot opens the confirmation dialog (menuState 100) with its index
					// kept in saveSlotBuffer.
					if (mS_.saveS_.LoadSlot(c) == "---"){
						mS_.saveS_.SaveBuffer(c);
					}else{
						mS_.menuState = 100;
						saveSlotBuffer = c;
					}
				}
				mS_.SetBold();
				mS_.Text(new Rect(10,0,328,30), "Savegame "+(c+1), 18, true, Color.white, Color.black);
				mS_.Text(new Rect(10,20,328,30),mS_.saveS_.LoadSlot(c),13, true, Color.white, Color.black);
				mS_.SetNormal();
			GUI.EndGroup ();
		}
		if (mS_.Button(new Rect(75,420,250,40), tS_.text[47], tS_.hints[13], mS_.bmpTextures[28], mS_.bmpTextures[29], 20)){
			mS_.ResetScale();
			mS_.menuState = 58;
		}
		GUI.EndGroup ();
	}

	/// <summary>
	/// Load menu for seven slots. It has two backgrounds and two back targets: inside "sceneMain"
	/// it draws mS_.MainBackground and returns to menuState 37, in any other scene it returns to
	/// menuState 58.
	/// </summary>
	public void  GUI_Load_Game (){
		int c =0;
		if (Application.loadedLevelName == "sceneMain"){
			mS_.MainBackground(false);
		}
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-200, Screen.height * 0.5f-260, 400, 520));
		if (Application.loadedLevelName == "sceneMain"){
			mS_.RenderSeite(new Rect(0, 0, 400, 520),tS_.text[235], 37, -2, -2, null, string.Empty);
		}else{
			mS_.RenderSeite(new Rect(0, 0, 400, 520),tS_.text[235], 58, -2, -2, null, string.Empty);
		}
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		for(c=0; c<7; c++){
            GUI.BeginGroup (new Rect (20, 80+(c*55), 500, 500));
				if (mS_.ButtonBorder(new Rect(0,0,360,50), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79], 14, 10)){
					// Clicks on empty slots do nothing. An occupied slot closes the menu and runs
					// mS_.lS_.LoadOldGame(c) as a coroutine owned by this component.
					if (mS_.saveS_.LoadSlot(c) != "---"){
						mS_.ResetScale();
						mS_.menuState = 0;
						StartCoroutine(mS_.lS_.LoadOldGame(c));
					}
				}
				mS_.SetBold();
				// Slots 0 to 5 are labelled "Savegame 1" to "Savegame 6". Index 6 is the autosave
				// slot.
				if (c <6){
					mS_.Text(new Rect(10,0,328,30), "Savegame "+(c+1), 18, true, Color.white, Color.black);
				}else{
					mS_.Text(new Rect(10,0,328,30), "Autosave", 18, true, Color.white, Color.black);
				}
				mS_.Text(new Rect(10,20,328,30),mS_.saveS_.LoadSlot(c),13, true, Color.white, Color.black);
				mS_.SetNormal();
			GUI.EndGroup ();
		}
		if (mS_.Button(new Rect(75,465,250,40), tS_.text[47], tS_.hints[13], mS_.bmpTextures[28], mS_.bmpTextures[29], 20)){
			mS_.ResetScale();
			if (Application.loadedLevelName == "sceneMain"){
				mS_.menuState = 37;
			}else{
				mS_.menuState = 58;
			}
		}
		GUI.EndGroup ();
	}

	/// <summary>
	/// Ranks the player's released games by income, highest first. Clicking a row opens menuState
	/// 29 with the game's own menuState 6 and reviewMenuState 48.
	/// </summary>
	public void  GUI_MeineGames_Umsatz (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-240, 600, 480));
		mS_.RenderSeite(new Rect(0, 0, 600, 480),tS_.text[158], 45, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
			GUI.BeginGroup (new Rect (50, 100, 500, 500));
				GUI.skin = mS_.guiSkins[0];
				scroll = GUI.BeginScrollView (new Rect (0, 0, 500, 340), scroll, new Rect (0, 0, 470, buffer_scroll1));
					//Spiele-Menu
					//Sortieren
					int c = 0;
					int g = 0;
					int i = 0;
					int m = 0;
					int buffer = 0;
					Array games = new Array();

					GameObject[] gos;
					gos = GameObject.FindGameObjectsWithTag("Game");
				
					foreach (GameObject go_ in gos){
						gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
						// Only games that are released and made by the player are collected. The
						// same test is repeated when drawing, so the list and the sort key agree.
						if (gS_.veroeffentlicht == true && gS_.playerGame == true){
							games.Push(gS_.income);
						}
					}
					// Array.Sort orders ascending, so the result is reversed to get descending
					// ranks.
					games.Sort();
					games.Reverse();
					// old holds the last key handled. Repeated keys are skipped so that tied games
					// are drawn only once. With incomes 500, 200 and 500, the sorted list is 500,
					// 500, 200. The first 500 draws both matching games as ranks 1 and 2. The
					// second 500 is skipped. 200 draws rank 3.
					int old = -1; // filter variable
					foreach (int game in games) {
						if (old != game) {
							// new entry
							foreach (GameObject go_ in gos){
								gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
								if ((gS_.veroeffentlicht == true) && (gS_.income == game) && gS_.playerGame == true){
								// Anzeigen
									g++;
									GUI.BeginGroup(new Rect(m+0,i+0,470,30));									
										if (mS_.ButtonBorder(new Rect(0,0,470,30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79],14,10)){
											mS_.ResetScale();
											mS_.menuState = 29;
											gS_.menuState = 6;
											gS_.reviewMenuState = 48;
										}
										mS_.SetBold();
										mS_.Text(new Rect(5,0,328,30),(g).ToString()+".", 18, true, mS_.colors[0], Color.black);
										mS_.Text(new Rect(30,0,328,30), gS_.gameName, 18, true, Color.white, Color.black);
										mS_.Text(new Rect(350,0,328,30), mS_.GetMoney(gS_.income)+"$", 18, false, Color.black, Color.black);
										mS_.SetNormal();
									GUI.EndGroup();
									// Rows are 30 px high on a 32 px pitch. buffer counts the used
									// height for the scroll view.
									i+=32;
									buffer+=32;
								}
							}
						}
						old = game;
					}
					GUI.EndScrollView ();
				GUI.EndGroup ();
				// Content height for the next pass is the rows plus 335, just under the 340 px
				// view. Three rows give 96 + 335 = 431.
				buffer_scroll1 = buffer + 335;
			GUI.EndGroup ();		
		}

	/// <summary>
	/// Lists the player's released games by release year, latest first. Clicking a row stores the
	/// game in gameKonzept and switches to menuState 89.
	/// </summary>
	public void  GUI_MeineGames_Konzepte (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-240, 600, 480));
		mS_.RenderSeite(new Rect(0, 0, 600, 480),tS_.text[263], 45, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
			GUI.BeginGroup (new Rect (50, 100, 500, 500));
				GUI.skin = mS_.guiSkins[0];
				scroll = GUI.BeginScrollView (new Rect (0, 0, 500, 340), scroll, new Rect (0, 0, 470, buffer_scroll1));
					//Spiele-Menu
					//Sortieren
					int c = 0;
					int g = 0;
					int i = 0;
					int m = 0;
					int buffer = 0;
					Array games = new Array();

					GameObject[] gos;
					gos = GameObject.FindGameObjectsWithTag("Game");
				
					foreach (GameObject go_ in gos){
						gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
						if (gS_.veroeffentlicht == true && gS_.playerGame == true){
							// The sort key is only jahr. Games from the same year are not ordered
							// by month or week and keep the tag search order.
							games.Push(gS_.jahr);
						}
					}
					games.Sort();
					games.Reverse();
					int old = -1; // filter variable
					foreach (int game in games) {
						if (old != game) {
							// new entry
							foreach (GameObject go_ in gos){
								gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
								if ((gS_.veroeffentlicht == true) && (gS_.jahr == game) && gS_.playerGame == true){
								// Anzeigen
									g++;
									GUI.BeginGroup(new Rect(m+0,i+0,470,30));									
										if (mS_.ButtonBorder(new Rect(0,0,470,30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79],14,10)){
											mS_.ResetScale();
											mS_.menuState = 89;
											gameKonzept = gS_;
										}
										mS_.SetBold();
										mS_.Text(new Rect(5,0,328,30),(g).ToString()+".", 18, true, mS_.colors[0], Color.black);
										mS_.Text(new Rect(30,0,328,30), gS_.gameName, 18, true, Color.white, Color.black);
										mS_.Text(new Rect(350,0,328,30), mS_.GetDatum(gS_.jahr, gS_.monat, gS_.woche), 18, false, Color.black, Color.black);
										mS_.SetNormal();
									GUI.EndGroup();
									i+=32;
									buffer+=32;
								}
							}
						}
						old = game;
					}
					GUI.EndScrollView ();
				GUI.EndGroup ();
				buffer_scroll1 = buffer + 335;
			GUI.EndGroup ();		
		}
	
	/// <summary>
	/// Ranks the player's released games by total copies sold. Each row also shows the overall
	/// rating rounded to a whole percent. Clicking opens menuState 29 with the game's menuState 4
	/// and reviewMenuState 48.
	/// </summary>
	public void  GUI_MeineGames (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-240, 600, 480));
		mS_.RenderSeite(new Rect(0, 0, 600, 480),tS_.text[152], 45, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
			GUI.BeginGroup (new Rect (50, 100, 500, 500));
				GUI.skin = mS_.guiSkins[0];
				scroll = GUI.BeginScrollView (new Rect (0, 0, 500, 340), scroll, new Rect (0, 0, 470, buffer_scroll1));
					//Spiele-Menu
					//Sortieren
					int c = 0;
					int g = 0;
					int i = 0;
					int m = 0;
					int buffer = 0;
					Array games = new Array();

					GameObject[] gos;
					gos = GameObject.FindGameObjectsWithTag("Game");
				
					foreach (GameObject go_ in gos){
						gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
						if (gS_.veroeffentlicht == true && gS_.playerGame == true){
							games.Push(gS_.verkauftInsgesamt);
						}
					}
					games.Sort();
					games.Reverse();
					int old = -1; // filter variable
					foreach (int game in games) {
						if (old != game) {
							// new entry
							foreach (GameObject go_ in gos){
								gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
								if ((gS_.veroeffentlicht == true) && (gS_.verkauftInsgesamt == game) && gS_.playerGame == true){
								// Anzeigen
									g++;
									GUI.BeginGroup(new Rect(m+0,i+0,470,30));									
										if (mS_.ButtonBorder(new Rect(0,0,470,30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79],14,10)){
											mS_.ResetScale();
											mS_.menuState = 29;
											gS_.menuState = 4;
											gS_.reviewMenuState = 48;
										}
										mS_.SetBold();
										mS_.Text(new Rect(5,0,328,30),(g).ToString()+".", 18, true, mS_.colors[0], Color.black);
										mS_.Text(new Rect(30,0,328,30), gS_.gameName, 18, true, Color.white, Color.black);
										mS_.Text(new Rect(280,0,328,30), Mathf.RoundToInt(gS_.wertungGesamt)+"%", 18, true, mS_.colors[0], Color.black);
										mS_.Text(new Rect(350,0,328,30), mS_.GetMoney(gS_.verkauftInsgesamt), 18, false, Color.black, Color.black);
										mS_.SetNormal();
									GUI.EndGroup();
									i+=32;
									buffer+=32;
								}
							}
						}
						old = game;
					}
					GUI.EndScrollView ();
				GUI.EndGroup ();
				buffer_scroll1 = buffer + 335;
			GUI.EndGroup ();		
		}

	/// <summary>
	/// Detail page for gameKonzept. Unity's object test returns false for null and for destroyed
	/// objects, so a removed game ends the page without drawing.
	/// </summary>
	public void  GUI_Show_GameKonzepte (){
		if (!gameKonzept){
			return;
		}
		// y is the running vertical cursor inside the 1800 px scroll content. Each section draws
		// at y and then advances it by its own height.
		int y = 0;
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-320, Screen.height * 0.5f-300, 640, 600));
		mS_.RenderSeite(new Rect(0, 0, 640, 600),tS_.text[4], 88, -2, -2, null, string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		GUI.BeginGroup (new Rect (40, 80, 1000, 1000));
			mS_.SetBold();
			mS_.TextCenter(new Rect(0,y,520,30), gameKonzept.gameName,20,false,Color.black,Color.black);
			mS_.SetNormal();
			GUI.skin = mS_.guiSkins[0];
			scrollKonzept = GUI.BeginScrollView (new Rect (30, 35, 540, 440), scrollKonzept, new Rect (0, 0, 250, 1800));
				mS_.SetBold();
				//Thema, Genre, Lizenz, Kopierschutz
				mS_.TextCenter(new Rect(0,y,460,20), tS_.text[265]+": "+tS_.themen[gameKonzept.thema],14,false,Color.black,Color.black);
				y+=20;
				// A subgenre of -1 means none, so only the main genre is shown. Otherwise both are
				// joined with " / ".
				if (gameKonzept.subgenre == -1){
					mS_.TextCenter(new Rect(0,y,460,20), tS_.text[222]+": "+tS_.genres[gameKonzept.maingenre],14,false,Color.black,Color.black);
				}else{
					mS_.TextCenter(new Rect(0,y,460,20), tS_.text[222]+": "+tS_.genres[gameKonzept.maingenre]+" / "+tS_.genres[gameKonzept.subgenre],14,false,Color.black,Color.black);
				}
				y+=20;
				// -1 in lizenz or kopierschutz means none and is shown as "---". The check keeps
				// -1 from being used as an array index.
				if (gameKonzept.lizenz != -1){
					mS_.TextCenter(new Rect(0,y,460,20), tS_.text[268]+": "+tS_.lizenz[gameKonzept.lizenz],14,false,Color.black,Color.black);
				}else{
					mS_.TextCenter(new Rect(0,y,460,20), tS_.text[268]+": ---",14,false,Color.black,Color.black);
				}
				y+=20;
				if (gameKonzept.kopierschutz != -1){
					mS_.TextCenter(new Rect(0,y,460,20), tS_.text[267]+": "+tS_.kopierschutz[gameKonzept.kopierschutz],14,false,Color.black,Color.black);
				}else{
					mS_.TextCenter(new Rect(0,y,460,20), tS_.text[267]+": ---",14,false,Color.black,Color.black);
				}
				y+=30;
				//Plattformen
				mS_.TextCenter(new Rect(0,y,460,20), tS_.text[199],14,false,Color.black,Color.black);
				// Four platform slots. An empty frame is always drawn, and the platform picture is
				// layered on top when the slot is not -1 and a GameObject named "PLATFORM_" plus
				// the id exists.
				for (int i=0; i<4; i++){
					mS_.RenderPic(new Rect(140+(i*48),20+y,44,44), mS_.bmpTextures[25]);
					if (gameKonzept.platform[i] != -1){
						GameObject platformObject = GameObject.Find("PLATFORM_"+gameKonzept.platform[i]);
						if (platformObject){
							platformScript pS_ = (platformScript) platformObject.GetComponent(typeof(platformScript));
							mS_.RenderPic(new Rect(140+(i*48),20+y,48,48), pS_.pic);
						}
					}
				}
				y+=75;
				//Sprachen
				mS_.TextCenter(new Rect(0,y,460,20), tS_.text[126],14,false,Color.black,Color.black);
				GUI.BeginGroup(new Rect(50,23+y,600,500));
					int x = 0;
					int row = 0;
					// Flags wrap after five languages: index 5 goes back to x 0 on the row 46 px
					// lower. Each flag is first drawn at 0.3 alpha, then drawn again at full
					// colour when the game uses that language.
					for (int s=0; s<mS_.anzSprachen; s++){
						if (s == 5){
							x = 0;
							row = 46;
						}
						mS_.SetColor(new Color(1,1,1,0.3f));
						mS_.RenderPic(new Rect(10+x,row,69f,46f), mS_.GetFlaggeVonSprache(s));
						// Colour is reset to white before the conditional draw. Without it,
						// selected flags and everything after would stay faded.
						mS_.SetColor(Color.white);
						if (gameKonzept.sprache[s] == true){
							mS_.RenderPic(new Rect(10+x,row,69f,46f), mS_.GetFlaggeVonSprache(s));
						}
						x+=72;
					}
				GUI.EndGroup();
				y+=124;
				//Gewichtung
				mS_.TextCenter(new Rect(0,y,460,20), tS_.text[125],14,false,Color.black,Color.black);
				GUI.BeginGroup(new Rect(0,23+y,600,500));
					mS_.TextRight(new Rect(0,0,90,20), tS_.text[121],13,false,Color.black,Color.black);
					mS_.TextRight(new Rect(0,20,90,20), tS_.text[122],13,false,Color.black,Color.black);
					mS_.TextRight(new Rect(0,40,90,20), tS_.text[123],13,false,Color.black,Color.black);
					mS_.TextRight(new Rect(0,60,90,20), tS_.text[124],13,false,Color.black,Color.black);
					// Weights are multiplied by 5 before being passed to the percentage bar, so a
					// weight of 10 is passed as 50.
					mS_.RenderBalkenProzent(new Rect(100,0,320,18), gameKonzept.gewichtung_grafik*5);
					mS_.RenderBalkenProzent(new Rect(100,20,320,18), gameKonzept.gewichtung_sound*5);
					mS_.RenderBalkenProzent(new Rect(100,40,320,18), gameKonzept.gewichtung_technik*5);
					mS_.RenderBalkenProzent(new Rect(100,60,320,18), gameKonzept.gewichtung_gameplay*5);
				GUI.EndGroup();
				y+=114;
				//Ausrichtung
				mS_.TextCenter(new Rect(0,y,460,20), tS_.text[266],14,false,Color.black,Color.black);
				GUI.BeginGroup(new Rect(0,23+y,600,500));
					mS_.TextRight(new Rect(0,0,120,20), tS_.text[13],13,false,Color.black,Color.black);
					mS_.Text(new Rect(350,0,150,20), tS_.text[24],13,false,Color.black,Color.black);
					// The sliders receive the concept's values cast to int with range 0 to 10.
					// Their return values are discarded, so this page only displays them.
					mS_.Slider(new Rect(130,3,210,20), (int)gameKonzept.gameplay_grafik, 0, 10);
					mS_.TextRight(new Rect(0,25,120,20), tS_.text[14],13,false,Color.black,Color.black);
					mS_.Text(new Rect(350,25,150,20), tS_.text[25],13,false,Color.black,Color.black);
					mS_.Slider(new Rect(130,28,210,20), (int)gameKonzept.story_spiellaenge, 0, 10);
					mS_.TextRight(new Rect(0,50,120,20), tS_.text[15],13,false,Color.black,Color.black);
					mS_.Text(new Rect(350,50,150,20), tS_.text[26],13,false,Color.black,Color.black);
					mS_.Slider(new Rect(130,53,210,20), (int)gameKonzept.atmosphaere_funktionen, 0, 10);
					mS_.TextRight(new Rect(0,75,120,20), tS_.text[16],13,false,Color.black,Color.black);
					mS_.Text(new Rect(350,75,150,20), tS_.text[27],13,false,Color.black,Color.black);
					mS_.Slider(new Rect(130,78,210,20), (int)gameKonzept.spieltiefe_einsteigerfreundlichkeit, 0, 10);
					mS_.TextRight(new Rect(0,100,120,20), tS_.text[17],13,false,Color.black,Color.black);
					mS_.Text(new Rect(350,100,150,20), tS_.text[28],13,false,Color.black,Color.black);
					mS_.Slider(new Rect(130,103,210,20), (int)gameKonzept.coregamer_casual, 0, 10);
				GUI.EndGroup();
				y+=144;
				mS_.SetNormal();
				//Features
				GUI.BeginGroup(new Rect(0,23+y,1000,3000));
					// Features are drawn in their own group, so ShowFeaturesInGame can start its
					// cursor at 0.
					ShowFeaturesInGame(gameKonzept);
				GUI.EndGroup();
			GUI.EndScrollView ();
		GUI.EndGroup ();
		GUI.EndGroup ();
	}

	/// <summary>
	/// Draws three feature groups one below another: indices 20 to 29 without costs, then 30 to 40
	/// and 0 to 19 with costs. Each group starts 60 px below the last row of the previous one.
	/// </summary>
	public void  ShowFeaturesInGame (gameScript gS_){
		int y = 0;
		y = ShowFeatureGroup(gS_, y, tS_.text[33], 20, 29, false);
		y += 60;
		y = ShowFeatureGroup(gS_, y, tS_.text[34], 30, 40, true);
		y += 60;
		ShowFeatureGroup(gS_, y, tS_.text[35], 0, 19, true);
	}

	/// <summary>
	/// Draws a title bar, then every enabled feature with index from first to last inclusive, in
	/// two columns 255 px apart. It returns the y of the last drawn row, not the space below it, so
	/// the caller adds the gap itself.
	/// </summary>
	private int ShowFeatureGroup (gameScript gS_, int y, string title, int first, int last, bool showCosts){
		mS_.Box(new Rect(0,y,505,20), mS_.bmpTextures[60]);
		mS_.SetBold();
		mS_.Text(new Rect(5,y,505,20), title, 15, false, Color.white, Color.black);
		mS_.SetNormal();
		y += 25;
		int column = 0;
		int x = 0;
		for (int c=first; c<=last; c++){
			if (gS_.features[c] == true){
				// A third item in a row wraps to a new row 46 px lower. For three enabled
				// features, they land at (0,y), (255,y) and (0,y+46).
				if (column > 1){
					column = 0;
					y += 46;
					x = 0;
				}
				mS_.ButtonColor(new Rect(x,y,250,40), string.Empty, tS_.hints_features[c], mS_.bmpTextures[22], mS_.bmpTextures[22], 13, Color.white);
				mS_.SetBold();
				mS_.TextCenter(new Rect(x,y-8,250,40), tS_.features[c], 13, true, Color.white, Color.black);
				if (showCosts){
					mS_.TextCenter(new Rect(x,y+8,250,40), mS_.GetMoney(mS_.featuresCosts[c])+"$", 15, false, Color.black, Color.black);
				}
				mS_.SetNormal();
				column++;
				x += 255;
			}
		}
		return y;
	}

	/// <summary>
	/// Weekly chart of every released game that is still on sale, including other studios' games,
	/// ordered by this week's sales. The player's own games get a marker icon. Clicking opens
	/// menuState 29 with reviewMenuState 47.
	/// </summary>
	public void  GUI_WochenCharts (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-240, 600, 480));
		mS_.RenderSeite(new Rect(0, 0, 600, 480),tS_.text[151], 45, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
			GUI.BeginGroup (new Rect (50, 100, 500, 500));
				GUI.skin = mS_.guiSkins[0];
				scroll = GUI.BeginScrollView (new Rect (0, 0, 500, 340), scroll, new Rect (0, 0, 470, buffer_scroll1));
					//Sortieren
					int g = 0;
					int i = 0;
					int buffer = 0;
					Array sales = new Array();

					GameObject[] gos;
					gos = GameObject.FindGameObjectsWithTag("Game");
				
					foreach (GameObject go_ in gos){
						gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
						// verkaufEnde true takes a game off the chart. The draw pass checks it
						// again so that ended games with matching sales are not listed.
						if (gS_.veroeffentlicht == true && gS_.verkaufEnde == false){
							sales.Push(gS_.verkauftDieseWoche);
						}
					}
					sales.Sort();
					sales.Reverse();
					int old = -1; // filter variable
					foreach (int amount in sales) {
						if (old != amount) {
							foreach (GameObject go_ in gos){
								gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
								if ((gS_.veroeffentlicht == true) && (gS_.verkauftDieseWoche == amount) && gS_.verkaufEnde == false){
									g++;
									GUI.BeginGroup(new Rect(0,i,470,30));
										if (mS_.ButtonBorder(new Rect(0,0,470,30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79],14,10)){
											mS_.ResetScale();
											mS_.menuState = 29;
											gS_.menuState = 4;
											gS_.reviewMenuState = 47;
										}
										mS_.SetBold();
										mS_.Text(new Rect(5,0,328,30),g.ToString()+".", 18, true, mS_.colors[0], Color.black);
										mS_.Text(new Rect(30,0,328,30), gS_.gameName, 18, true, Color.white, Color.black);
										mS_.Text(new Rect(350,0,328,30), mS_.GetMoney(gS_.verkauftDieseWoche), 18, false, Color.black, Color.black);
										mS_.SetNormal();
										if (gS_.playerGame == true){
											mS_.RenderPic(new Rect(444,3,20,20), mS_.bmpTextures[53]);
										}
									GUI.EndGroup();
									i+=32;
									buffer+=32;
								}
							}
						}
						old = amount;
					}
					GUI.EndScrollView ();
				GUI.EndGroup ();
				buffer_scroll1 = buffer + 335;
			GUI.EndGroup ();
		}

	/// <summary>
	/// All-time chart of every released game ordered by total sales, capped at 100 rows. Clicking
	/// opens menuState 29 with reviewMenuState 46.
	/// </summary>
	public void  GUI_AllTimeCharts (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-240, 600, 480));
		mS_.RenderSeite(new Rect(0, 0, 600, 480),tS_.text[150], 45, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
			GUI.BeginGroup (new Rect (50, 100, 500, 500));
				GUI.skin = mS_.guiSkins[0];
				scroll = GUI.BeginScrollView (new Rect (0, 0, 500, 340), scroll, new Rect (0, 0, 470, buffer_scroll1));
					//Sortieren, nur die besten 100
					int g = 0;
					int i = 0;
					int buffer = 0;
					Array sales = new Array();

					GameObject[] gos;
					gos = GameObject.FindGameObjectsWithTag("Game");
				
					foreach (GameObject go_ in gos){
						gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
						if (gS_.veroeffentlicht == true){
							sales.Push(gS_.verkauftInsgesamt);
						}
					}
					sales.Sort();
					sales.Reverse();
					// After the descending sort, Pop removes the smallest values until 100 keys
					// remain.
					while (sales.length > 100){
						sales.Pop();
					}
					int old = -1; // filter variable
					foreach (int amount in sales) {
						if (old != amount) {
							foreach (GameObject go_ in gos){
								gameScript gS_ = (gameScript) go_.GetComponent(typeof(gameScript));
								// Ties can match more games than keys, so g < 100 also caps the
								// drawn rows. If the 100th and 101st games tie, only the first of
								// them found is shown.
								if ((gS_.veroeffentlicht == true) && (gS_.verkauftInsgesamt == amount) && g < 100){
									g++;
									GUI.BeginGroup(new Rect(0,i,470,30));
										if (mS_.ButtonBorder(new Rect(0,0,470,30), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79],14,10)){
											mS_.ResetScale();
											mS_.menuState = 29;
											gS_.menuState = 4;
											gS_.reviewMenuState = 46;
										}
										mS_.SetBold();
										mS_.Text(new Rect(5,0,328,30),g.ToString()+".", 18, true, mS_.colors[0], Color.black);
										mS_.Text(new Rect(40,0,328,30), gS_.gameName, 18, true, Color.white, Color.black);
										mS_.Text(new Rect(350,0,328,30), mS_.GetMoney(gS_.verkauftInsgesamt), 18, false, Color.black, Color.black);
										mS_.SetNormal();
										if (gS_.playerGame == true){
											mS_.RenderPic(new Rect(444,3,20,20), mS_.bmpTextures[53]);
										}
									GUI.EndGroup();
									i+=32;
									buffer+=32;
								}
							}
						}
						old = amount;
					}
					GUI.EndScrollView ();
				GUI.EndGroup ();
				buffer_scroll1 = buffer + 335;
			GUI.EndGroup ();
		}
	
	/// <summary>
	/// Grid of the player's finished engines, two cards per row. An engine is listed only when
	/// owned, finished and its ID is not 0. Clicking a card hands it to mS_.bueroS_ with its price
	/// as amountString and opens menuState 81.
	/// </summary>
	public void  GUI_Statistik_Engine (){
		GameObject[] engine;
		engine = GameObject.FindGameObjectsWithTag("Engine");
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-310, Screen.height * 0.5f-270, 620, 540));
		mS_.RenderSeite(new Rect(0, 0, 620, 540),tS_.text[198], 45, -2, -2, mS_.bmpTextures[19], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		GUI.BeginGroup (new Rect (35, 90, 1000, 1000));
				GUI.skin = mS_.guiSkins[0];
				scrollEngine = GUI.BeginScrollView (new Rect (0, 0, 550, 400), scrollEngine, new Rect (0, 0, 500, buffer_scroll1));
					int g = 0;
					int i = 0;
					int m = 0;
					int p = 0;
					foreach (GameObject engineObject in engine) {
						engineScript eS_ = (engineScript) engineObject.GetComponent(typeof(engineScript));
						if (eS_.imBesitz == true && eS_.fertig == true && eS_.ID != 0){
							if (mS_.ButtonBorder(new Rect(0+p,0+m,260,122), string.Empty, tS_.hints[13],mS_.bmpTextures[106],mS_.bmpTextures[107],14,15)){
								mS_.bueroS_.selectedEngineScript = eS_;
								mS_.ResetScale();
								mS_.menuState = 81;
								mS_.bueroS_.amountString = eS_.preis.ToString();
							}
							mS_.SetBold();
							mS_.Text(new Rect(15+p,5+m,228,30),eS_.engineName, 16, true, Color.white, Color.black);
							mS_.Text(new Rect(15+p,25+m,228,30),"Features: "+eS_.AmountFeatures(), 14, false, Color.black, Color.black);
							mS_.Text(new Rect(15+p,40+m,228,30),tS_.text[116], 14, false, Color.black, Color.black);
							mS_.Text(new Rect(15+p,55+m,228,30),tS_.genres[eS_.genre], 14, false, Color.black, Color.black);
							if (eS_.lizenzabgaben > 0){
								mS_.Text(new Rect(15+p,76+m,228,30),tS_.text[217]+": "+eS_.lizenzabgaben+"%", 14, false, Color.black, Color.black);	
							}
							if (eS_.eigenproduktion == true){
								mS_.RenderPic(new Rect(208+p,79+m,30,30),mS_.bmpTextures[124]);
							}
							mS_.SetNormal();
							mS_.RenderPic(new Rect(208+p,45+m,32,32),mS_.bmpGenres[eS_.genre]);
							
							// i counts cards in the current row. After the second card, x goes
							// back to 0 and m moves down 125 px for the next row of 122 px cards.
							i++;
							p+=260;
							if (i >1){
								i=0;
								p=0;
								m+=125;
							}
						}
					}
				GUI.EndScrollView ();
			GUI.EndGroup ();
			// m is the top of the current row, so m + 300 leaves room for the last cards plus
			// margin. Two rows give 125 + 300 = 425.
			buffer_scroll1 = m+300;
		GUI.EndGroup ();
	}

	/// <summary>
	/// Grid of every tagged platform, two per row, 178 px apart. Each card shows dev-kit price,
	/// release date, market share or the removed label, game count, a three-star rating and an
	/// ownership icon.
	/// </summary>
	public void  GUI_Statistik_DevKit (){
		GameObject[] platform;
		platform = GameObject.FindGameObjectsWithTag("Platform");
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-265, 600, 530));
		mS_.RenderSeite(new Rect(0, 0, 600, 530),mS_.tS_.text[199], 45, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		GUI.BeginGroup (new Rect (25, 100, 600, 600));
				GUI.skin = mS_.guiSkins[0];
				
				scrollPlatform = GUI.BeginScrollView (new Rect (0, 0, 550, 400), scrollPlatform, new Rect (0, 0, 500, buffer_scroll1));
					int g = 0;
					int i = 0;
					int m = 0;
					int p = 0;
					int r = 0;
					foreach (GameObject platformObject in platform) {
						platformScript pS_ = (platformScript) platformObject.GetComponent(typeof(platformScript));
						Texture2D BoxTex = mS_.bmpTextures[22];
						if (pS_.imBesitz == true){
							BoxTex = mS_.bmpTextures[23];
						}
						mS_.Box(new Rect(0+p,0+m,257,168),mS_.bmpTextures[60]);
						mS_.RenderPic(new Rect(14+p,42+m,100,100),pS_.pic);
						mS_.SetBold();
						mS_.TextCenter(new Rect(15+p,5+m,228,30),pS_.platformName, 16, true, Color.white, Color.black);
						mS_.Text(new Rect(120+p,25+m,228,30),tS_.text[62], 14, false, Color.white, Color.white);
						mS_.Text(new Rect(120+p,40+m,228,30),mS_.GetMoney(pS_.devKitPreis)+"$", 16, false, Color.black, Color.white);
						mS_.Text(new Rect(120+p,55+m,228,30),tS_.text[73], 14, false, Color.white, Color.white);
						mS_.Text(new Rect(120+p,70+m,228,30),mS_.GetDatum(pS_.jahr, pS_.monat, pS_.woche), 14, false, Color.black, Color.white);
						mS_.Text(new Rect(120+p,85+m,228,30),tS_.text[31], 14, false, Color.white, Color.white);
						// Removed platforms show text[201] instead of a market share.
						if (pS_.removed == false){
							mS_.Text(new Rect(120+p,100+m,228,30),mS_.Round(pS_.marketshare,1)+"%", 14, false, Color.black, Color.white);
						}else{
							mS_.Text(new Rect(120+p,100+m,228,30),tS_.text[201], 14, false, Color.black, Color.white);
						}
						mS_.Text(new Rect(120+p,115+m,228,30),tS_.text[168], 14, false, Color.white, Color.white);
						mS_.Text(new Rect(120+p,130+m,228,30),pS_.games.ToString(), 14, false, Color.black, Color.white);
						GUI.BeginGroup(new Rect(218+p,120+m,100,100));
							// Stars sit in a triangle: one on top and two below. Missing stars use
							// texture 52 and earned stars texture 53, filled top, then lower left,
							// then lower right. With stars 2, the top and lower left are earned
							// and the lower right stays empty.
							if (pS_.stars < 1){
								mS_.RenderPic(new Rect(8,0,16,16),mS_.bmpTextures[52]);
							}
							if (pS_.stars < 2){
								mS_.RenderPic(new Rect(0,16,16,16),mS_.bmpTextures[52]);
							}
							if (pS_.stars < 3){
								mS_.RenderPic(new Rect(16,16,16,16),mS_.bmpTextures[52]);
							}
							if (pS_.stars > 0){
								mS_.RenderPic(new Rect(8,0,16,16),mS_.bmpTextures[53]);
							}
							if (pS_.stars > 1){
								mS_.RenderPic(new Rect(0,16,16,16),mS_.bmpTextures[53]);
							}
							if (pS_.stars > 2){
								mS_.RenderPic(new Rect(16,16,16,16),mS_.bmpTextures[53]);
							}
						GUI.EndGroup();
						if (pS_.imBesitz == true){
							mS_.RenderPic(new Rect(10+p,10+m,32,32),mS_.bmpTextures[26]);	
						}
						
						i++;
						p+=260;
						if (i >1){
							i=0;
							p=0;
							m+=178;
						}
					}
				GUI.EndScrollView ();
			GUI.EndGroup ();
			buffer_scroll1 = m+178;
		GUI.EndGroup ();
	}

	/// <summary>
	/// Grid of every tagged publisher, two per row on a 144 px pitch, each drawn by
	/// RenderPublisher. The tag search runs only after the page has scaled in.
	/// </summary>
	public void  GUI_Statistik_Publisher (){
		//background1

		GUI.BeginGroup (new Rect (Screen.width * 0.5f-300, Screen.height * 0.5f-270, 600, 540));
		mS_.RenderSeite(new Rect(0, 0, 600, 540),tS_.text[200], 45, -2, -2, mS_.bmpTextures[21], string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		//background2
		GameObject[] publisher;
		publisher = GameObject.FindGameObjectsWithTag("Publisher");

		GUI.BeginGroup (new Rect (35, 90, 530, 500));
				GUI.skin = mS_.guiSkins[0];
				scrollPublisher = GUI.BeginScrollView (new Rect (0, 0, 530, 410), scrollPublisher, new Rect (0, 0, 250, buffer_scroll1));
							int g = 0;
							int i = 0;
							int m = 0;
							int p = 0;
							int r = 0;
		
							foreach (GameObject publisherObject in publisher) {
								publisherScript pS_ = (publisherScript) publisherObject.GetComponent(typeof(publisherScript));
								RenderPublisher(pS_, p, m, true);
								i++;
								p+=255;
								if (i >1){
									i=0;
									m+=144;
									p=0;
								}
							}
				GUI.EndScrollView ();
			GUI.EndGroup ();
		GUI.EndGroup ();
		// Set after all groups close. It still only affects the next pass, where m + 200 becomes
		// the content height.
		buffer_scroll1 = m+200;
	}

	/// <summary>
	/// Draws one 250 by 140 publisher card at (px, py): logo, name, share amount, genre, and two
	/// three-icon rows for market dominance and relationship.
	/// </summary>
	public void  RenderPublisher (publisherScript pS_, int px, int py, bool interesse){
		mS_.Box(new Rect(px, py, 250, 140),mS_.bmpTextures[60]);
		mS_.RenderPic(new Rect(px+5, py+13, 64, 64),pS_.bmpLogo);
		mS_.SetBold();
		mS_.Text(new Rect(px+80,py+0, 240, 50), pS_.publisherName, 18 , true, Color.white, Color.black);
		mS_.Text(new Rect(px+80,py+30, 248, 30), tS_.text[90], 14 , false, Color.black, Color.black);
		mS_.Text(new Rect(px+80,py+50, 248, 30), tS_.text[91], 14 , false, Color.black, Color.white);
		mS_.Text(new Rect(px+80,py+70, 248, 30), tS_.text[167], 14 , false, Color.black, Color.white);
		mS_.Text(new Rect(px+80,py+93, 248, 30), tS_.text[226], 14 , false, Color.black, Color.white);
		mS_.Text(new Rect(px+80,py+103, 180, 40), tS_.genres[pS_.genre], 12, false, Color.black, Color.white);
		mS_.Text(new Rect(px+220,py+30, 248, 30), mS_.GetMoney(pS_.anteil)+"$", 18 , true, mS_.colors[0], Color.black);
		mS_.SetNormal();
		mS_.RenderPic(new Rect(px+190,py+33, 24, 24),mS_.bmpTextures[88]);
		mS_.RenderPic(new Rect(px+45,py+100, 32, 32),mS_.bmpTextures[101]);
		mS_.RenderPic(new Rect(px+210,py+100, 32, 32),mS_.bmpGenres[pS_.genre]);
		// Three icons are drawn black first as empty slots. Then the first marktDominanz icons are
		// drawn again in white over them. A dominance of 2 shows two white icons and one black.
		mS_.SetColor(Color.black);	
		int c;
		for(c=0; c<3; c++){
			mS_.RenderPic(new Rect(px+190+(c*16),py+58, 16, 16),mS_.bmpTextures[53]);
		}
		mS_.SetColor(Color.white);
		for(c=0; c<pS_.marktDominanz; c++){
			mS_.RenderPic(new Rect(px+190+(c*16),py+58, 16, 16),mS_.bmpTextures[53]);
		}
		mS_.SetColor(Color.black);
		int g;
		for(g=0; g<3; g++){
			mS_.RenderPic(new Rect(px+190+(g*16),py+78, 16, 16),mS_.bmpTextures[118]);
		}
		mS_.SetColor(Color.white);
		// The relationship row uses the same black-then-white overlay with texture 118 and
		// pS_.beziehung.
		for(g=0; g<pS_.beziehung; g++){
			mS_.RenderPic(new Rect(px+190+(g*16),py+78, 16, 16),mS_.bmpTextures[118]);
		}
	}

	/// <summary>
	/// Statistics hub: a 3 by 4 grid of 128 px buttons on a 132 px pitch, position (col*132,
	/// row*132). Buttons that have an action set menuState and call ResetScale. For example, the
	/// text[150] button sets 46, text[151] sets 47, text[198] sets 62, text[199] sets 63 and
	/// text[200] sets 64.
	/// </summary>
	public void  GUI_Statistik_Main (){
		//background
		GUI.BeginGroup (new Rect (Screen.width * 0.5f-250, Screen.height * 0.5f-325, 500, 650));
		mS_.RenderSeite(new Rect(0, 0, 500, 650),tS_.text[149], 0, -2, -2, null, string.Empty);
		if (mS_.sideScale < 0.9f){
			GUI.EndGroup ();
			return;
		}
		GUI.BeginGroup (new Rect (45, 80, 700, 700));
			if (mS_.ButtonQuad(new Rect(0+0*0,0+0*0,128,128),tS_.text[150],tS_.hints[13],mS_.bmpTextures[22],null,14,mS_.bmpTextures[112])){
				mS_.menuState = 46;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+1*132,0+0*132,128,128),tS_.text[151],tS_.hints[13],mS_.bmpTextures[22],null,14,mS_.bmpTextures[113])){
				mS_.menuState = 47;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+2*132,0+0*132,128,128),tS_.text[264],tS_.hints[13],mS_.bmpTextures[22],null,14,mS_.bmpTextures[147])){
			}
			if (mS_.ButtonQuad(new Rect(0+0*132,0+1*132,128,128),tS_.text[152],tS_.hints[13],mS_.bmpTextures[23],null,14,mS_.bmpTextures[114])){
				mS_.menuState = 48;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+1*132,0+1*132,128,128),tS_.text[158],tS_.hints[13],mS_.bmpTextures[23],null,14,mS_.bmpTextures[115])){
				mS_.menuState = 50;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+2*132,0+1*132,128,128),tS_.text[263],tS_.hints[13],mS_.bmpTextures[23],null,14,mS_.bmpTextures[18])){
				mS_.menuState = 88;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+0*132,0+2*132,128,128),tS_.text[196],tS_.hints[13],mS_.bmpTextures[24],null,14,mS_.bmpTextures[116])){
			}
			if (mS_.ButtonQuad(new Rect(0+1*132,0+2*132,128,128),tS_.text[197],tS_.hints[13],mS_.bmpTextures[24],null,14,mS_.bmpTextures[117])){
			}
			// This button's icon is the company's chosen logo, indexed by mS_.firmenLogo. It opens
			// menuState 102.
			if (mS_.ButtonQuad(new Rect(0+2*132,0+2*132,128,128),tS_.text[289],tS_.hints[13],mS_.bmpTextures[24],null,14,mS_.bmpFirmenLogo[mS_.firmenLogo])){
				mS_.menuState = 102;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+0*132,0+3*132,128,128),tS_.text[198],tS_.hints[13],mS_.bmpTextures[22],null,14,mS_.bmpTextures[19])){
				mS_.menuState = 62;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+1*132,0+3*132,128,128),tS_.text[199],tS_.hints[13],mS_.bmpTextures[23],null,14,mS_.bmpTextures[32])){
				mS_.menuState = 63;
				mS_.ResetScale();
			}
			if (mS_.ButtonQuad(new Rect(0+2*132,0+3*132,128,128),tS_.text[200],tS_.hints[13],mS_.bmpTextures[24],null,14,mS_.bmpTextures[131])){
				mS_.menuState = 64;
				mS_.ResetScale();
			}
		GUI.EndGroup ();
		GUI.EndGroup ();
	}

	public void  Main (){}
}
