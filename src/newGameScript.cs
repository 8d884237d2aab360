/*
 * Drives a multi-page, immediate-mode dialog flow for setting up a new game and for picking and
 * confirming contract work. CreateGame spawns the game object and stores its gameScript in gS_;
 * each GUI_* page then reads and writes that same gS_, and most pages move on by setting
 * mS_.menuState and calling mS_.ResetScale. Every page opens an outer GUI group and renders its
 * frame. It then returns early, after closing that group, while mS_.sideScale is below 0.9, so
 * each Begin/End pair stays balanced. The scrolling lists size their content from buffer_scroll1,
 * which holds the height worked out by whichever page drew last, so a page's first frame may use
 * another page's value.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class newGameScript : MonoBehaviour{

	/// <summary>
	/// Fetched from the same GameObject in Start; every GUI page dereferences it without a null
	/// check, so the pages must not run before Start.
	/// </summary>
	private mainScript mS_;
	/// <summary>
	/// Also fetched in Start; every label on these pages is looked up through its text tables by
	/// index.
	/// </summary>
	private textScript tS_;
	/// <summary>
	/// Scroll positions persist between frames because immediate-mode GUI keeps no state itself;
	/// GUI_NewGame_Lizenz and GUI_NewGame_Kopierschutz both read and write this one vector.
	/// </summary>
	private Vector2 scrollLizenz;
	private Vector2 scrollThema;
	private Vector2 scrollMaingenre;
	private Vector2 scrollSubgenre;
	private Vector2 scrollEngine;
	/// <summary>
	/// Shared by the engine page's feature column and the feature grid of GUI_NewGame_Seite5.
	/// </summary>
	private Vector2 scrollFeatures;
	private Vector2 scrollPlatform;
	private Vector2 scrollLogo;
	private Vector2 scrollNachfolger;
	private Vector2 scrollAuftragsarbeit;
	private Vector2 scrollTyp;
	/// <summary>
	/// Content height for the current scroll view, computed at the end of a page's draw and
	/// consumed by BeginScrollView on the next frame, so the scroll range lags one frame behind the
	/// list.
	/// </summary>
	private int buffer_scroll1;
	private int buffer_scroll2;
	private int buffer_scroll3;
	private int buffer_scroll4;
	/// <summary>
	/// Set when a contract card is clicked in GUI_ChooseAuftragsarbeit and read by
	/// GUI_AuftragWirklichAnnehmen, which falls back to menu state 0 if the object no longer
	/// exists.
	/// </summary>
	private GameObject selectedAuftrag;
	/// <summary>
	/// The game object spawned by CreateGame; several pages pass it to mS_.RenderSeiteDestroy
	/// together with their frame.
	/// </summary>
	[HideInInspector]
	public GameObject game;
	/// <summary>
	/// Component of game; every new-game page edits this instance and returns early when it is
	/// missing.
	/// </summary>
	[HideInInspector]
	public gameScript gS_;
	
	/// <summary>
	/// Slot index 0 to 3 written by the four platform buttons in GUI_NewGame_Seite2, matching the
	/// platform[] entry that the click targets.
	/// </summary>
	[HideInInspector]
	public int newGamePlatformBuffer;
	
	/// <summary>
	/// Amount shown by GUI_Show_Strafzahlung; this class only reads it.
	/// </summary>
	[HideInInspector]
	public int strafzahlungBuffer;
	
	/// <summary>
	/// Sum of the four weight sliders, computed in GUI_NewGame_Seite4 and checked in
	/// GUI_NewGame_Seite5, which refuses to draw until it reaches 20.
	/// </summary>
	[HideInInspector]
	public int gewichtung_used;

	//Erstellt ein neues Spiel:
	virtual public int CreateGame(int roomID){
		//Wir erstellen ein neues Spiel:
		mS_.gameNummer=mS_.gameNummer+1;
		
		// mS_.gameNummer is incremented before this, so it grows by one on every call even if
		// later steps fail; the prefab is placed at a fixed far-off position and gets its
		// component fetched right after.
		game = Instantiate(mS_.prefabs[0], new Vector3(9999,9999,9999), Quaternion.identity) as GameObject;		
		gS_ = game.GetComponent(typeof(gameScript)) as gameScript;		
		gS_.InitNewGame();
		// roomID and playerGame are assigned after InitNewGame, so these values hold whatever the
		// initialisation itself set.
		gS_.roomID = roomID;
		gS_.playerGame = true;
		// The caller receives the new game's ID; the object itself remains reachable through the
		// game and gS_ fields until the next call replaces them.
		return gS_.ID;
	}

	/// <summary>
	/// Caches the two sibling components every page uses; neither is checked for null afterwards.
	/// </summary>
	virtual public void Start () {
		mS_ = GetComponent(typeof(mainScript)) as mainScript;
		tS_ = GetComponent(typeof(textScript)) as textScript;
	}
	
	/// <summary>
	/// Generic error box: c is the centred message and state is the menu state the single button
	/// switches to, letting callers send the player back to whichever page raised the error.
	/// </summary>
	virtual public void GUI_NewGame_Error(string c, int state){
		GUI.BeginGroup(new Rect((Screen.width*0.5f-200),(Screen.height*0.5f-150),400,300));
		mS_.RenderSeite(new Rect(0,0,400,300), tS_.text[58],-2,-2,-2,null,string.Empty);
		// While the frame is still scaling in, only the frame is drawn; the outer group is closed
		// first so the GUI group stack stays balanced.
		if(mS_.sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}

		GUI.BeginGroup(new Rect(20, 70, 530, 460));
		mS_.RenderPic(new Rect(155, 0, 50, 50), mS_.bmpTextures[27]);
		mS_.SetBold();
		mS_.TextCenter(new Rect(0, 40, 360, 100), c , 15, false, Color.black, Color.black);
		mS_.SetNormal();


		// Clicking jumps to the caller-supplied state and resets the frame scale so the next page
		// animates in.
		if( mS_.Button( new Rect (105, 170,150,40 ), tS_.text[39],tS_.text[39], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			mS_.menuState=state;
			mS_.ResetScale();
		}

		GUI.EndGroup();	
		GUI.EndGroup();	
	}
	
	/// <summary>
	/// Shows strafzahlungBuffer formatted by mS_.GetMoney with a dollar suffix; the button returns
	/// to menu state 0.
	/// </summary>
	virtual public void GUI_Show_Strafzahlung(){
		GUI.BeginGroup(new Rect((Screen.width*0.5f-200),(Screen.height*0.5f-150),400,300));
		mS_.RenderSeite(new Rect(0,0,400,300), tS_.text[58],-2,-2,-2,null,string.Empty);
		if(mS_.sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}

		GUI.BeginGroup(new Rect(20, 70, 530, 460));
		mS_.RenderPic(new Rect(155, 0, 50, 50), mS_.bmpTextures[80]);
		mS_.SetBold();
		mS_.TextCenter(new Rect(0, 40, 360, 80), tS_.text[239] , 15, false, Color.black, Color.black);
		// The amount comes from strafzahlungBuffer, so a caller must set that field before
		// switching to this page.
		mS_.TextCenter(new Rect(0, 110, 360, 30), tS_.text[146]+ " "+mS_.GetMoney(strafzahlungBuffer)+"$" , 18, false, Color.black, Color.black);
		mS_.SetNormal();

		
		if( mS_.Button( new Rect (105, 170,150,40 ), tS_.text[39],tS_.text[39], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			mS_.menuState=0;
			mS_.ResetScale();
		}


		GUI.EndGroup();	
		GUI.EndGroup();	
	}
	
	/// <summary>
	/// Confirmation page for the contract stored in selectedAuftrag, drawing the same card layout
	/// as the contract list at a fixed position.
	/// </summary>
	virtual public void GUI_AuftragWirklichAnnehmen(){
		// Unity's overloaded bool test is false both for null and for a destroyed object, so a
		// vanished contract drops back to menu state 0 instead of failing on GetComponent.
		if(!selectedAuftrag){
			mS_.menuState=0;
			return;
		}
		
		// Fetched before the frame is drawn, so aS is available both to the button handlers and to
		// the card below.
		auftragScript aS = selectedAuftrag.GetComponent(typeof(auftragScript)) as auftragScript;
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-250),(Screen.height*0.5f-180),500,360));
		mS_.RenderSeite(new Rect(0,0,500,360), tS_.text[58],-2,-2,-2,null,string.Empty);
		if(mS_.sideScale < 0.9f) {
			GUI.EndGroup();	
			return;
		}
		
		GUI.BeginGroup(new Rect(25, 90, 530, 460));
		
		mS_.TextCenter(new Rect(0, 0, 460, 50), tS_.text[143] , 18, false, Color.black, Color.black);
		
		
		// Left button: moves to menu state 42 and leaves the contract unassigned.
		if( mS_.Button( new Rect (0, 200,150,40 ), tS_.text[60],tS_.text[60], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			mS_.menuState=42;
			mS_.ResetScale();
		}
		
		// Right button: returns to menu state 0 and, when a room is selected, binds the contract
		// and the room to each other.
		if( mS_.Button( new Rect (300, 200,150,40 ), tS_.text[61],tS_.text[61], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			mS_.menuState=0;
			mS_.ResetScale();
			
			// selectedRoomID of -1 means no room, in which case only the menu changes and the
			// contract keeps roomID -1, so it reappears in GUI_ChooseAuftragsarbeit.
			if(mS_.selectedRoomID>-1){
				aS.roomID=mS_.selectedRoomID;
				// The room is located by its object name, ROOM_ followed by the ID; if nothing by
				// that name exists, aS.roomID is still set but no room records the contract.
				GameObject room = GameObject.Find("ROOM_"+mS_.selectedRoomID);
				if(room){
					roomScript rS = room.GetComponent(typeof(roomScript)) as roomScript;
					rS.auftragID=aS.ID;
				}
			}
			
		}
		
		
		// Third nested group; the three EndGroup calls at the end must match the three BeginGroup
		// calls, one of which closes the outer page group.
		GUI.BeginGroup(new Rect(0, 70, 500, 500));
		
		mS_.Box ( new Rect(0,0,450,120), mS_.bmpTextures[106] );
		
		mS_.SetBold();
		mS_.Text( new Rect ( 10, 7,328, 30 ), tS_.auftragsarbeit[aS.typ] , 18, true, Color.white, Color.black);
		//Fixes Gehalt:
		mS_.RenderPic(new Rect(340-60, 7+31, 32, 32), mS_.bmpTextures[26]);
		mS_.Text( new Rect (374-60,40,328,30 ), tS_.text[145],16, false, Color.black, Color.black);
		mS_.Text( new Rect (374,40,328,30 ), mS_.GetMoney(aS.gehalt)+"$",16, true, mS_.colors[0], Color.black);
		//Strafzahlung:
		mS_.RenderPic(new Rect(340-60, 7+64, 32, 32), mS_.bmpTextures[27]);
		mS_.Text( new Rect (374-60,73,328,30 ), tS_.text[146],16, false, Color.black, Color.black);
		mS_.Text( new Rect (374,73,328,30 ), mS_.GetMoney(aS.strafe)+"$",16, true, mS_.colors[0], Color.black);
		//Auftraggeber:
		mS_.Text( new Rect (10,24,328,30 ), aS.auftraggeber,14, false, Color.black, Color.black);
		mS_.RenderPic(new Rect(10, 47, 32, 32), mS_.bmpTextures[80]);
		// The bar value is auftragspunkteMax scaled by 0.15, so for example 400 points render as a
		// bar value of 60.
		mS_.RenderBalkenClean(new Rect(50, 53, 200, 20), aS.auftragspunkteMax*0.15f);
		//Punkte Bonus:
		mS_.Text( new Rect ( 53, 47,328, 30 ), tS_.text[144] , 12, false, Color.black, Color.black);
		mS_.RenderPic(new Rect(10, 76, 32, 32), mS_.bmpTextures[100]);
		//Deadline:
		mS_.Text( new Rect ( 50, 76,328, 30 ), tS_.text[227]+": "+aS.wochen.ToString()+" "+tS_.text[228] , 14, false, Color.black, Color.black);
		mS_.SetNormal();
		
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.EndGroup();
		
	}
	
	/// <summary>
	/// Lists every object tagged Auftrag whose contract has no room yet, one full-width card per
	/// contract; clicking a card remembers it and opens menu state 43.
	/// </summary>
	virtual public void GUI_ChooseAuftragsarbeit(){
		GUI.BeginGroup(new Rect((Screen.width*0.5f-300),(Screen.height*0.5f-240),600,480));
		mS_.RenderSeite(new Rect(0,0,600,480), mS_.tS_.text[2],0,-2,-2,mS_.bmpTextures[20],string.Empty);
		if(mS_.sideScale < 0.9f) {
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(50, 100, 500, 500));
		GUI.skin=mS_.guiSkins[0];
		// Content height comes from the previous frame's buffer_scroll1, which is set at the end
		// of this method.
		scrollAuftragsarbeit=GUI.BeginScrollView(new Rect(0, 0, 500, 340), scrollAuftragsarbeit,new Rect(0, 0, 470, buffer_scroll1));
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		GameObject[] auftraege=null;
		// The tag search runs on every GUI call, so newly spawned or removed contracts show up on
		// the next frame.
		auftraege = GameObject.FindGameObjectsWithTag("Auftrag");
		foreach(GameObject currentObject in auftraege)
		{
			auftragScript aS = currentObject.GetComponent(typeof(auftragScript)) as auftragScript;
			// roomID -1 marks a contract not yet bound to a room; bound contracts are skipped and
			// take no vertical space.
			if(aS.roomID==-1){
				// The button is drawn first and the texts afterwards, so the labels sit on top of
				// the card background.
				if(mS_.ButtonBorder ( new Rect (xPos, yPos,470,120 ),string.Empty, tS_.hints[13], mS_.bmpTextures[106],mS_.bmpTextures[107],14, 15)){
					mS_.ResetScale();
					//Arbeitsplatz zuweisen:
					mS_.menuState=43;
					selectedAuftrag=currentObject;
				}
				
				mS_.SetBold();
				mS_.Text( new Rect ( xPos+10, yPos+7,328, 30 ), tS_.auftragsarbeit[aS.typ] , 18, true, Color.white, Color.black);
				//Fixes Gehalt:
				mS_.RenderPic(new Rect(xPos+340-60, yPos+38, 32, 32), mS_.bmpTextures[26]);
				mS_.Text( new Rect (xPos+374-60,yPos+40,328,30 ), tS_.text[145],16, false, Color.black, Color.black);
				mS_.Text( new Rect (xPos+374,yPos+40,328,30 ), mS_.GetMoney(aS.gehalt)+"$",16, true, mS_.colors[0], Color.black);
				//Strafzahlung:
				mS_.RenderPic(new Rect(xPos+340-60, yPos+71, 32, 32), mS_.bmpTextures[27]);
				mS_.Text( new Rect (xPos+374-60,yPos+73,328,30 ), tS_.text[146],16, false, Color.black, Color.black);
				mS_.Text( new Rect (xPos+374,yPos+73,328,30 ), mS_.GetMoney(aS.strafe)+"$",16, true, mS_.colors[0], Color.black);
				//Auftraggeber:
				mS_.Text( new Rect (xPos+10,yPos+24,328,30 ), aS.auftraggeber,14, false, Color.black, Color.black);
				mS_.RenderPic(new Rect(xPos+10, yPos+47, 32, 32), mS_.bmpTextures[80]);
				mS_.RenderBalkenClean(new Rect(xPos+50, yPos+53, 200, 20), aS.auftragspunkteMax*0.15f);
				//Punkte Bonus:
				mS_.Text( new Rect ( xPos+53, yPos+47,328, 30 ), tS_.text[144] , 12, false, Color.black, Color.black);
				mS_.RenderPic(new Rect(xPos+10, yPos+76, 32, 32), mS_.bmpTextures[100]);
				//Deadline:
				mS_.Text( new Rect ( xPos+50, yPos+76,328, 30 ), tS_.text[227]+": "+aS.wochen.ToString()+" "+tS_.text[228] , 14, false, Color.black, Color.black);
				mS_.SetNormal();
				
				// Each card is 120 pixels high plus a 3 pixel gap; for example three open
				// contracts end with yPos 369.
				yPos+=123;
			}
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		// The content height adds 200 to the stacked cards, so with three contracts the scroll
		// content is 569 pixels.
		buffer_scroll1=yPos+200;
		
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Lists the player's published games as candidates for a predecessor; clicking one copies its
	/// settings into the game being built in gS_ and returns to menu state 3.
	/// </summary>
	virtual public void GUI_NewGame_SelectVorgaenger(){
		GUI.BeginGroup(new Rect((Screen.width*0.5f-300),(Screen.height*0.5f-240),600,480));
		mS_.RenderSeiteDestroy(new Rect(0,0,600,480), mS_.tS_.text[74],0,-2,-2,mS_.bmpTextures[20],string.Empty, game);
		if(mS_.sideScale < 0.9f) {
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(50, 100, 500, 500));
		GUI.skin=mS_.guiSkins[0];
		// Uses buffer_scroll1 like the other lists; this page writes it from scrollHeight at the
		// end.
		scrollNachfolger=GUI.BeginScrollView(new Rect(0, 0, 500, 340), scrollNachfolger,new Rect(0, 0, 470, buffer_scroll1));
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		int scrollHeight=0;
		GameObject[] spiele=null;
		spiele = GameObject.FindGameObjectsWithTag("Game");
		foreach(GameObject currentObject in spiele)
		{
			gameScript gS = currentObject.GetComponent(typeof(gameScript)) as gameScript;
			// Only games flagged as player games that have been published qualify; others are
			// skipped without taking space.
			if(gS.playerGame == true&& gS.veroeffentlicht == true){
				if(mS_.ButtonBorder ( new Rect (xPos, yPos,470,110 ),string.Empty, tS_.hints[13], mS_.bmpTextures[106],mS_.bmpTextures[107],14, 15)){
					mS_.ResetScale();
					
					//Daten übertragen:
					gS_.teil = gS.teil + 1;
					// The successor's part number is the predecessor's plus one, and nachfolgerID
					// records the predecessor's ID; name, theme, genres, weights and slider
					// settings are then copied over.
					gS_.nachfolgerID = gS.ID;
					gS_.gameName = gS.gameName;					
					gS_.thema = gS.thema;
					gS_.maingenre = gS.maingenre;
					gS_.subgenre = gS.subgenre;
					
					gS_.gewichtung_grafik = gS.gewichtung_grafik;
					gS_.gewichtung_sound = gS.gewichtung_sound;
					gS_.gewichtung_technik = gS.gewichtung_technik;
					gS_.gewichtung_gameplay = gS.gewichtung_gameplay;
					
					gS_.gameplay_grafik = gS.gameplay_grafik;
					gS_.story_spiellaenge = gS.story_spiellaenge;
					gS_.atmosphaere_funktionen = gS.atmosphaere_funktionen;
					gS_.spieltiefe_einsteigerfreundlichkeit = gS.spieltiefe_einsteigerfreundlichkeit;
					gS_.coregamer_casual = gS.coregamer_casual;
					
					//Sprache beim Nachfolger muss die gleiche sein:
					var i=0;
					// Copies the first mS_.anzSprachen language flags one by one so the successor
					// starts with the same language selection.
					for(i=0;i<mS_.anzSprachen;i++){
						gS_.sprache[i] = gS.sprache[i];
					}
					
					// After copying, the flow moves on to menu state 3, the same state the type,
					// theme and genre pickers return to.
					mS_.menuState=3;
				}
				
				mS_.SetBold();
				mS_.Text( new Rect ( xPos+140, yPos+7,328, 30 ), gS.gameName , 18, true, Color.white, Color.black);
				mS_.TextUpper( new Rect (xPos+140,yPos+30,328,30 ), mS_.GetDatum(gS.jahr, gS.monat, gS.woche),14, false, Color.black, Color.black);
				//name:
				int wertungGesamt = Mathf.RoundToInt(gS.wertungGesamt);
				mS_.TextUpper( new Rect (xPos+140,yPos+51,328,30 ), tS_.text[141],14, false, Color.black, Color.black);
				mS_.TextUpper( new Rect (xPos+300,yPos+51,328,30 ), wertungGesamt+"%" ,14, false, Color.white, Color.black);
				//Umsatz
				mS_.TextUpper( new Rect (xPos+140,yPos+(70-1),328,30 ), tS_.text[130]+" ",14, false, Color.black, Color.black);
				mS_.TextUpper( new Rect (xPos+300,yPos+(70-1),328,30 ), mS_.GetMoney(gS.verkauftInsgesamt),14, false, Color.white, Color.black);
				mS_.SetNormal();
				
				mS_.Box ( new Rect ( xPos+8, yPos+8,116,88 ), mS_.bmpTextures[12] );
				mS_.RenderPic(new Rect(xPos+10, yPos+10, 112, 84), gS.GetScreenshot());
				
				// Genre icons are drawn only for a set genre, since -1 marks an unset genre and
				// would be an invalid array index.
				if(gS.maingenre >-1){
					mS_.RenderPic(new Rect(xPos+390, yPos+7, 32, 32), mS_.bmpGenres[gS.maingenre]);
				}
				if(gS.subgenre >-1){
					mS_.RenderPic(new Rect(xPos+425, yPos+7, 32, 32), mS_.bmpGenres[gS.subgenre]);
				}
				
				yPos+=112;//Entspricht height des Rahmens
				scrollHeight+=112;
			}
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		// 335 is added to the stacked card heights; two qualifying games give 224 plus 335, a
		// scroll height of 559.
		buffer_scroll1=scrollHeight+335;
		
		GUI.EndGroup();
	}
	
	
	/// <summary>
	/// Copy-protection picker: lists unlocked entries in a two-column grid, highest index first,
	/// and writes the choice into gS_.kopierschutz before returning to menu state 10.
	/// </summary>
	virtual public void GUI_NewGame_Kopierschutz(){
		// Returns without drawing anything, and so without opening a group, when no game is being
		// built.
		if(!gS_){			
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-300),(Screen.height*0.5f-250),600,500));
		mS_.RenderSeite(new Rect(0,0,600,500), tS_.text[12],10,-2,-2,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		// The bottom button clears the choice by setting kopierschutz to -1 without recalculating
		// development costs.
		if( mS_.Button( new Rect (175, 430,250,40 ), tS_.text[23],tS_.hints[23], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){			
			gS_.kopierschutz=-1;
			mS_.menuState=10;
			mS_.ResetScale();
		}
		
		
		GUI.BeginGroup(new Rect(35, 90, 530, 500));
		GUI.skin=mS_.guiSkins[0];
		scrollLizenz=GUI.BeginScrollView(new Rect(0, 0, 530, 330), scrollLizenz,new Rect(0, 0, 250, buffer_scroll1));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		int buffer=0;
		int scrollHeight=0;
		
		// Walks the twenty entries from index 19 down to 0, so later entries appear first in the
		// grid.
		for(x=19;x>=0;x--)
		{
			// An entry is shown only when it has a non-empty name and a positive value in
			// mS_.kopierschutz.
			if(tS_.kopierschutz[x].Length>0 && mS_.kopierschutz[x]>0){
				// Choosing an entry recalculates the development costs right away, so the cost
				// shown in the frame footer updates on the next frame.
				if(mS_.ButtonColor( new Rect (xPos, yPos,250,90 ),string.Empty, tS_.hints[19], mS_.bmpTextures[106],mS_.bmpTextures[107],14, Color.white)){
					gS_.kopierschutz = x;
					gS_.CalculateDevCosts();
					mS_.menuState=10;
					mS_.ResetScale();
				}
				
				mS_.SetBold();
				mS_.Text( new Rect ( xPos+10, yPos+0,228+12, 50 ),tS_.kopierschutz[x], 16, true, Color.white, Color.black);
				mS_.Text( new Rect ( xPos+10,yPos+62-17,228+20,30 ), tS_.text[65],15, false, Color.black, Color.black);
				mS_.Text( new Rect ( xPos+10,yPos+43-17,228+20,30 ), tS_.text[30],15, false, Color.black, Color.white);
				mS_.Text( new Rect ( xPos+130,yPos+43-17,228+20,30 ), mS_.GetMoney(mS_.kopierschutz_devKosten[x])+"$",15, false, Color.white, Color.black);
				mS_.SetNormal();
				mS_.RenderBalken(new Rect (xPos+130,yPos+70-17, 100,17), mS_.kopierschutz_leistung[x]);
				
				buffer++; //Zähler erhöhen
				xPos+=255; //Nächstes Icon rechts
				scrollHeight+=46;
				// After two cards the row wraps: yPos advances by 94 in total (48 plus 46) and
				// xPos returns to 0.
				if(buffer>1){
					buffer=0;
					yPos+=48; // Extra Höhe drunter setzen
					yPos+=46;
					xPos=0;
				}
			}
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		GUI.EndGroup();	
		// scrollHeight grows by 46 per card, 92 per full row; three visible entries give 138 plus
		// 46, a content height of 184.
		buffer_scroll1=scrollHeight+46;
	}
	
	/// <summary>
	/// First setup page: name field, type button, and the theme, engine, main-genre and sub-genre
	/// tiles, each tile opening its own picker state.
	/// </summary>
	virtual public void GUI_NewGame_Seite1() {
		if(!gS_){			
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-200),(Screen.height*0.5f-265),400,530));
		// The frame footer shows the current development cost, read from gS_.devKosten each frame.
		mS_.RenderSeiteDestroy(new Rect(0,0,400,530), tS_.text[4],0,-1,8,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$", game);
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}

		GUI.BeginGroup(new Rect(70,80,500,530));
		
		bool boolWhat;
		string strEntry;
		
		GUI.skin=mS_.guiSkins[0];
		// The text field writes straight back into gS_.gameName and caps input at 25 characters.
		gS_.gameName=GUI.TextField(new Rect(0,0,258,50), gS_.gameName, 25);
		
		strEntry = tS_.text[269];
		// The type tile opens menu state 90; its label is overlaid separately from tS_.gameTyp
		// indexed by gS_.typ.
		if( mS_.ButtonQuad ( new Rect (0, 60,259,50), strEntry, tS_.hints[68], mS_.bmpTextures[17], null, 14, null)){
			mS_.menuState=90;
			mS_.ResetScale();
		}
		mS_.SetBold();
		mS_.TextCenter( new Rect (0, 60,259,50 ), tS_.gameTyp[gS_.typ],18, false, Color.black, Color.black);
		
		mS_.SetNormal();
		// Each tile shows placeholder text while its value is -1 and the chosen item's name
		// otherwise; boolWhat feeds the tile's checkbox style.
		if(gS_.thema==-1){
			strEntry = tS_.text[5];boolWhat = false;
		}else{
			strEntry = tS_.themen[gS_.thema];boolWhat = true;
		}
		if( mS_.ButtonQuadCB ( new Rect (0, 110,128,128), strEntry, tS_.hints[9], mS_.bmpTextures[17], null, 14, mS_.bmpTextures[18],boolWhat)){
			mS_.menuState=4;
			mS_.ResetScale();
		}
		
		if(gS_.engine==-1){
			strEntry = tS_.text[8];boolWhat = false;
		}else{
			strEntry = mS_.lS_.FindEngine(gS_.engine).engineName;boolWhat = true;
		}
		if( mS_.ButtonQuad ( new Rect (132, 110,128,128), strEntry, tS_.hints[12], mS_.bmpTextures[22], null, 14, mS_.bmpTextures[19])){
			mS_.menuState=7;
			mS_.ResetScale();
		}
		
		if(gS_.maingenre==-1){
			strEntry = tS_.text[6];boolWhat = false;
		}else{
			strEntry = tS_.genres[gS_.maingenre];boolWhat=true;
		}		
		if( mS_.ButtonQuadCB ( new Rect (0, 242,128,128), strEntry, tS_.hints[10], mS_.bmpTextures[23], null, 14, mS_.bmpTextures[20],boolWhat)){
			mS_.menuState=5;
			mS_.ResetScale();
		}
		
		if(gS_.subgenre==-1){
			strEntry = tS_.text[7];boolWhat=false;
		}else{
			strEntry = tS_.genres[gS_.subgenre];boolWhat=true;
		}
		if( mS_.ButtonQuad ( new Rect (132, 242,128,128), strEntry, tS_.hints[11], mS_.bmpTextures[24], null, 14, mS_.bmpTextures[21])){
			// The sub-genre picker opens only once mS_.freischaltungUntergenre is true; otherwise
			// the click is ignored.
			if(mS_.freischaltungUntergenre==true){
				mS_.menuState=6;
				mS_.ResetScale();
			}
		}
		// The lock picture drawn over the tile signals the locked state checked above.
		if(!mS_.freischaltungUntergenre){
			mS_.RenderPic(new Rect(132, 242, 48, 48), mS_.bmpTextures[55]);
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	
	/// <summary>
	/// Platform page: four slots, each showing the chosen platform's name and picture or a
	/// placeholder, and each opening the platform picker with newGamePlatformBuffer set to that
	/// slot.
	/// </summary>
	virtual public void GUI_NewGame_Seite2() {
		
		if(!gS_){			
			return;
		}
		
		//Schutz:
		if(gS_.typ == 1 && !IsEngineReadyForMMO(gS_.engine)){
			// Guards run in this order, and each sends the flow to a separate menu state instead
			// of drawing: an MMO-type game (typ 1) needs an engine accepted by
			// IsEngineReadyForMMO, then a main genre must be set, then a theme.
			mS_.menuState = 93;
			return;
		}else if(gS_.maingenre == -1){
			mS_.menuState = 94;
			return;
		}else if(gS_.thema == -1){
			mS_.menuState = 95;
			return;
		}
		
		
		int x=0;
		// The unused local x aside, drawing starts only after all three guards pass.
		GUI.BeginGroup(new Rect((Screen.width*0.5f-200),(Screen.height*0.5f-240),400,480));
		mS_.RenderSeiteDestroy(new Rect(0,0,400,480), tS_.text[4],0,3,10,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$", game);
		
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(70,50,500,500));
		
		
		
		string strEntry;
		bool boolWhat;
		//Plattform #1:
		strEntry = string.Empty;
		boolWhat = false;
		Texture2D iTex = mS_.bmpTextures[32];
		// FindPlatform is called twice per chosen slot, once for the name and once for the
		// picture.
		if(gS_.platform[0]==-1){
			strEntry = tS_.text[10];
			boolWhat = false;
		}else{
			strEntry = mS_.lS_.FindPlatform( gS_.platform[0] ).platformName;
			iTex = mS_.lS_.FindPlatform( gS_.platform[0] ).pic;
			boolWhat = true;
		}
		// Slot 0 is never locked; clicking it records slot 0 in newGamePlatformBuffer before
		// switching to the picker state.
		if( mS_.ButtonQuadCB ( new Rect (0, 60,128,128), strEntry, tS_.hints[16], mS_.bmpTextures[24], null, 14, iTex, boolWhat)){
			mS_.menuState=9;
			newGamePlatformBuffer=0;
			mS_.ResetScale();
		}
		
		//Plattform #2:
		strEntry = string.Empty;
		boolWhat=false;
		iTex = mS_.bmpTextures[32];
		if(gS_.platform[1]==-1){
			strEntry = tS_.text[10];
			boolWhat = false;
		}else{
			strEntry = mS_.lS_.FindPlatform( gS_.platform[1] ).platformName;
			iTex = mS_.lS_.FindPlatform( gS_.platform[1] ).pic;
			boolWhat = true;
		}
		// Slots 1 to 3 switch to the picker only when their matching unlock flag on mS_ is true;
		// the lock picture is drawn while it is false.
		if( mS_.ButtonQuad ( new Rect (132, 60,128,128), strEntry, tS_.hints[16], mS_.bmpTextures[17], null, 14, iTex)){
			if(mS_.freischaltungPlatform2==true){
				mS_.menuState=9;
				newGamePlatformBuffer=1;
				mS_.ResetScale();
			}
		}
		if(!mS_.freischaltungPlatform2){
			mS_.RenderPic(new Rect(132, 60, 48, 48), mS_.bmpTextures[55]);
		}
		
		//Plattform #3:
		strEntry = string.Empty;
		boolWhat = false;
		iTex = mS_.bmpTextures[32];
		if(gS_.platform[2]==-1){
			strEntry = tS_.text[10];
			boolWhat = false;
		}else{
			strEntry = mS_.lS_.FindPlatform( gS_.platform[2] ).platformName;
			iTex = mS_.lS_.FindPlatform( gS_.platform[2] ).pic;
			boolWhat = true;
		}
		if( mS_.ButtonQuad ( new Rect (0, 192,128,128), strEntry, tS_.hints[16], mS_.bmpTextures[17], null, 14, iTex)){
			if(mS_.freischaltungPlatform3==true){
				mS_.menuState=9;
				newGamePlatformBuffer=2;
				mS_.ResetScale();
			}	
		}
		if(!mS_.freischaltungPlatform3){
			mS_.RenderPic(new Rect(0, 192, 48, 48), mS_.bmpTextures[55]);
		}
		
		//Plattform #4:
		strEntry = string.Empty;
		boolWhat = false;
		iTex = mS_.bmpTextures[32];
		if(gS_.platform[3]==-1){
			strEntry = tS_.text[10];
			boolWhat = false;
		}else{
			strEntry = mS_.lS_.FindPlatform( gS_.platform[3] ).platformName;
			iTex = mS_.lS_.FindPlatform( gS_.platform[3] ).pic;
			boolWhat = true;
		}
		if( mS_.ButtonQuad ( new Rect (132, 192,128,128), strEntry, tS_.hints[16], mS_.bmpTextures[17], null, 14, iTex)){
			if(mS_.freischaltungPlatform4==true){
				mS_.menuState=9;
				newGamePlatformBuffer=3;
				mS_.ResetScale();
			}
		}
		if(!mS_.freischaltungPlatform4){
			mS_.RenderPic(new Rect(132, 192, 48, 48), mS_.bmpTextures[55]);
		}
		
		
		GUI.EndGroup();
		GUI.EndGroup();
		
	}
	
	/// <summary>
	/// Third setup page: license and copy-protection tiles on top, then five 0-to-10 sliders for
	/// the game's design settings with hint markers.
	/// </summary>
	virtual public void GUI_NewGame_Seite3(){
		
		//Falls noch keine Plattform, gehe zu Plattformauswahl:
		if(gS_.platform[0]==-1){
			// Without a first platform the page redirects to menu state 96 instead of drawing.
			mS_.menuState=96;
			return;
		}
		
		// This null test comes after gS_.platform has already been read above.
		if(!gS_){
			return;
		}
		
		string strEntry = string.Empty;
		int x=0;
		bool boolWhat=false;
		
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-300),(Screen.height*0.5f-240),600,480));
		mS_.RenderSeiteDestroy(new Rect(0,0,600,480), tS_.text[4],0,8,13,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$", game);
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(170,20,600,500));
		
		//Lizenzen:
		if(gS_.lizenz==-1){
			strEntry = tS_.text[11];
			boolWhat = false;
		}else{
			strEntry = tS_.lizenz[gS_.lizenz];
			boolWhat = true;
		}
		
		// The license picker opens only when mS_.freischaltungLizenz is true; the same pattern
		// gates the copy-protection tile below.
		if( mS_.ButtonQuad ( new Rect (0, 60,128,128), strEntry, tS_.hints[12], mS_.bmpTextures[22], null, 14, mS_.bmpTextures[33])){
			if(mS_.freischaltungLizenz==true){
				mS_.menuState=11;
				mS_.ResetScale();
			}
		}
		if(!mS_.freischaltungLizenz){
			mS_.RenderPic(new Rect(0, 60, 48, 48), mS_.bmpTextures[55]);
		}
		
		
		//Kopierschutz:
		if(gS_.kopierschutz==-1){
			strEntry = tS_.text[12];
			boolWhat=false;
		}else{
			strEntry = tS_.kopierschutz[gS_.kopierschutz];
			boolWhat=true;
		}
		
		if( mS_.ButtonQuad ( new Rect (132, 60,128,128), strEntry, tS_.hints[12], mS_.bmpTextures[17], null, 14, mS_.bmpTextures[34])){
			if(mS_.freischaltungKopierschutz==true){
				mS_.menuState=12;
				mS_.ResetScale();
			}
		}
		if(!mS_.freischaltungKopierschutz){
			mS_.RenderPic(new Rect(132, 60, 48, 48), mS_.bmpTextures[55]);
		}
		
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(15, 190,600,500));
		
		//Vorgaben für Entwickler:
		mS_.TextRight( new Rect (0,30,140,40 ), tS_.text[13],16, false, Color.black, Color.black);
		mS_.Text( new Rect (430,30,150,40 ), tS_.text[24],16, false, Color.black, Color.black);
		// The slider returns an int in 0 to 10 that is written straight back into the game's
		// setting each frame.
		gS_.gameplay_grafik = mS_.Slider(new Rect(160, 40, 250,30), (int)gS_.gameplay_grafik , 0, 10);
		//Stern?:
		if(mS_.stars_Genre[gS_.maingenre]>=1){
			// When the main genre has at least one star, GetEinstellung for setting 0 is compared
			// against the midpoint 5: at most 5 draws a marker at the left end of the slider,
			// above 5 at the right end.
			float i = gS_.GetEinstellung(0, gS_.maingenre);	
			if(i <= 5){
				mS_.RenderPic(new Rect(140, 38, 20, 20), mS_.bmpTextures[154]);
			}
			if(i > 5){
				mS_.RenderPic(new Rect(410, 38, 20, 20), mS_.bmpTextures[155]);
			}
		}
		
		mS_.TextRight( new Rect (0,60,140,40 ), tS_.text[14],16, false, Color.black, Color.black);
		mS_.Text( new Rect (430,60,150,40 ), tS_.text[25],16, false, Color.black, Color.black);
		gS_.story_spiellaenge = mS_.Slider(new Rect(160, 70, 250,30), (int)gS_.story_spiellaenge, 0, 10);
		if(mS_.stars_Genre[gS_.maingenre]>=1){
			float i = gS_.GetEinstellung(1, gS_.maingenre);	
			if(i <= 5){
				mS_.RenderPic(new Rect(140, 38+30, 20, 20), mS_.bmpTextures[154]);
			}
			if(i > 5){
				mS_.RenderPic(new Rect(410, 38+30, 20, 20), mS_.bmpTextures[155]);
			}
		}
		
		mS_.TextRight( new Rect (0,90,140,40 ), tS_.text[15],16, false, Color.black, Color.black);
		mS_.Text( new Rect (430,90,150,40 ), tS_.text[26],16, false, Color.black, Color.black);
		gS_.atmosphaere_funktionen = mS_.Slider(new Rect(160, 100, 250,30), (int)gS_.atmosphaere_funktionen, 0, 10);
		// The third and fourth sliders need two genre stars before their markers appear, and the
		// fifth needs three, so more markers show as the genre's stars grow.
		if(mS_.stars_Genre[gS_.maingenre]>=2){
			float i = gS_.GetEinstellung(2, gS_.maingenre);	
			if(i <= 5){
				mS_.RenderPic(new Rect(140, 38+60, 20, 20), mS_.bmpTextures[154]);
			}
			if(i > 5){
				mS_.RenderPic(new Rect(410, 38+60, 20, 20), mS_.bmpTextures[155]);
			}
		}
		
		mS_.TextRight( new Rect (0,120,140,40 ), tS_.text[16],16, false, Color.black, Color.black);
		mS_.Text( new Rect (430,120,150,40 ), tS_.text[27],16, false, Color.black, Color.black);
		gS_.spieltiefe_einsteigerfreundlichkeit = mS_.Slider(new Rect(160, 130, 250,30), (int)gS_.spieltiefe_einsteigerfreundlichkeit, 0, 10);
		if(mS_.stars_Genre[gS_.maingenre]>=2){
			float i = gS_.GetEinstellung(3, gS_.maingenre);	
			if(i <= 5){
				mS_.RenderPic(new Rect(140, 38+90, 20, 20), mS_.bmpTextures[154]);
			}
			if(i > 5){
				mS_.RenderPic(new Rect(410, 38+90, 20, 20), mS_.bmpTextures[155]);
			}
		}
		
		mS_.TextRight( new Rect (0,150,140,40 ), tS_.text[17],16, false, Color.black, Color.black);
		mS_.Text( new Rect (430,150,150,40 ), tS_.text[28],16, false, Color.black, Color.black);
		gS_.coregamer_casual = mS_.Slider(new Rect(160, 160, 250,30), (int)gS_.coregamer_casual, 0, 10);
		if(mS_.stars_Genre[gS_.maingenre]>=3){
			float i = gS_.GetEinstellung(4, gS_.maingenre);	
			if(i <= 5){
				mS_.RenderPic(new Rect(140, 38+120, 20, 20), mS_.bmpTextures[154]);
			}
			if(i > 5){
				mS_.RenderPic(new Rect(410, 38+120, 20, 20), mS_.bmpTextures[155]);
			}
		}
		
		
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Weighting and language page: four weight sliders whose total is capped at 20, plus a grid of
	/// language flags that toggle the game's language flags and recalculate costs.
	/// </summary>
	virtual public void GUI_NewGame_Seite4() {
		if(!gS_){			
			return;
		}
		
		int x=0;
		int y=0;
		string strEntry = string.Empty;
		int w=0;
		bool boolWhat = false;
		
		// The total is taken before the trimming below, so gewichtung_used holds the untrimmed sum
		// until the next call recomputes it.
		gewichtung_used = gS_.gewichtung_grafik + gS_.gewichtung_sound + gS_.gewichtung_technik + gS_.gewichtung_gameplay;
		
		// Any excess over 20 is removed from grafik first, then sound, technik and gameplay; for
		// example 8, 7, 5, 4 (sum 24) loses four points from grafik and becomes 4, 7, 5, 4.
		for(x=gewichtung_used;x>20 && gS_.gewichtung_grafik>0;x--){
			gS_.gewichtung_grafik = gS_.gewichtung_grafik -1;
		}
		for(;x>20 && gS_.gewichtung_sound>0;x--){
			gS_.gewichtung_sound = gS_.gewichtung_sound -1;
		}
		for(;x>20 && gS_.gewichtung_technik>0;x--){
			gS_.gewichtung_technik = gS_.gewichtung_technik -1;
		}
		for(;x>20 && gS_.gewichtung_gameplay>0;x--){
			gS_.gewichtung_gameplay = gS_.gewichtung_gameplay -1;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-325),(Screen.height*0.5f-240),650,480));
		mS_.RenderSeiteDestroy(new Rect(0,0,640,480), tS_.text[4],0,10,34,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$", game);
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(50,70,650,500));
		
		mS_.Text( new Rect (0,20,150,40 ), tS_.text[125],19, false, Color.black, Color.black);
		// Each weight point counts as 5 percent, so a full total of 20 fills the bar to 100.
		mS_.RenderBalkenProzent(new Rect(140,30,320,26), gewichtung_used*5);
		
		GUI.BeginGroup(new Rect(40,0,600,500));
		
		mS_.RenderPic(new Rect(105,73,30,30), mS_.bmpTextures[44]);
		mS_.Text( new Rect (0,70,150,40 ), tS_.text[121],16, false, Color.black, Color.black);
		// Each slider allows 0 to 10 on its own; values that push the total above 20 are trimmed
		// on the next frame by the loops above.
		gS_.gewichtung_grafik = mS_.Slider(new Rect(140, 80, 250,30), gS_.gewichtung_grafik , 0, 10);
		mS_.Text( new Rect (400,70,150,40 ), (gS_.gewichtung_grafik*5).ToString()+"%",18, false, mS_.colors[2], Color.black);
		
		mS_.RenderPic(new Rect(105,113,30,30), mS_.bmpTextures[45]);
		mS_.Text( new Rect (0,110,150,40 ), tS_.text[122],16, false, Color.black, Color.black);
		gS_.gewichtung_sound = mS_.Slider(new Rect(140, 120, 250,30), gS_.gewichtung_sound , 0, 10);
		mS_.Text( new Rect (400,110,150,40 ), (gS_.gewichtung_sound*5).ToString()+"%",18, false, mS_.colors[2], Color.black);
		
		mS_.RenderPic(new Rect(105,153,30,30), mS_.bmpTextures[54]);
		mS_.Text( new Rect (0,150,150,40 ), tS_.text[123],16, false, Color.black, Color.black);
		gS_.gewichtung_technik = mS_.Slider(new Rect(140, 160, 250,30), gS_.gewichtung_technik , 0, 10);
		mS_.Text( new Rect (400,150,150,40 ), (gS_.gewichtung_technik*5).ToString()+"%",18, false, mS_.colors[2], Color.black);
		
		mS_.RenderPic(new Rect(105,193,30,30), mS_.bmpTextures[43]);
		mS_.Text( new Rect (0,190,150,40 ), tS_.text[124],16, false, Color.black, Color.black);
		gS_.gewichtung_gameplay = mS_.Slider(new Rect(140, 200, 250,30), gS_.gewichtung_gameplay , 0, 10);
		mS_.Text( new Rect (400,190,150,40 ), (gS_.gewichtung_gameplay*5).ToString()+"%",18, false, mS_.colors[2], Color.black);
		
		GUI.EndGroup();
		GUI.EndGroup();
		
		
		GUI.BeginGroup(new Rect(25, 240, 600,500));
		mS_.Text( new Rect (10,60,150,40 ), tS_.text[126],19, false, Color.black, Color.black);
		GUI.BeginGroup(new Rect(120, 0, 600,500));
		
		x=0;
		y=0;
		int z=0;
		// Flags are laid out 72 pixels apart, one per language up to mS_.anzSprachen.
		for(z=0; z<mS_.anzSprachen; z++){
			
			//Umbruch:
			if(z==5){
				// At the sixth language the grid wraps once to a second row 46 pixels lower;
				// languages after that continue on the second row.
				x=0;
				y=46;
			}
			
			mS_.SetColor(new Color(1,1,1,0));
			// The invisible button flips the language flag and recalculates development costs,
			// since the cost depends on the selected languages.
			if( mS_.ButtonBMP ( new Rect (10+x, 70+y,69,46 ),tS_.sprache[z],null,null,null)){
				if(gS_.sprache[z]==true){
					gS_.sprache[z]=false;
				}else{
					gS_.sprache[z]=true;
				}
				gS_.CalculateDevCosts();
			}
			mS_.SetColor(new Color(1,1,1,0.3f));
			// The flag is drawn faded first and drawn again at full colour on top only when that
			// language is selected.
			mS_.RenderPic(new Rect(10 + x, 70 + y, 69, 46), mS_.GetFlaggeVonSprache(z));
			mS_.SetColor(Color.white);
			if(gS_.sprache[z]==true){
				mS_.RenderPic(new Rect(10 + x, 70 + y, 69, 46), mS_.GetFlaggeVonSprache(z));
			}
			
			x+=72;
		}
		
		GUI.EndGroup();
		mS_.SetColor(new Color(1,1,1,0));
		// The toggle-all button looks only at language 0: if it is off, every language is switched
		// on, otherwise every language is switched off.
		if( mS_.ButtonBMP ( new Rect (500, 90, 69,46),tS_.hints[52],null,null,null)){
			if(gS_.sprache[0]==false){
				for(z=0; z<mS_.anzSprachen; z++){
					gS_.sprache[z]=true;
				}
			}else{
				for(z=0; z<mS_.anzSprachen; z++){
					gS_.sprache[z]=false;
				}
			}
			gS_.CalculateDevCosts();
		}
		mS_.SetColor(Color.white);
		mS_.RenderPic(new Rect(500, 90, 69, 46), mS_.bmpTextures[123]);
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	
	/// <summary>
	/// Final page: checks the weight total and language selection, then lists the engine's features
	/// in three sections for toggling and offers the button that starts development.
	/// </summary>
	virtual public void GUI_NewGame_Seite5() {
		int x=0;
		
		//Schutz Entwicklungs-Balken muss voll sein
		if(gewichtung_used < 20){
			// Menu state 97 is used when the weights do not add up to 20, so this page is
			// unreachable until the weighting bar is full.
			mS_.menuState = 97;
			return;
		}
		
		
		//Schutz Mind. eine Sprache muss ausgewählt sein
		bool buf = false;
		// Stops at the first selected language; if none is found the flow goes to menu state 98.
		for(x=0;x<mS_.anzSprachen;x++){
			if(gS_.sprache[x]==true){
				buf = true;
				break;
			}
		}
		// gS_.sprache is read above this null test on gS_.
		if(!buf){
			mS_.menuState = 98;
			return;
		}
		x=0;
		
		
		//Schutz:
		if(!gS_){			
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-300),(Screen.height*0.5f-240),600,480));
		mS_.RenderSeiteDestroy(new Rect(0,0,600,480), tS_.text[4],0,13,-2,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$", game);
		
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		mS_.TextCenter( new Rect (0,70,600,30 ), tS_.text[29],18, false, Color.black, Color.black);
		
		int scrollHeight=0;
		// Features can be offered only from the chosen engine; with no engine found the feature
		// list is skipped and only the start button is drawn.
		engineScript e = mS_.lS_.FindEngine(gS_.engine);
		// The scroll view and its group are opened only inside this branch, so the matching
		// EndScrollView and EndGroup sit inside it too.
		if(e){
			GUI.BeginGroup(new Rect(35, 100, 530, 500));
			
			GUI.skin=mS_.guiSkins[0];
			scrollFeatures=GUI.BeginScrollView(new Rect(0, 0, 530, 310), scrollFeatures,new Rect(0, 0, 250, buffer_scroll1));
			
			int y=0;
			int xPos=0;
			int yPos=0;
			int buffer=0;
			
			//1. Nur Zubehör
			mS_.Box ( new Rect (0,yPos, 505,20), mS_.bmpTextures[60] ); 
			// Section header for features 20 to 29; the other two sections use 30 to 40 and 0 to
			// 19 in that order.
			mS_.SetBold();
			mS_.Text( new Rect (5,yPos,505,20), tS_.text[33], 15, false, Color.white, Color.black);
			mS_.SetNormal();
			yPos+=25;
			scrollHeight+=25;
			// Only features the engine has are drawn; cards are laid out two per row and 255
			// pixels apart.
			for(x=20;x<=29;x++)
			{
				if(e.features[x]==true){
					// The wrap check runs before drawing, so a row breaks when a third card is
					// about to be placed, not after the second.
					if(buffer>1){
						buffer=0;
						yPos+=46;
						xPos=0;
					}
					
					Texture2D iTex = null;
					if(gS_.features[x]){
						iTex = mS_.bmpTextures[23];
					}else{
						iTex = mS_.bmpTextures[24];
					}
					
					// Clicking toggles the feature through SetFeature or KillFeature instead of
					// writing the array directly.
					if(mS_.ButtonColor( new Rect (xPos, yPos,250,40 ),string.Empty, tS_.hints_features[x], iTex, mS_.bmpTextures[22],13,Color.white)){
						if(gS_.features[x] == false){
							gS_.SetFeature(x);
						}else{
							gS_.KillFeature(x);
						}
					}
					
					// The feature icon is optional; a missing texture simply skips the picture.
					if(mS_.bmpFeatures[x]){
						mS_.RenderPic(new Rect(5+xPos, 5+yPos, 34, 34), mS_.bmpFeatures[x]);
					}
					mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[25]);
					if(gS_.features[x]){
						mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[26]);
					}else{
						mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[27]);
					}
					
					mS_.SetBold();
					mS_.TextCenter ( new Rect (xPos-0,(yPos-8), 250,40 ), tS_.features[x],13, true, Color.white, Color.black);	
					mS_.TextCenter ( new Rect (xPos-0,(yPos+8), 250, 40 ), mS_.GetMoney(mS_.featuresCosts[x])+"$",15, false, Color.black, Color.black);	
					mS_.SetNormal();
					
					buffer++; //Zähler erhöhen
					xPos+=255; //Nächstes Icon rechts
					
					// scrollHeight grows by 23 per card, 46 per two-card row, plus 60 and 25 for
					// each section gap and header.
					scrollHeight+=23;
				}
			}
			
			
			//2. Nur Konzept
			buffer=0;
			// Each new section resets the row counter and column, then moves 60 pixels below the
			// previous row.
			xPos=0;
			yPos+=60;
			scrollHeight+=60;
			mS_.Box ( new Rect (0,yPos, 505,20), mS_.bmpTextures[60] ); 
			mS_.SetBold();
			mS_.Text( new Rect (5,yPos,505,20), tS_.text[34], 15, false, Color.white, Color.black);
			mS_.SetNormal();
			yPos+=25;
			scrollHeight+=25;
			// The range 30 to 40 has eleven indices, one more than the first section's 20 to 29.
			for(x=30;x<=40;x++)
			{
				if(e.features[x]==true){
					if(buffer>1){
						buffer=0;
						yPos+=46;
						xPos=0;
					}
					
					Texture2D iTex = null;
					if(gS_.features[x]){
						iTex = mS_.bmpTextures[23];
					}else{
						iTex = mS_.bmpTextures[24];
					}
					
					if(mS_.ButtonColor( new Rect (xPos, yPos,250,40 ),string.Empty, tS_.hints_features[x], iTex, mS_.bmpTextures[22],13,Color.white)){
						if(gS_.features[x] == false){
							gS_.SetFeature(x);
						}else{
							gS_.KillFeature(x);
						}
					}
					
					if(mS_.bmpFeatures[x]){
						mS_.RenderPic(new Rect(5+xPos, 5+yPos, 34, 34), mS_.bmpFeatures[x]);
					}
					mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[25]);
					if(gS_.features[x]){
						mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[26]);
					}else{
						mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[27]);
					}
					
					mS_.SetBold();
					mS_.TextCenter ( new Rect (xPos-0,(yPos-8), 250,40 ), tS_.features[x],13, true, Color.white, Color.black);	
					mS_.TextCenter ( new Rect (xPos-0,(yPos+8), 250, 40 ), mS_.GetMoney(mS_.featuresCosts[x])+"$",15, false, Color.black, Color.black);	
					mS_.SetNormal();
					
					buffer++; //Zähler erhöhen
					xPos+=255; //Nächstes Icon rechts
					
					scrollHeight+=23;
				}
			}
			
			
			//3. Nur Programmierung
			buffer=0;
			xPos=0;
			yPos+=60;
			scrollHeight+=60;
			mS_.Box ( new Rect (0,yPos, 505,20), mS_.bmpTextures[60] ); 
			mS_.SetBold();
			mS_.Text( new Rect (5,yPos,505,20), tS_.text[35], 15, false, Color.white, Color.black);
			mS_.SetNormal();
			yPos+=25;
			scrollHeight+=25;
			// Indices 0 to 19 form the last section.
			for(x=0;x<=19;x++)
			{
				if(e.features[x]==true){
					if(buffer>1){
						buffer=0;
						yPos+=46;
						xPos=0;
					}
					
					Texture2D iTex = null;
					if(gS_.features[x]){
						iTex = mS_.bmpTextures[23];
					}else{
						iTex = mS_.bmpTextures[24];
					}
					
					if(mS_.ButtonColor( new Rect (xPos, yPos,250,40 ),string.Empty, tS_.hints_features[x], iTex, mS_.bmpTextures[22],13,Color.white)){
						if(gS_.features[x] == false){
							gS_.SetFeature(x);
						}else{
							gS_.KillFeature(x);
						}
					}
					
					if(mS_.bmpFeatures[x]){
						mS_.RenderPic(new Rect(5+xPos, 5+yPos, 34, 34), mS_.bmpFeatures[x]);
					}
					mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[25]);
					if(gS_.features[x]){
						mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[26]);
					}else{
						mS_.RenderPic(new Rect(227+xPos, 4+yPos, 20, 20), mS_.bmpTextures[27]);
					}
					
					mS_.SetBold();
					mS_.TextCenter ( new Rect (xPos-0,(yPos-8), 250,40 ), tS_.features[x],13, true, Color.white, Color.black);	
					mS_.TextCenter ( new Rect (xPos-0,(yPos+8), 250, 40 ), mS_.GetMoney(mS_.featuresCosts[x])+"$",15, false, Color.black, Color.black);	
					mS_.SetNormal();
					
					buffer++; //Zähler erhöhen
					xPos+=255; //Nächstes Icon rechts
					
					scrollHeight+=23;
				}
			}
			
			
			GUI.EndScrollView();
			GUI.EndGroup();
		}
		// With no engine, scrollHeight stays 0 and the content height becomes 23.
		buffer_scroll1=scrollHeight+23;
		
		// The start button calls gS_.StartDevelopment and closes the flow with menu state 0.
		if( mS_.Button( new Rect (350, 420,228,40 ), tS_.text[32],tS_.hints[24], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			gS_.StartDevelopment();
			mS_.menuState=0;
			mS_.ResetScale();
		}
		
		GUI.EndGroup();	
	}
	
	
	
	
	
	/// <summary>
	/// Game-type picker with three cards: the first sets typ 0, the second sets typ 1 only when the
	/// server-room unlock is set, and the third has no effect.
	/// </summary>
	virtual public void GUI_NewGame_Typ() {
		
		//Schutz:
		if(!gS_){	
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-200),(Screen.height*0.5f-200), 400, 400));
		mS_.RenderSeite(new Rect(0, 0, 400, 400), tS_.text[269],3,-2,-2,mS_.bmpTextures[18], tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		GUI.BeginGroup(new Rect(50, 100, 530, 550));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		
		// Choosing a type recalculates development costs after the type is stored, since the cost
		// shown on each card comes from mS_.devKostenTyp.
		if( mS_.ButtonColor ( new Rect (xPos, yPos,300,60 ),string.Empty, tS_.hints[13], mS_.bmpTextures[24], mS_.bmpTextures[22], 18, Color.white)){
			gS_.typ = 0;
			mS_.ResetScale();
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
		}
		mS_.SetBold();
		mS_.TextCenter( new Rect (xPos,yPos+7,300,25), tS_.gameTyp[0] , 18, false, Color.white, Color.black);
		mS_.TextCenter ( new Rect ( xPos+0,yPos+27,300,25 ), tS_.text[131]+" "+mS_.GetMoney(mS_.devKostenTyp[0])+"$",15, false, Color.black, Color.black);	
		mS_.SetNormal();
		
		yPos+=65;
		// Without mS_.freischaltungRoomServerRaum the click leaves typ unchanged and the menu
		// stays on this page.
		if( mS_.ButtonColor ( new Rect (xPos, yPos,300,60 ),string.Empty, tS_.hints[13], mS_.bmpTextures[24], mS_.bmpTextures[22], 18, Color.white)){
			if(mS_.freischaltungRoomServerRaum==true){
				gS_.typ = 1;
				mS_.ResetScale();
				mS_.menuState = 3;
				gS_.CalculateDevCosts();
				// The MMO type also sets abopreis to 8.
				gS_.abopreis = 8; //Standardpreis bei MMOs
			}
		}
		mS_.SetBold();
		mS_.TextCenter( new Rect (xPos,yPos+7,300,25), tS_.gameTyp[1] , 18, false, Color.white, Color.black);
		mS_.TextCenter ( new Rect ( xPos+0,yPos+27,300,25 ), tS_.text[131]+" "+mS_.GetMoney(mS_.devKostenTyp[1])+"$",15, false, Color.black, Color.black);	
		mS_.SetNormal();
		if(!mS_.freischaltungRoomServerRaum){
			mS_.RenderPic(new Rect(xPos, yPos, 40, 40), mS_.bmpTextures[55]);
		}
		
		yPos+=65;
		// This third button's click changes nothing, and the lock picture below is drawn over it
		// on every frame.
		if( mS_.ButtonColor ( new Rect (xPos, yPos,300,60 ),string.Empty, tS_.hints[13], mS_.bmpTextures[24], mS_.bmpTextures[22], 18, Color.white)){
		}
		mS_.SetBold();
		mS_.TextCenter( new Rect (xPos,yPos+7,300,25), tS_.gameTyp[2] , 18, false, Color.white, Color.black);
		mS_.TextCenter ( new Rect ( xPos+0,yPos+27,300,25 ), tS_.text[131]+" "+mS_.GetMoney(mS_.devKostenTyp[2])+"$",15, false, Color.black, Color.black);	
		mS_.SetNormal();
		mS_.RenderPic(new Rect(xPos, yPos, 40, 40), mS_.bmpTextures[55]);
		yPos+=65;	
		
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Theme picker: lists every theme with a non-empty name and positive mS_.forschung_themen
	/// value in two columns, each with popularity stars, and shows the trending theme above the
	/// list.
	/// </summary>
	virtual public void GUI_NewGame_Thema() {
		
		//Schutz:
		if(!gS_){			
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-(600*0.5f)),(Screen.height*0.5f-(550*0.5f)),600,550));
		mS_.RenderSeite(new Rect(0,0,600,550), tS_.text[5],3,-2,-2,mS_.bmpTextures[18], tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(35, 140, 530, 550));
		GUI.skin=mS_.guiSkins[0];
		scrollThema=GUI.BeginScrollView(new Rect(0, 0, 530, 380), scrollThema,new Rect(0, 0, 250, buffer_scroll1));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		// Iterates mS_.anzThemen entries, so tS_.themen and both star and research arrays need at
		// least that many.
		for(int i=0; i<mS_.anzThemen; i++) 
		{
			// Themes with empty names or no research progress are skipped and take no grid space.
			if(tS_.themen[i].Length > 0 && mS_.forschung_themen[i] > 0){
				if(mS_.ButtonColor( new Rect(xPos,yPos,250,40), tS_.themen[i], tS_.hints[9], mS_.bmpTextures[24], mS_.bmpTextures[22], 18, Color.white)){
					gS_.thema=i;
					mS_.menuState = 3;
					mS_.ResetScale();
				}
				
				//Beliebtheitssterne rechts:
				GUI.BeginGroup(new Rect(214+xPos, 4+yPos,100,100));
				// Three star slots are drawn: slot n shows the empty picture when stars is below n
				// and the filled picture when stars exceeds n minus 1; for example 2 stars fills
				// the first two slots and leaves the third empty.
				if(mS_.stars_Themen[i]<1){
					mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[52]);
				}
				if(mS_.stars_Themen[i]<2){
					mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[52]);
				}
				if(mS_.stars_Themen[i]<3){
					mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[52]);
				}
				
				if(mS_.stars_Themen[i]>0){
					mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[53]);
				}
				if(mS_.stars_Themen[i]>1){
					mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[53]);
				}
				if(mS_.stars_Themen[i]>2){
					mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[53]);
				}
				GUI.EndGroup();
				
				//Zwei Buttons pro Zeile:
				y++;
				xPos+=255;
				// After two buttons the grid wraps 42 pixels down.
				if(y>1){
					y=0;
					xPos=0;
					yPos+=42;
				}
			} 
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		// The content height adds 80 to the last row's position; five themes end at yPos 84,
		// giving 164.
		buffer_scroll1=yPos+80;
		
		mS_.TextCenter ( new Rect (0,80,600,30 ), tS_.text[80],17, false, Color.black, Color.black);
		// The trend text is drawn after the scroll view has closed, so it stays fixed above the
		// list.
		mS_.TextCenter ( new Rect (0,80+20,600,30 ), tS_.themen[mS_.trendThema],20, false, Color.black, Color.black);
		
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Main-genre picker: two-column grid of researched genres with icons and stars, excluding the
	/// current sub-genre, with the trend genre shown above; no scroll view is used.
	/// </summary>
	virtual public void GUI_NewGame_Maingenre() {
		
		//Schutz:
		if(!gS_){			
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-(600*0.5f)),(Screen.height*0.5f-(520*0.5f)),600,520));
		mS_.RenderSeite(new Rect(0,0,600,520), tS_.text[6],3,-2,-2,mS_.bmpTextures[20], tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$"); 
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(50, 150, 600, 500));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		for(int i=0; i<mS_.anzGenres; i++) 
		{
			// Excluding gS_.subgenre keeps main and sub genre from ever being the same through
			// these pickers.
			if(i!=gS_.subgenre && mS_.forschung_Genre[i]>0){
				
				if(mS_.ButtonColor( new Rect(xPos,yPos,250,40), tS_.genres[i], tS_.hints_genres[i], mS_.bmpTextures[24], mS_.bmpTextures[22], 18, Color.white)){
					gS_.maingenre=i;
					mS_.menuState = 3;
					mS_.ResetScale();
				}
				
				
				if(mS_.bmpGenres[i]){
					mS_.RenderPic(new Rect(4+xPos, 4+yPos, 32, 32), mS_.bmpGenres[i]);
				}
				
				//Beliebtheitssterne rechts:
				GUI.BeginGroup(new Rect(214+xPos, 4+yPos,100,100));
				if(mS_.stars_Genre[i]<1){
					mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[52]);
				}
				if(mS_.stars_Genre[i]<2){
					mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[52]);
				}
				if(mS_.stars_Genre[i]<3){
					mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[52]);
				}
				
				if(mS_.stars_Genre[i]>0){
					mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[53]);
				}
				if(mS_.stars_Genre[i]>1){
					mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[53]);
				}
				if(mS_.stars_Genre[i]>2){
					mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[53]);
				}
				GUI.EndGroup();
				
				//Zwei Buttons pro Zeile:
				y++;
				xPos+=255;
				if(y>1){
					y=0;
					yPos+=41;
					xPos=0;
				}
			}
		}
		
		GUI.EndGroup();
		// Drawn after the inner group closes, so the coordinates are relative to the outer frame.
		mS_.TextCenter ( new Rect (0,90,600,30 ), tS_.text[80],17, false, Color.black, Color.black);
		mS_.TextCenter ( new Rect (0,110,600,30 ), tS_.genres[mS_.trendGenre],20, false, Color.black, Color.black);
		
		GUI.EndGroup();
	}
	
	
	
	
	/// <summary>
	/// Sub-genre picker: same grid as the main-genre picker but excluding the main genre, plus a
	/// button that clears the sub genre.
	/// </summary>
	virtual public void GUI_NewGame_Subgenre() {
		
		//Schutz:
		if(!gS_){		
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-(600*0.5f)),(Screen.height*0.5f-(540*0.5f)),600,540));
		mS_.RenderSeite(new Rect(0,0,600,540), tS_.text[7],3,-2,-2,mS_.bmpTextures[21], tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {
			GUI.EndGroup();
			return;
		}
		
		// Clearing sets subgenre to -1, the value the other pages test for an unset genre.
		if( mS_.Button(new Rect (175, 470,250,40 ), tS_.text[18],tS_.hints[20], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) )
		{
			gS_.subgenre = -1;
			mS_.menuState = 3;
			mS_.ResetScale();
		}

		GUI.BeginGroup(new Rect(50, 130, 600, 540));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		for(int i=0; i<mS_.anzGenres; i++) 
		{
			// The chosen main genre is left out, so main and sub genre cannot match through this
			// picker.
			if(i!=gS_.maingenre && mS_.forschung_Genre[i]>0){
				
				if(mS_.ButtonColor( new Rect(xPos,yPos,250,40), tS_.genres[i], tS_.hints_genres[i], mS_.bmpTextures[24], mS_.bmpTextures[22], 18, Color.white)){
					gS_.subgenre=i;
					mS_.menuState = 3;
					mS_.ResetScale();
				}
				
				
				if(mS_.bmpGenres[i]){
					mS_.RenderPic(new Rect(4+xPos, 4+yPos, 32, 32), mS_.bmpGenres[i]);
				}
				
				//Beliebtheitssterne rechts:
				GUI.BeginGroup(new Rect(214+xPos, 4+yPos,100,100));
				if(mS_.stars_Genre[i]<1){
					mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[52]);
				}
				if(mS_.stars_Genre[i]<2){
					mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[52]);
				}
				if(mS_.stars_Genre[i]<3){
					mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[52]);
				}
				
				if(mS_.stars_Genre[i]>0){
					mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[53]);
				}
				if(mS_.stars_Genre[i]>1){
					mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[53]);
				}
				if(mS_.stars_Genre[i]>2){
					mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[53]);
				}
				GUI.EndGroup();
				
				//Zwei Buttons pro Zeile:
				y++;
				xPos+=255;
				if(y>1){
					y=0;
					yPos+=41;
					xPos=0;
				}
			}
		}
		
		GUI.EndGroup();
		mS_.TextCenter ( new Rect (0,80,600,30 ), tS_.text[80],17, false, Color.black, Color.black);
		mS_.TextCenter ( new Rect (0,100,600,30 ), tS_.genres[mS_.trendGenre],20, false, Color.black, Color.black);
		
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Engine picker: the left scroll list shows owned, finished engines as selectable cards and
	/// the right column lists the features of the engine currently chosen in gS_.engine.
	/// </summary>
	virtual public void GUI_NewGame_Engine() {
		
		//Schutz:
		if(!gS_){			
			return;
		}
		
		
		GameObject[] engine=null;
		// The tagged engine array is reused for both the card list and the later lookup of the
		// selected engine.
		engine = GameObject.FindGameObjectsWithTag("Engine");
		
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-(880*0.5f)),(Screen.height*0.5f-(540*0.5f)),880,540));
		mS_.RenderSeite(new Rect(0,0,880,540), tS_.text[8],3,-2,-2,mS_.bmpTextures[19], tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		GUI.BeginGroup(new Rect(35, 90, 550, 500));
		GUI.skin=mS_.guiSkins[0];
		// Scroll content width 1 keeps the view to vertical scrolling only.
		scrollEngine=GUI.BeginScrollView(new Rect(0, 0, 550, 380), scrollEngine,new Rect(0, 0, 1, buffer_scroll1));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		
		engineScript engineBuf=null;
		
		foreach(GameObject currentObject in engine)
		{
			// Engines are shown only when both imBesitz and fertig are true.
			engineBuf = currentObject.GetComponent(typeof(engineScript)) as engineScript;
			//Falls im Besitz und fertig:
			if(engineBuf.imBesitz == true && engineBuf.fertig == true){
				
				// Selecting an engine stores its ID and calls ActivateAllFeatures, and the page
				// stays open so the feature column updates on the next frame.
				if(mS_.ButtonBorder ( new Rect (0+xPos, 0+yPos,260,122 ),string.Empty, tS_.hints[13], mS_.bmpTextures[106],mS_.bmpTextures[107],14, 15))
				{
					gS_.engine = engineBuf.ID;
					// The page remains on the engine picker after a choice; only the bottom button
					// returns to menu state 3.
					gS_.ActivateAllFeatures();
				}
				
				mS_.SetBold();
				mS_.Text( new Rect ( xPos+15, yPos+5,228, 30 ), engineBuf.engineName , 16, true, Color.white, Color.black);
				mS_.Text( new Rect ( xPos+15, yPos+25,228, 30 ), "Features: "+engineBuf.AmountFeatures().ToString() , 14, false, Color.black, Color.black);
				mS_.Text( new Rect ( xPos+15, yPos+40,228, 30 ), tS_.text[116] , 14, false, Color.black, Color.black);
				mS_.Text( new Rect ( xPos+15,yPos+55,228, 30 ), tS_.genres[engineBuf.genre],14, false, Color.black, Color.black);
				// The license rate appears only for engines with a positive rate that are not
				// marked eigenproduktion; those marked get an icon instead.
				if(engineBuf.lizenzabgaben > 0 && !engineBuf.eigenproduktion){
					mS_.Text( new Rect ( xPos+15,yPos+76,228, 30 ), tS_.text[217]+": "+engineBuf.lizenzabgaben.ToString()+"%", 14, false, Color.black, Color.black);
				}
				if(engineBuf.eigenproduktion == true){
					mS_.RenderPic(new Rect(xPos+(15), yPos+(79), 30, 30), mS_.bmpTextures[124]);
				}
				mS_.SetNormal();
				mS_.RenderPic(new Rect(xPos+(208), yPos+(45), 32, 32), mS_.bmpGenres[engineBuf.genre]);
				
				
				mS_.RenderPic(new Rect(xPos+(230), yPos+(8), 18, 18), mS_.bmpTextures[46]);
				// The selected engine gets a second picture drawn over the empty marker.
				if(gS_.engine == engineBuf.ID){
					mS_.RenderPic(new Rect(xPos+(230), yPos+(8), 18, 18), mS_.bmpTextures[47]);
				}
				
				
				y++; //Zähler erhöhen
				xPos+=260; //Nächstes Icon rechts
				
				if(y>1){
					y=0;
					xPos=0;
					yPos+=125;
				}
				
			}
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		// Rows are 125 pixels apart; the height adds one more row to the current position.
		buffer_scroll1 = yPos+125;
		
		
		
		
		//Features:
		int i=0;
		GameObject engineObject;
		// Linear search for the engine whose ID equals gS_.engine; the loop breaks with i at the
		// matching index.
		for(i=0;i<engine.Length;i++){
			engineObject = engine[i];
			engineBuf = engineObject.GetComponent(typeof(engineScript)) as engineScript;
			if(engineBuf.ID == gS_.engine){
				break;
			}
		}
		// When no engine matches, i ends equal to the array length and engineBuf is cleared, so
		// the feature column draws nothing.
		if(i == engine.Length) engineBuf = null;
		
		
		
		GUI.BeginGroup(new Rect(600, 90, 530, 500));
		
		GUI.skin=mS_.guiSkins[0];
		scrollFeatures=GUI.BeginScrollView(new Rect(0, 0, 250, 380), scrollFeatures,new Rect(0, 0, 1, buffer_scroll2));
		
		xPos=0;
		yPos=0;
		y=0;
		int buffer=0;
		
		x=0;
		// Features are stacked in one column, 34 pixels per feature the engine has.
		for(x=0; x<mS_.anzFeatures; x++) 
		{
			//Falls Engine das Feature hat:
			if(engineBuf && engineBuf.features[x]==true){
				mS_.SetBold();
				mS_.Text( new Rect (36, 0+(buffer*34), 300, 30), tS_.features[x], 14, false, Color.black, Color.black);
				mS_.SetNormal();
				if(mS_.bmpFeatures[x]){
					mS_.RenderPic(new Rect(0, 0+(buffer*34), 34, 34), mS_.bmpFeatures[x]);
				}
				
				y++;
				buffer++;
			}
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();
		
		// Feature count times 34; an engine with six features gives a content height of 204.
		buffer_scroll2=y*34;
		
		
		if( mS_.Button( new Rect (175, 475,250,40 ), tS_.text[39],tS_.hints[13], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			mS_.menuState=3;
			mS_.ResetScale();
		}
		
		GUI.EndGroup();
	}
	
	
	
	
	
	/// <summary>
	/// Platform picker for slot p: lists owned, not-removed platforms not already used in any of
	/// the four slots, ordered by descending market share, and writes the chosen ID into
	/// gS_.platform[p].
	/// </summary>
	virtual public void GUI_NewGame_Platform(int p){
		
		//Schutz:
		if(!gS_){			
			return;
		}
		
		
		GameObject[] platform = GameObject.FindGameObjectsWithTag("Platform");
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-(600*0.5f)),(Screen.height*0.5f-(520*0.5f)),600,520));
		mS_.RenderSeite(new Rect(0,0,600,520), tS_.text[10],8,-2,-2,mS_.bmpTextures[20], tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		// Clears slot p to -1, recalculates costs and returns to menu state 8.
		if( mS_.Button( new Rect (175, 460,250,40 ), tS_.text[19],tS_.hints[21], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			gS_.platform[p] = -1;
			gS_.CalculateDevCosts();
			mS_.menuState = 8;
			mS_.ResetScale();
		}
		
		// Collects the market share of every eligible platform; several platforms may share one
		// value.
		ArrayList MarketshareList = new ArrayList();
		platformScript platformBuffer;
		foreach(GameObject currentObject in platform)
		{
			platformBuffer=currentObject.GetComponent(typeof(platformScript)) as platformScript;
			// A platform already chosen in any of the four slots is left out, so one platform
			// cannot be assigned twice through this picker.
			if(!platformBuffer.removed && platformBuffer.imBesitz==true && gS_.platform[0]!=platformBuffer.ID && gS_.platform[1]!=platformBuffer.ID && gS_.platform[2]!=platformBuffer.ID && gS_.platform[3]!=platformBuffer.ID){
				MarketshareList.Add(platformBuffer.marketshare);
			}
		}
		
		// Sort then Reverse orders the shares from highest to lowest.
		MarketshareList.Sort();
		MarketshareList.Reverse();
		
		
		GUI.BeginGroup(new Rect(25, 100, 600, 600));
		GUI.skin=mS_.guiSkins[0];
		scrollPlatform=GUI.BeginScrollView(new Rect(0, 0, 550, 340), scrollPlatform,new Rect(0, 0, 500, buffer_scroll1));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		int buffer=0;
		float bufferbuffer=-1;
		
		// Equal shares are adjacent after sorting; bufferbuffer remembers the previous value so
		// each distinct share is handled once, and all platforms with that share are drawn in that
		// pass.
		foreach(float currentObject in MarketshareList)
		{
			// For shares 30, 10, 30 the sorted list is 30, 30, 10: the first 30 draws both
			// 30-share platforms, the second 30 is skipped, and 10 draws the last one.
			if(bufferbuffer!=currentObject){
				//Nötig da alle Marketshares doppelt und dreifach gelistet werden:
				foreach(GameObject o in platform){
					platformBuffer=o.GetComponent(typeof(platformScript)) as platformScript;
					// The eligibility test repeats the one used when collecting shares, so only
					// platforms counted above are drawn here.
					if(platformBuffer.marketshare==currentObject && !platformBuffer.removed && platformBuffer.imBesitz==true && gS_.platform[0]!=platformBuffer.ID && gS_.platform[1]!=platformBuffer.ID && gS_.platform[2]!=platformBuffer.ID && gS_.platform[3]!=platformBuffer.ID ){
						
						// Choosing stores the ID in slot p and recalculates costs before returning
						// to menu state 8.
						if(mS_.ButtonQuad ( new Rect (xPos, yPos,260,168 ),string.Empty, tS_.hints[25], mS_.bmpTextures[22], null, 14, null))
						{
							gS_.platform[p] = platformBuffer.ID;
							gS_.CalculateDevCosts();
							mS_.menuState = 8;
							mS_.ResetScale();
						}
						
						mS_.RenderPic(new Rect(14+xPos, 42+yPos, 100, 100), platformBuffer.pic);
						
						mS_.SetBold();
						mS_.TextCenter( new Rect (xPos+15,yPos+5, 228, 30 ), platformBuffer.platformName, 16, true, Color.white, Color.black);
						//Entwicklungskosten:
						mS_.Text( new Rect (xPos+120,yPos+25,228,30 ), tS_.text[30], 14, false, Color.white, Color.white);
						mS_.Text( new Rect ( xPos+120,yPos+40,228,30 ), mS_.GetMoney(platformBuffer.devKosten)+"$",16, false, Color.black, Color.white);
						//Release:
						mS_.Text( new Rect (xPos+120,yPos+55,228,30 ), tS_.text[73],14, false, Color.white, Color.white);
						mS_.Text( new Rect (xPos+120,yPos+70,228,30 ), mS_.GetDatum(platformBuffer.jahr, platformBuffer.monat, platformBuffer.woche), 14, false, Color.black, Color.white);
						//Marketshare:
						mS_.Text( new Rect (xPos+120,yPos+85,228,30 ), tS_.text[31],14, false, Color.white, Color.white);
						mS_.Text( new Rect (xPos+120,yPos+100,228,30 ), mS_.Round(platformBuffer.marketshare, 1)+"%",14, false, Color.black, Color.white);
						//Spiele:
						mS_.Text( new Rect (xPos+120,yPos+115,228,30 ), tS_.text[168],14, false, Color.white, Color.white);
						mS_.Text( new Rect (xPos+120,yPos+130,228,30 ), platformBuffer.games.ToString(),14, false, Color.black, Color.white);
						
						mS_.SetNormal();
						
						
						
						GUI.BeginGroup(new Rect (218+xPos, 120+yPos, 100,100));
						if(platformBuffer.stars<1){
							mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[52]);
						}
						if(platformBuffer.stars<2){
							mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[52]);
						}
						if(platformBuffer.stars<3){
							mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[52]);
						}
						
						if(platformBuffer.stars>0){
							mS_.RenderPic(new Rect(8, 0, 16, 16), mS_.bmpTextures[53]);
						}
						if(platformBuffer.stars>1){
							mS_.RenderPic(new Rect(0, 16, 16, 16), mS_.bmpTextures[53]);
						}
						if(platformBuffer.stars>2){
							mS_.RenderPic(new Rect(16, 16, 16, 16), mS_.bmpTextures[53]);
						}
						GUI.EndGroup();
						
						buffer++; //Zähler erhöhen
						xPos+=260; //Nächstes Icon rechts
						
						// Cards are 260 pixels wide, two per row, and rows are 178 pixels apart.
						if(buffer>1){
							buffer=0;
							xPos=0;
							yPos+=178;
						}
					}
				}
			}
			// Updated after every entry, including skipped ones, so a run of equal shares is
			// processed only on its first element.
			bufferbuffer=currentObject;
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		// 378 is added to the last row position; four platforms end at yPos 356, giving a content
		// height of 734.
		buffer_scroll1=yPos+378;
		
		
		GUI.EndGroup();	
	}
	
	/// <summary>
	/// License picker: two-column grid of available licenses with price, popularity bar and count,
	/// writing the chosen index into gS_.lizenz before returning to menu state 10.
	/// </summary>
	virtual public void GUI_NewGame_Lizenz() {
		
		//Schutz:
		if(!gS_){			
			return;
		}
		
		GUI.BeginGroup(new Rect((Screen.width*0.5f-300),(Screen.height*0.5f-250),600,500));
		mS_.RenderSeite(new Rect(0,0,600,500), tS_.text[11],10,-2,-2,null, tS_.text[30]+" "+mS_.GetMoney(gS_.devKosten)+"$");
		if(mS_.sideScale < 0.9f) {			
			GUI.EndGroup();			
			return;
		}
		
		// The bottom button clears the license by setting lizenz to -1.
		if( mS_.Button( new Rect (175, 430,250,40 ), tS_.text[22],tS_.hints[22], mS_.bmpTextures[28],mS_.bmpTextures[29], 20 ) ){
			gS_.lizenz=-1;
			mS_.menuState=10;
			mS_.ResetScale();
		}
		
		GUI.BeginGroup(new Rect(35, 90, 530, 500));
		GUI.skin=mS_.guiSkins[0];
		scrollLizenz=GUI.BeginScrollView(new Rect(0, 0, 530, 330), scrollLizenz,new Rect(0, 0, 250, buffer_scroll1));
		
		int x=0;
		int y=0;
		int xPos=0;
		int yPos=0;
		int scrollHeight=0;
		
		// Scans a fixed 100 indices, so tS_.lizenz and mS_.lizenz need at least 100 entries.
		for(x=0;x<100;x++)
		{
			// Only licenses with a non-empty name and a positive count in mS_.lizenz are listed.
			if(tS_.lizenz[x].Length>0 && mS_.lizenz[x]>0){
				if(mS_.ButtonColor( new Rect (xPos, yPos,250,105 ),string.Empty, tS_.hints[18], mS_.bmpTextures[106],mS_.bmpTextures[107],14, Color.white)){
					gS_.lizenz = x;
					mS_.menuState=10;
					mS_.ResetScale();
				}
				
				mS_.SetBold();
				mS_.Text( new Rect ( xPos+10, yPos+0,228+12, 40 ),tS_.lizenz[x], 14, true, Color.white, Color.black);
				mS_.Text( new Rect ( xPos+10,yPos+30-5,228+20,30 ), tS_.text[54],14, false, Color.black, Color.white);
				mS_.Text( new Rect ( xPos+130,yPos+30-5,228+20,30 ), mS_.GetMoney(mS_.lizenz_preis[x])+"$",14, false, Color.white, Color.black);
				mS_.Text( new Rect ( xPos+10,yPos+50-5,228+20,30 ), tS_.text[55],14, false, Color.black, Color.black);
				mS_.Text( new Rect ( xPos+10,yPos+70-5,228+20,30 ), tS_.text[56],14, false, Color.black, Color.black);
				mS_.Text( new Rect ( xPos+130,yPos+70-5,228+20,30 ), mS_.lizenz[x].ToString().ToString(),16, false, Color.white, Color.black);
				mS_.SetNormal();
				mS_.RenderBalken(new Rect (xPos+130,yPos+55-5, 100,17), mS_.lizenz_beliebtheit[x]);
				
				// scrollHeight grows by 56 per card while rows advance 111 pixels per pair, so two
				// cards add about one row's height.
				scrollHeight+=56;
				
				//Zwei Buttons pro Zeile:
				y++;
				xPos+=255;
				if(y>1){
					y=0;
					yPos+=111;
					xPos=0;
				}
			}
		}
		
		GUI.EndScrollView();
		GUI.EndGroup();	
		GUI.EndGroup();
		// Three licenses give 168 plus 21, a content height of 189.
		buffer_scroll1=scrollHeight+21;
	}
	
	/// <summary>
	/// Checks feature slot 16 on the engine object named ENGINE_ followed by the ID;
	/// GUI_NewGame_Seite2 uses it to keep MMO-type games from continuing without such an engine.
	/// </summary>
	virtual public bool IsEngineReadyForMMO(int engineID){
		//Prüfen ob Engine auch schon fähig für MMO ist:
		GameObject OBJengine = GameObject.Find("ENGINE_"+engineID);
		// No object by that name, for example for engine -1, falls through to false.
		if(OBJengine){
			engineScript engineBuf=OBJengine.GetComponent(typeof(engineScript)) as engineScript;
			if(engineBuf){
				// Only feature index 16 decides the result; no other feature is consulted.
				if(engineBuf.features[16] == true){
					return true;
				}else{
					return false;
				}
			}
		}
		// Reached when the object or its engineScript is missing.
		return false;
	}
	
}
