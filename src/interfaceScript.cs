/*
 * Draws the in-game HUD with Unity's immediate-mode GUI and turns keypresses and button clicks
 * into changes on the shared mainScript state, which every draw call and toggle goes through.
 * Update only latches Escape and F10–F12 into public flags. GUI_RenderBars draws the top, side and
 * bottom bars and consumes the F10–F12 flags inside the matching toggle buttons, so those keys act
 * only while the bars are drawn. GUI_MainButtons draws the bottom menu row and speed controls when
 * menuState is 0, then calls the two hint renderers. The Set…Hinweis methods arm an 8-second timer
 * and restart a slide offset, which the Render…Hinweis methods ease in or out on each call; this
 * class only sets and reads those timers.
 */
using UnityEngine;

[System.Serializable]
public class interfaceScript : MonoBehaviour {

	/// <summary>
	/// Filled in Start from components on the same GameObject; every texture, text, button and
	/// state read in this class goes through mS_ and tS_.
	/// </summary>
	private mainScript mS_;
	private guiScript guiS_;
	private textScript tS_;
	/// <summary>
	/// Scroll position of the unlock list, kept between GUI calls because GUI.BeginScrollView takes
	/// the old value and returns the new one.
	/// </summary>
	private Vector2 scrollFreischaltung;
	
	/// <summary>
	/// Set from outside; GUI_RenderBars shows the warning icon only while mS_.timerSec is above 0.5
	/// and otherwise clears the flag, so it must be set again to reappear.
	/// </summary>
	[HideInInspector]
	public bool keinLagerplatz;
	
	
	/// <summary>
	/// Latched on Escape in Update; nothing in this class reads or clears it.
	/// </summary>
	[HideInInspector]
	public bool key_esc;
	/// <summary>
	/// Cleared by the trash/move toggle in GUI_RenderBars as soon as it is read.
	/// </summary>
	[HideInInspector]
	public bool key_f10;//papierkorb
	
	[HideInInspector]
	public bool key_f11;//invisiblewalls
	
	[HideInInspector]
	public bool key_f12;//infobox
	
	
	
	
	//Hinweise
	[HideInInspector]
	public float showMitarbeiterHinweisTimer;
	/// <summary>
	/// Vertical slide offset of the employee hint panel: 300 is fully hidden below the screen edge,
	/// 0 is fully shown.
	/// </summary>
	[HideInInspector]
	public int mitarbeiterHinweisY = 300;
	[HideInInspector]
	public float showGameHinweisTimer;
	/// <summary>
	/// Index into tS_.gameHinweis, chosen by whichever setter ran last.
	/// </summary>
	[HideInInspector]
	public int gameHinweisID;
	[HideInInspector]
	public int gameHinweisY = 300;
	/// <summary>
	/// Text for the "&lt;name&gt;" placeholder; when empty the placeholder is left in the message
	/// as is.
	/// </summary>
	[HideInInspector]
	public string gameHinweisName = "";
	[HideInInspector]
	public string gameHinweisFirma = "";


	// Use this for initialization
	public virtual void  Start (){
		// GetComponent returns null when the component is missing, which would make every later
		// mS_ or tS_ access throw.
		mS_ = GetComponent(typeof(mainScript)) as mainScript;
		guiS_ = GetComponent(typeof(guiScript)) as guiScript;
		tS_ = GetComponent(typeof(textScript)) as textScript;
        // Starts the employee hint hidden, matching the field default.
        mitarbeiterHinweisY = 300;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		//Keys
		if(Input.GetKeyDown(KeyCode.Escape)) key_esc = true;
		
		// GetKeyDown is true only during the frame of the press, while GUI code can run several
		// times per frame; latching into a flag that the consumer clears makes one press toggle
		// exactly once.
		if(Input.GetKeyDown(KeyCode.F10)) key_f10 = true;
		if(Input.GetKeyDown(KeyCode.F11)) key_f11 = true;
		if(Input.GetKeyDown(KeyCode.F12)) key_f12 = true;		
		
	}
	
	// function for in game HUD
	public virtual void  GUI_RenderBars (){
		
		// Nothing is drawn in the scene named "sceneMain".
		if(Application.loadedLevelName == "sceneMain"){
             
        }else{	
			
			int y = 0;
			int i = 0;
			int iName = 0;
	
			
			//-------------------------------------------------------------------
			//--Oberen Balken anzeigen
			//-------------------------------------------------------------------
			mS_.RenderPic(new Rect((Screen.width-595)*0.5f,0,595,50),mS_.bmpTextures[104]);
			//-------------------------------------------------------------------
			//--TrendBox rechts oben
			//-------------------------------------------------------------------
			mS_.Box(new Rect(Screen.width-212,-10,207,59),mS_.bmpTextures[74]);
			
			//-------------------------------------------------------------------
			//--Freischaltung Box links oben
			//-------------------------------------------------------------------
			//Nur anzeigen im Spiel
			if(mS_.menuState != 0) mS_.showFreischaltung = false;
			
			// All rects until the matching EndGroup are relative to (5,-5).
			GUI.BeginGroup(new Rect(5,y-5,1000,1000));
			
			
			//-------------------------------------------------------------------
			//--Freischaltung Info über Slots usw.
			//-------------------------------------------------------------------
			if(mS_.showFreischaltung == false){
				//geschlossen
				mS_.showFreischaltungY = Mathf.Lerp(mS_.showFreischaltungY,54,0.1f);
				mS_.Box(new Rect(0,0,217,mS_.showFreischaltungY),mS_.bmpTextures[74]);
				y += ((int)mS_.showFreischaltungY+3);
			}else{
				//offen
				mS_.showFreischaltungY = Mathf.Lerp(mS_.showFreischaltungY,350,0.1f);
				mS_.Box(new Rect(0,0,330,mS_.showFreischaltungY),mS_.bmpTextures[74]);
				y += ((int)mS_.showFreischaltungY+3);
			}
			mS_.RenderPic(new Rect(6,7,36,36),mS_.bmpTextures[102]);
			
			mS_.SetBold();
			// The total 20 is appended as text after the unlocked count, matching the 20 rows
			// listed below.
			mS_.Text(new Rect(46,3,200,30),tS_.text[82],17,true,Color.white,Color.black);
			mS_.Text(new Rect(46,20,200,30),mS_.fsS_.GetFreischaltungen() + tS_.text[83]+ 20,14,false,Color.black,Color.black);
			mS_.SetNormal();
			
			//Button
			if(mS_.showFreischaltung == false){
				// The two textures swap places between the open and close buttons; closing works
				// in any menu state.
				if (mS_.menuState == 0 && mS_.ButtonBMP(new Rect(180,7,32,32),tS_.hints[44],mS_.bmpTextures[110],mS_.bmpTextures[111],null)) {
					mS_.showFreischaltung = true;
				}
			}else{
				if(mS_.ButtonBMP(new Rect(180,7,32,32),tS_.hints[44],mS_.bmpTextures[111],mS_.bmpTextures[110],null)) {
					mS_.showFreischaltung = false;
				}

				// Anzeige der Freischaltung
				if(mS_.showFreischaltungY > 340){
					GUI.skin = mS_.guiSkins[0];
					// 302x280 viewport over 280x800 content, which holds 20 rows of 40 pixels.
					scrollFreischaltung = GUI.BeginScrollView(new Rect(15,50,302,280), scrollFreischaltung, new Rect(0,0,280,800));
					for(i=0;i<20;i++){
						// Entries with an empty title are skipped but keep their 40-pixel slot,
						// leaving a gap in the list.
						if(tS_.freischaltung_Title[i].Length>0) {
						mS_.SetBold();
						mS_.TextUpper(new Rect(24,0+(i*40),260,50),tS_.freischaltung_Title[i],15,true,Color.white,Color.black);
						mS_.TextUpper(new Rect(24,16+(i*40),260,50),tS_.freischaltung_Short[i],13,false,Color.black,Color.black);
						mS_.SetNormal();
							// Maps each row index to its unlock flag, picking texture 26 when the
							// flag is true and 27 otherwise; the case order must stay aligned with
							// freischaltung_Title and freischaltung_Short.
							switch (i) {
							case 0:
								if (mS_.freischaltungRoomForschung == true) iName = 26;
								else iName = 27;
								break;
							case 1:
								if (mS_.freischaltungEngine == true) iName = 26;
								else iName = 27;
								break;
							case 2:
								if (mS_.freischaltungNachfolger == true) iName = 26;
								else iName = 27;
								break;
							case 3:
								if (mS_.freischaltungDevKits == true) iName = 26;
								else iName = 27;
								break;
							case 4:
								if (mS_.freischaltungKopierschutz == true) iName = 26;
								else iName = 27;
								break;
							case 5:
								if (mS_.freischaltungUntergenre == true) iName = 26;
								else iName = 27;
								break;
							case 6:
								if (mS_.freischaltungLizenz == true) iName = 26;
								else iName = 27;
								break;
							case 7:
								if (mS_.freischaltungPlatform2 == true) iName = 26;
								else iName = 27;
								break;
							case 8:
								if (mS_.freischaltungPlatform3 == true) iName = 26;
								else iName = 27;
								break;
							case 9:
								if (mS_.freischaltungPlatform4 == true) iName = 26;
								else iName = 27;
								break;
							case 10:
								if (mS_.freischaltungRoomProduktion == true) iName = 26;
								else iName = 27;
								break;
							case 11:
								if (mS_.freischaltungRoomMarketing == true) iName = 26;
								else iName = 27;
								break;
							case 12:
								if (mS_.freischaltungRoomSupport == true) iName = 26;
								else iName = 27;
								break;
							case 13:
								if (mS_.freischaltungRoomAufenthaltsraum == true) iName = 26;
								else iName = 27;
								break;
							case 14:
								if (mS_.freischaltungRoomMotionCapturing == true) iName = 26;
								else iName = 27;
								break;
							case 15:
								if (mS_.freischaltungRoomServerRaum == true) iName = 26;
								else iName = 27;
								break;
							case 16:
								if (mS_.freischaltungRoomAlphaTesting == true) iName = 26;
								else iName = 27;
								break;
							case 17:
								if (mS_.freischaltungRoomSound == true) iName = 26;
								else iName = 27;
								break;
							case 18:
								if (mS_.freischaltungRoomGrafik == true) iName = 26;
								else iName = 27;
								break;
							case 19:
								if (mS_.freischaltungRoomTraining == true) iName = 26;
								else iName = 27;
								break;
							}
							// Icon sits at the left of its row, 7 pixels below the row's top.
							mS_.RenderPic(new Rect(0,7+(i*40),24,24),mS_.bmpTextures[iName]);
						}
					}					
					GUI.EndScrollView();	
				}//if freischaltung Y
			}
			
			
			//for button..
			mS_.SetColor(new Color(0,0,0,0));
			if(mS_.showFreischaltung == false){
				// Height follows the animated box minus the 30-pixel header, so it shrinks and
				// grows with the panel.
				if(mS_.ButtonBMP(new Rect(0,30,217,mS_.showFreischaltungY-30),tS_.text[82],mS_.bmpTextures[110],mS_.bmpTextures[111],null)) {}			
			}else{
				if(mS_.ButtonBMP(new Rect(0,30,330,mS_.showFreischaltungY-30),tS_.text[82],mS_.bmpTextures[110],mS_.bmpTextures[111],null)) {}
			}
			mS_.SetColor(Color.white);			
			
			GUI.EndGroup();
			
			//-------------------------------------------------------------------
			//--Mitarbeiter Beschwerden
			//-------------------------------------------------------------------
			if(mS_.mitarbeiterBeschwerde > 0){
			GUI.BeginGroup(new Rect(0,Screen.height-246,1000,1000));			
			mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[144]);
				
				
			mS_.SetColor(new Color(0,0,0,0));			
			if(mS_.Button(new Rect(3,0,48,48),"",tS_.mitarbeiterHinweis[mS_.mitarbeiterBeschwerdeID] + " " + tS_.hints[63],null,null,20)) {
							
			}			
			mS_.SetColor(Color.white);			
			
			
			GUI.EndGroup();
			}
			//-------------------------------------------------------------------
			//--Kein freier Lagerplatz
			//-------------------------------------------------------------------
			if(keinLagerplatz == true && mS_.timerSec > 0.5f){
			GUI.BeginGroup(new Rect(0,Screen.height - 200,1000,1000));
			mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[140]);
			GUI.EndGroup();
			}else{
			keinLagerplatz = false;	
			}
			
			//-------------------------------------------------------------------
			//--Linker Balken: Papierkorb oder Objekt verschieben..
			//-------------------------------------------------------------------
			GUI.BeginGroup(new Rect(0,Screen.height-158,1000,1000));
			// The icon is drawn at half alpha while the mode is off and full white while it is on.
			if(mS_.grabObjects == false){
				mS_.SetColor(new Color(1,1,1,0.5f));
				mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[139]);
			}else{
				mS_.SetColor(Color.white);	
				mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[139]);
			}
			
			mS_.SetColor(new Color(0,0,0,0));			
			// A click or a latched F10 flips grabObjects; the flag is cleared first so one
			// keypress flips it only once.
			if (mS_.Button(new Rect(3,0,48,48),"",tS_.hints[60],null,null,20) || key_f10 == true){
				key_f10 = false;
				if(mS_.grabObjects == false){
					mS_.grabObjects = true;
				}else{
					mS_.grabObjects = false;
				}
			}
			mS_.SetColor(Color.white);				
			GUI.EndGroup();
			
			//-------------------------------------------------------------------
			//--Unsichtbare Wände
			//-------------------------------------------------------------------
			GUI.BeginGroup(new Rect(48,Screen.height-158,1000,1000));
			if(mS_.invisWalls == false){
				mS_.SetColor(new Color(1,1,1,0.5f));
				mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[148]);
			}else{
				mS_.SetColor(Color.white);	
				mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[148]);
			}
			
			mS_.SetColor(new Color(0,0,0,0));			
			if (mS_.Button(new Rect(3,0,48,48),"",tS_.hints[70],null,null,20) || key_f11 == true){
				key_f11 = false;
				if(mS_.invisWalls == false){
					mS_.invisWalls = true;
				}else{
					mS_.invisWalls = false;
				}
				// The new wall state is pushed to lS_ right after the flip, so the walls change in
				// the same call.
				mS_.lS_.SetWallTransparent(mS_.invisWalls);
			}
			mS_.SetColor(Color.white);				
			GUI.EndGroup();
			
			//-------------------------------------------------------------------
			//--Unsichtbare Infos
			//-------------------------------------------------------------------
			GUI.BeginGroup(new Rect(96,Screen.height-158,1000,1000));
			// Unlike the other two toggles, this icon is dimmed while invisInfos is true.
			if(mS_.invisInfos == true){
				mS_.SetColor(new Color(1,1,1,0.5f));
				mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[152]);
			}else{
				mS_.SetColor(Color.white);	
				mS_.RenderPic(new Rect(3,0,48,48),mS_.bmpTextures[152]);
			}
			
			mS_.SetColor(new Color(0,0,0,0));			
			if (mS_.Button(new Rect(3,0,48,48),"",tS_.hints[75],null,null,20) || key_f12 == true){
				key_f12 = false;
				if(mS_.invisInfos == false){
					mS_.invisInfos = true;
				}else{
					mS_.invisInfos = false;
				}
			}
			mS_.SetColor(Color.white);				
			GUI.EndGroup();
			
			//-------------------------------------------------------------------
			//--Unterer Balken: Firmenlogo / Spielername
			//-------------------------------------------------------------------
			GUI.BeginGroup(new Rect(0,Screen.height-104,1000,1000));
				mS_.RenderPic(new Rect(0,0,252,99),mS_.bmpTextures[108]);
				// mS_.firmenLogo indexes bmpFirmenLogo and must be within its range.
				mS_.RenderPic(new Rect(17,20,64,64),mS_.bmpFirmenLogo[mS_.firmenLogo]);
				mS_.SetBold();
				mS_.TextShadow(new Rect(90,32,200,30),mS_.playerName,18,Color.white);								
				mS_.TextShadow(new Rect(90,49,200,30),mS_.companyName,14,Color.white);
				mS_.SetNormal();					
			GUI.EndGroup();
			
			//-------------------------------------------------------------------
			//--Trend Balken oben rechts: Thema und Genre
			//-------------------------------------------------------------------
			GUI.BeginGroup(new Rect(Screen.width-207-5,0,1000,1000));
			mS_.RenderPic(new Rect(10,0,36,36),mS_.bmpTextures[103]);
				//trend
				mS_.SetBold();
				// trendThema and trendGenre index the theme and genre name arrays directly.
				mS_.TextShadow(new Rect(50,-4,200,30),tS_.themen[mS_.trendThema],14,Color.white);
				mS_.TextShadow(new Rect(50,12,200,30),tS_.genres[mS_.trendGenre],14,Color.white);
				mS_.SetNormal();
				//hint
				mS_.SetColor(new Color(0,0,0,0));			
				if (mS_.Button(new Rect(10,0,36,36),"",tS_.text[80],null,null,20)){}
				mS_.SetColor(Color.white);
			GUI.EndGroup();

			//-------------------------------------------------------------------
			//--Evaluation Versions Balken
			//-------------------------------------------------------------------
			if(mS_.GetDemo()){
			GUI.BeginGroup (new Rect (Screen.width-207,Screen.height-80,1000,1000));
			// The outer Rect constructor copies the inner one.
			mS_.RenderPic(new Rect(new Rect(10,0,184,65.5f)),mS_.bmpTextures[128]);
			GUI.EndGroup();
			}

			//-------------------------------------------------------------------
			//--Glassy Banner, oberer näkchster Balken
			//-------------------------------------------------------------------
			GUI.BeginGroup(new Rect((Screen.width-595)*0.5f,0,595,50));
			GUI.BeginGroup(new Rect(10,0,1000,1000));
			
			//--Geld-Balken----------------------
			mS_.RenderPic(new Rect(10,0,36,36),mS_.bmpTextures[99]);
			int mon = Mathf.RoundToInt(mS_.moneyShow);
			Color cols = Color.white;
			
			// Negative money turns the label red; the label uses GetMoney formatting while the
			// tooltip shows the raw value.
			if(mS_.money<0) cols = Color.red;
			mS_.SetBold();
			mS_.TextShadow(new Rect(46,5,200,30),mS_.GetMoney(mS_.money) + "$",16,cols);
			mS_.SetNormal();
			
			//hint
			mS_.SetColor(new Color(0,0,0,0));			
			if (mS_.Button(new Rect(10,0,36,36),"",tS_.text[36] + ": "+mS_.money.ToString()+"$",null,null,20)){}
			mS_.SetColor(Color.white);		
			
			GUI.EndGroup();	
				
			
			//--Fans Balken----------------------
			GUI.BeginGroup(new Rect (150,0,1000,1000));

			// fansHappy selects both the icon and its tooltip text.
			if(mS_.fansHappy == true){
				mS_.RenderPic(new Rect(10,0,36,36),mS_.bmpTextures[101]);
				mS_.SetColor(new Color(0,0,0,0));			
				if (mS_.Button(new Rect(10,0,36,36),"",tS_.text[37],null,null,20)){}
				mS_.SetColor(Color.white);					
			}else{
				mS_.RenderPic(new Rect(10,0,36,36),mS_.bmpTextures[122]);
				mS_.SetColor(new Color(0,0,0,0));			
				if (mS_.Button(new Rect(10,0,36,36),"",tS_.hints[67],null,null,20)){}
				mS_.SetColor(Color.white);		
			}				
			
			mS_.SetBold();
			mS_.TextShadow(new Rect(46,5,200,30),mS_.GetMoney(mS_.fans) +" "+ tS_.text[37],16,Color.white);
			mS_.SetNormal();
			
	
			GUI.EndGroup();	
			
			//--Raumqualität Balken----------------------
			GUI.BeginGroup(new Rect(290,0,1000,1000));
			mS_.RenderPic(new Rect(10,0,36,36),mS_.bmpTextures[121]);
				
				mS_.SetBold();
				// Concatenating with an empty string turns the number into text.
				mS_.TextShadow(new Rect(46,5,200,30),mS_.roomQualitaet + "",16,Color.white);
				mS_.SetNormal();
				//hint
				mS_.SetColor(new Color(0,0,0,0));			
				if (mS_.Button(new Rect(10,0,36,36),"",tS_.text[218],null,null,20)){}
				mS_.SetColor(Color.white);		
	
			GUI.EndGroup();	
			
			
			
			//--Datum/Uhr Balken----------------------
			GUI.BeginGroup(new Rect(370,0,1000,1000));
			mS_.RenderPic(new Rect(8,0,36,36),mS_.bmpTextures[100]);			
				//4 Viertel
				
				mS_.SetBold();
				mS_.TextShadow(new Rect(46,5,200,30),mS_.GetDatum(mS_.jahr,mS_.monat,mS_.woche),16,Color.white);
				mS_.SetNormal();
				
				// Four dark background pips at x 148, 161, 174 and 187, drawn in black and then
				// reset to white.
				for(i=1;i<5;i++){
					mS_.SetColor(Color.black);
					mS_.RenderPic(new Rect(135+(i*13),10,16,16),mS_.bmpTextures[59]);
					mS_.SetColor(Color.white);
				}
				// Filled pips are drawn over them for every i below dateTimer*2.5: a dateTimer of
				// 1.0 gives 2.5 and draws two pips, 1.6 gives 4.0 and draws three.
				for(i=1;i<mS_.dateTimer*2.5f;i++){
					mS_.RenderPic(new Rect(135+(i*13),10,16,16),mS_.bmpTextures[59]);
				}
				
				//hint
				mS_.SetColor(new Color(0,0,0,0));			
				if (mS_.Button(new Rect(10,0,36,36),"",tS_.text[219],null,null,20)){}
				mS_.SetColor(Color.white);			
				
			GUI.EndGroup();	
			
			
			GUI.EndGroup();	
		}
	}
	
	public virtual void  GUI_MainButtons (){
		
		// The button row, speed controls and hint panels are drawn only when no menu is open.
		if(mS_.menuState != 0){
			
        }else{		
				
		GUI.BeginGroup(new Rect(270,Screen.height-90,1000,1000));

		//new
		if(mS_.ButtonBMP(new Rect(0,0,80,80),tS_.hints[0],mS_.bmpTextures[83],mS_.bmpTextures[84],mS_.bmpTextures[40]) || Input.GetKeyDown(KeyCode.F1)) {
				mS_.menuState = 1;
				mS_.ResetScale();
				
		}			
		
		//save
		if(mS_.ButtonBMP(new Rect(90,0,80,80),tS_.hints[1],mS_.bmpTextures[83],mS_.bmpTextures[84],mS_.bmpTextures[41]) || Input.GetKeyDown(KeyCode.F2)) {
				mS_.menuState = 2;
				mS_.ResetScale();
		}			
		
		//load
		if(mS_.ButtonBMP(new Rect(180,0,80,80),tS_.hints[2],mS_.bmpTextures[83],mS_.bmpTextures[84],mS_.bmpTextures[49]) || Input.GetKeyDown(KeyCode.F3)) {
				mS_.menuState = 38;
				mS_.ResetScale();
		}		
		
		//FMV
		if(mS_.ButtonBMP(new Rect(270,0,80,80),tS_.hints[50],mS_.bmpTextures[83],mS_.bmpTextures[84],mS_.bmpTextures[81]) || Input.GetKeyDown(KeyCode.F4)) {
				mS_.menuState = 45;
				mS_.ResetScale();
		}
		
		//Debugger Konsole
		if(mS_.ButtonBMP(new Rect(360,0,80,80),tS_.hints[64],mS_.bmpTextures[83],mS_.bmpTextures[84],mS_.bmpTextures[125]) || Input.GetKeyDown(KeyCode.F5)) {
				mS_.menuState = 55;
				mS_.ResetScale();
		}
		
		//GameSettings
		if(mS_.ButtonBMP(new Rect(450,0,80,80),tS_.hints[71],mS_.bmpTextures[83],mS_.bmpTextures[84],mS_.bmpTextures[126]) || Input.GetKeyDown(KeyCode.F6)) {
				mS_.menuState = 58;
				mS_.ResetScale();
				// The settings menu gets a fresh copy of the available screen resolutions on each
				// opening.
				mS_.resolutions = Screen.resolutions;
		}
				
		GUI.EndGroup();
		
		// The hints are drawn from here, so they appear only while menuState is 0.
		RenderMitarbeiterHinweis();
		RenderGameHinweis();
			
		//Geschwindigkeit
		GUI.BeginGroup(new Rect(Screen.width-100,Screen.height - 36,1000,1000));
		// Speed values are 0, 1 and 4; the icon matching gameSpeed is drawn at full white and the
		// others at 0.3 alpha.
		if(mS_.gameSpeed == 0) mS_.SetColor(Color.white);
		else mS_.SetColor(new Color(1,1,1,0.3f));
		mS_.RenderPic(new Rect(0,0,32,32),mS_.bmpTextures[149]);
		
		if(mS_.gameSpeed == 1) mS_.SetColor(Color.white);
		else mS_.SetColor(new Color(1,1,1,0.3f));
		mS_.RenderPic(new Rect(32,0,32,32),mS_.bmpTextures[150]);
		
		if(mS_.gameSpeed == 4) mS_.SetColor(Color.white);
		else mS_.SetColor(new Color(1,1,1,0.3f));
		mS_.RenderPic(new Rect(64,0,32,32),mS_.bmpTextures[151]);
		
		
		mS_.SetColor(new Color(1,1,1,0));			
		// Transparent buttons over the three icons, also reachable through keys 1, 2 and 3; each
		// sets gameSpeed to a fixed value.
		if (mS_.Button(new Rect(0,0,32,32),"",tS_.hints[72],null,null,20) || Input.GetKeyDown(KeyCode.Alpha1)) { mS_.gameSpeed = 0; }	
		if (mS_.Button(new Rect(32,0,32,32),"",tS_.hints[73],null,null,20) || Input.GetKeyDown(KeyCode.Alpha2)) { mS_.gameSpeed = 1; }
		if (mS_.Button(new Rect(64,0,32,32),"",tS_.hints[74],null,null,20) || Input.GetKeyDown(KeyCode.Alpha3)) { mS_.gameSpeed = 4; }
		mS_.SetColor(Color.white);											
		GUI.EndGroup();	
			
        }
	}										
	
	/// <summary>
	/// Stores the complaint text index, keeps the complaint icon alive with 30, shows the panel for
	/// 8 seconds and restarts its slide from fully hidden, then plays the hint sound.
	/// </summary>
	public virtual void  SetMitarbeiterHinweis (int i){
		mS_.mitarbeiterBeschwerdeID = i;
		mS_.mitarbeiterBeschwerde = 30.0f;
		showMitarbeiterHinweisTimer = 8.0f;
		mitarbeiterHinweisY = 300;
		mS_.PlaySound("SoundMitarbeiterHinweis");
	}
	public virtual void  RenderMitarbeiterHinweis (){
		
		// The int cast truncates after each step: showing from 300 gives 270, 243, 218 and then
		// down to 0; hiding stalls at 291, because 291 + 0.9 truncates back to 291.
		if(showMitarbeiterHinweisTimer > 0){
		mitarbeiterHinweisY = (int)Mathf.Lerp(mitarbeiterHinweisY , 0, 0.1f);
		}else{
		mitarbeiterHinweisY = (int)Mathf.Lerp(mitarbeiterHinweisY , 300, 0.1f);
		}
		// The stall value 291 is above 290, so a hidden panel is not drawn at all.
		if(mitarbeiterHinweisY > 290) return;
		// The panel's x is fixed 380 from the right edge and its y moves down with the offset, so
		// it slides up from the bottom.
		GUI.BeginGroup(new Rect(Screen.width-380,Screen.height-300+mitarbeiterHinweisY,1000,1000));

		mS_.RenderPic(new Rect(200,120,180,181),mS_.bmpTextures[142]);
		mS_.RenderPic(new Rect(10,10,235,235),mS_.bmpTextures[143]);
	
		mS_.SetBold();
		mS_.TextCenter(new Rect(25,58,200,100),tS_.mitarbeiterHinweis[mS_.mitarbeiterBeschwerdeID],14,false,Color.black,Color.black);
		mS_.SetNormal();
	
		GUI.EndGroup();
	}
	
	/// <summary>
	/// All three game-hint setters store the message index and name, start the 8-second timer,
	/// restart the slide and play the same sound; they differ only in whether a company name is
	/// kept.
	/// </summary>
	public virtual void  SetGameHinweis (int i, string s){
		gameHinweisName = s;
		gameHinweisFirma = "";
		showGameHinweisTimer = 8.0f;
		gameHinweisID = i;
		gameHinweisY = 300;
		mS_.PlaySound("SoundMitarbeiterHinweis");
	}
	public virtual void  SetHinweisNewNpcGame (int i, string s, string s2){
		gameHinweisName = s;
		gameHinweisFirma = s2;
		showGameHinweisTimer = 8.0f;
		gameHinweisID = i;
		gameHinweisY = 300;
		mS_.PlaySound("SoundMitarbeiterHinweis");
	}
	public virtual void  SetHinweisMarketing (int i, string s){
		gameHinweisName = s;
		gameHinweisFirma = "";
		showGameHinweisTimer = 8.0f;
		gameHinweisID = i;
		gameHinweisY = 300;
		mS_.PlaySound("SoundMitarbeiterHinweis");
	}
	public virtual void  RenderGameHinweis (){
		// The employee hint has priority: while its timer runs, this panel is neither animated nor
		// drawn.
		if(showMitarbeiterHinweisTimer > 0) return;
		if(showGameHinweisTimer > 0){
		gameHinweisY = (int)Mathf.Lerp(gameHinweisY , 0, 0.1f);
		}else{
		gameHinweisY = (int)Mathf.Lerp(gameHinweisY , 300, 0.1f);
		}
		if(gameHinweisY > 290) return;
		GUI.BeginGroup(new Rect(Screen.width-380,Screen.height-300+gameHinweisY,1000,1000));
			
		mS_.RenderPic(new Rect(200,120,180,181),mS_.bmpTextures[145]);
		mS_.RenderPic(new Rect(10,10,235,235),mS_.bmpTextures[143]);
	
		mS_.SetBold();
		string t = tS_.gameHinweis[gameHinweisID];
		// Placeholders are replaced only for non-empty values; otherwise "<name>" or "<firma>"
		// stays in the shown text.
		if(gameHinweisName.Length>0) t = t.Replace("<name>",gameHinweisName);
		if(gameHinweisFirma.Length>0) t = t.Replace("<firma>",gameHinweisFirma);
		mS_.TextCenter(new Rect(25,58,200,100),t,14,false,Color.black,Color.black);
		mS_.SetNormal();
	
		GUI.EndGroup();
	}



	
	public virtual void  Main (){}
}//eoc
