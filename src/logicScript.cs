/*
 * Runs the company simulation's recurring rules over the scene's tagged objects, which it finds
 * again by tag on every call: the weekly update of games, platforms, fans and contracts, the
 * yearly reset, the bankruptcy and storage checks, random hints and complaints, and the creation
 * of NPC games. mainScript.Update drives it through WochenUpdate, NeuesJahr, GameHinweis,
 * MitarbeiterBeschwerde, CheckBankrott and SetGamesToLager, and mainScript.OnGUI calls its
 * Render*GUI methods. The state it changes lives on mainScript (mS_) and on the components it
 * finds. Scene changes go through coroutines that first set menuState 57, the loading screen. They
 * then hand data to the next scene through PlayerPrefs key LoadGame and a save buffer.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class logicScript : MonoBehaviour {
	/// <summary>
	/// Sibling components on the same GameObject, filled in Start; CreateNPCGame fetches them
	/// itself when they are still unset.
	/// </summary>
	private	mainScript mS_;
	private	textScript tS_;

	public AsyncOperation 			loadingStatus;
	public Material[]				wallMaterials;

	public void Start  () {
		this.mS_					= (mainScript)this.GetComponent(typeof(mainScript));
		this.tS_					= (textScript)this.GetComponent(typeof(textScript));
	}

	/// <summary>
	/// Hides or shows room walls by moving them up or down: show false drops each wall to y = -1.8
	/// and show true puts it back at y = 0, keeping x and z. Only walls whose root object is tagged
	/// Room are moved, so walls under any other root stay where they are.
	/// </summary>
	public virtual void SetWallTransparent  ( bool  show ) {
		GameObject[] walls =  null;
		walls = GameObject.FindGameObjectsWithTag("Wall");

	
		for (int i = 0; i < walls.Length; i++) {
			if (walls[i].transform.root.tag == "Room") {
				{
					if (show == false) {
						float  height = -1.8f;
						Vector3  position = walls[i].transform.position;
						 position.y = height;
						walls[i].transform.position = position;
					}
					else {
						{
							int  height = 0;
							Vector3  position = walls[i].transform.position;
							position.y = height;
							walls[i].transform.position = position;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Coroutine, so it must be started with StartCoroutine. It shows the loading screen (menuState
	/// 57 draws GUI_Laden) and records the slot under PlayerPrefs key LoadGame. It then waits one
	/// frame so that screen is drawn before saveS_.LoadScene switches the scene. In the new scene,
	/// mainScript.Start finds the LoadGame key and loads that slot through saveS_.LoadBuffer.
	/// </summary>
	public virtual IEnumerator  LoadOldGame  ( int  slot )   {
		mS_.menuState				= 57;
		PlayerPrefs.SetInt( "LoadGame", slot );

		yield return null;

		mS_.saveS_.LoadScene(slot);
	}




	/// <summary>
	/// Returns true as soon as one Game object uses engineID and is either not fertig or not yet
	/// verkaufEnde. It returns false when no game uses the engine, or when every game using it has
	/// both flags set. GUI_Engine_Details uses the answer to choose menuState 80 or 79 for its
	/// delete button.
	/// </summary>
	public virtual bool  CheckIsEngineInUse  ( int  engineID ) {
		GameObject[] games =  null;
		games = GameObject.FindGameObjectsWithTag("Game");

		
		gameScript  game;
		//for every Game Object
		for (int i = 0; i < games.Length; i++) {
			game = (gameScript)games[i].GetComponent(typeof(gameScript));
			
			if ( game.engine == engineID ) {
				//Not finished or still selling
				if (( game.fertig == false )||(game.verkaufEnde == false)) {
					return true;
				}
			}
		}
		return false;
	}
	
	
	
	public virtual void  GameHinweis  () {
		// mainScript.Update calls this once gameHinweisTimer passes 30, so the timer restarts here
		// first, even when no hint ends up shown.
		mS_.gameHinweisTimer 			= 0;
		
		// Message still active
		if ( mS_.ifS_.showMitarbeiterHinweisTimer > 0 ) { return; }
		
		GameObject[] games =  null;
		games = GameObject.FindGameObjectsWithTag("Game");

		
		gameScript  game;
		int nr;



		//foreach game
		for (int i = 0; i < games.Length; i++) {
			game = (gameScript)games[i].GetComponent(typeof(gameScript));

			
			//own game & full release
			if ((game.playerGame == true)&&(game.veroeffentlicht == true)) {
				if ((game.verkaufEnde == false)&& (game.verkauftInsgesamt > 0)) {
					
					// One draw per qualifying game: only 0 to 11 can lead to a hint, so each game
					// has 12 in 30 chances of being checked at all. The first hint shown ends the
					// loop, so at most one appears per call.
					nr = UnityEngine.Random.Range(0, 30);
					
					//1. verkauft
					if ( nr == 0 ) {		
						if ( game.verkauftInsgesamt > 50000 ) {
							mS_.ifS_.SetGameHinweis( 0, game.gameName );
							break;
						}
					} 


					//2. wertung
					else if ( nr == 1 ) {		
						if ( game.wertungGesamt > 80 ) {
							mS_.ifS_.SetGameHinweis( 1, game.gameName );
							break;
						}
					} else if ( nr == 2 ) {
						if ( game.wertungGesamt < 50 ) {
							mS_.ifS_.SetGameHinweis( 2, game.gameName );
							break;
						}
					} 


					//3. sprachen
					else if ( nr == 3 ) {		
						if ( game.GetSprachen() < 3 ) {
							mS_.ifS_.SetGameHinweis( 3, game.gameName );
							break;
						}						
					} 


					//4. dev settings
					else if ( nr == 4 ) {		
						// Hints 4 to 11 come in pairs. Each pair compares the genre's
						// GetEinstellung value for setting 1 to 4 with the game's own setting, in
						// opposite directions; when both are equal, neither hint of the pair
						// fires.
						if ( game.GetEinstellung( 1, game.maingenre ) < game.story_spiellaenge ) {
							mS_.ifS_.SetGameHinweis( 4, game.gameName );
							break;
						}
					} else if ( nr == 5 ) {
						if ( game.GetEinstellung( 1, game.maingenre ) > game.story_spiellaenge ) {
							mS_.ifS_.SetGameHinweis( 5, game.gameName );
							break;
						}
					} else if ( nr == 6 ) {
						if ( game.GetEinstellung( 2, game.maingenre ) < game.atmosphaere_funktionen ) {
							mS_.ifS_.SetGameHinweis( 6, game.gameName );
							break;
						}
					} else if ( nr == 7 ) {
						if ( game.GetEinstellung( 2, game.maingenre ) > game.atmosphaere_funktionen ) {
							mS_.ifS_.SetGameHinweis( 7, game.gameName );
							break;
						}
					} else if ( nr == 8 ) {
						if ( game.GetEinstellung( 3, game.maingenre ) < game.spieltiefe_einsteigerfreundlichkeit ) {
							mS_.ifS_.SetGameHinweis( 8, game.gameName );
							break;
						}
					} else if ( nr == 9 ) {
						if ( game.GetEinstellung( 3, game.maingenre ) > game.spieltiefe_einsteigerfreundlichkeit ) {
							mS_.ifS_.SetGameHinweis( 9, game.gameName );
							break;
						}
					} else if ( nr == 10 ) {
						if ( game.GetEinstellung( 4, game.maingenre ) < game.coregamer_casual ) {
							mS_.ifS_.SetGameHinweis( 10, game.gameName );
							break;
						}
					} else if ( nr == 11 ) {
						if ( game.GetEinstellung( 4, game.maingenre ) > game.coregamer_casual ) {
							mS_.ifS_.SetGameHinweis( 11, game.gameName );
							break;
						}
					} 
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Called by mainScript.Update once mitarbeiterBeschwerdeTimer passes 60. Each call rolls 0 to
	/// 19, and only 0 to 8 check anything. Each check compares an object count per room with a
	/// fixed ratio and shows one employee hint when the count falls short.
	/// </summary>
	public virtual void  MitarbeiterBeschwerde  () {
		mS_.mitarbeiterBeschwerdeTimer	= 0;

		// Kept as float so that dividing the counts below by it gives fractions instead of integer
		// results.
		float  rooms =  GetAmountRooms();

		//Break if Player has less than 3 Rooms
		if ( rooms <= 2 ) { return; }

		int personal = GetAmountPersonal();

		
		//no personal no problemo
		if ( personal <= 3 ) { return; }
		
		
		// In scene002 and scene004 the checks for rolls 1, 4, 5, 6 and 7 are skipped; rolls 0, 2,
		// 3 and 8 still run.
		bool  smallApartment = false;
		//scene002 = first apartment has no KL / Schränke / desk
		if (Application.loadedLevelName == "scene002") { smallApartment = true; }
		//scene004 = second apartment has no sessel
		if (Application.loadedLevelName == "scene004") { smallApartment = true; }
		
		int nr = UnityEngine.Random.Range(0, 20);
		
		
		//1. atmosphaere
		if ( nr == 0 ) {
			// Example: 4 rooms and 1 object of typ 29 give 0.25, below 0.5, so hint 0 shows; 2
			// such objects give exactly 0.5 and no hint.
			if ( GetObjectAmountTyp(29) / rooms < 0.5f ) {
				mS_.ifS_.SetMitarbeiterHinweis(0);
			}
		}
		else if ( nr == 1 ) {
			if ( ( GetObjectAmountTyp(7) / rooms < 0.3f ) && ( smallApartment == false ) ) {
				mS_.ifS_.SetMitarbeiterHinweis(1);
			}
		}
		else if ( nr == 2 ) {
			if ( GetObjectAmountBool("isTrash") / rooms < 0.5f ) {
				mS_.ifS_.SetMitarbeiterHinweis(2);
			}
		}
		else if ( nr == 3 ) {
			if ( GetObjectAmountTyp(5) / rooms < 1) {
				mS_.ifS_.SetMitarbeiterHinweis(3);
			}
		}
		else if ( nr == 4 ) {
			if ( ( GetObjectAmountTyp(43) / rooms < 0.2f ) && ( smallApartment == false ) ) {
				mS_.ifS_.SetMitarbeiterHinweis(4);
			}
		}
		else if ( nr == 5 ) {
			if ( ( GetObjectAmountBool("isDrink") / rooms < 0.2f ) && ( smallApartment == false ) ) {
				mS_.ifS_.SetMitarbeiterHinweis(5);
			}
		}
		else if ( nr == 6 ) {
			if ( ( GetObjectAmountTyp(4) / rooms < 0.2f ) && ( smallApartment == false ) ) {
				mS_.ifS_.SetMitarbeiterHinweis(6);
			}
		}
		else if ( nr == 7 ) {
			if ( ( GetObjectAmountBool("isSessel") / rooms < 0.2f ) && ( smallApartment == false ) ) {
				mS_.ifS_.SetMitarbeiterHinweis(7);
			}
		}	
		else if ( nr == 8 ) {
			// Both kinds count together: 4 rooms with 3 isSchrankHigh and 0 isSchrankLow objects
			// give 0.75, under 1, so hint 8 shows.
			if ( ( GetObjectAmountBool("isSchrankHigh") + GetObjectAmountBool("isSchrankLow") ) / rooms < 1 ) {
				mS_.ifS_.SetMitarbeiterHinweis(8);
			}
		}	
	}


	/// <summary>
	/// Counts GameObjects tagged Room, which is the divisor MitarbeiterBeschwerde uses for its
	/// ratios.
	/// </summary>
	public virtual int  GetAmountRooms  () {
		GameObject[] rooms =  null;


		rooms = GameObject.FindGameObjectsWithTag("Room");
		
		return rooms.Length;
	}
	
	public virtual int  GetAmountPersonal  () {
		GameObject[] characters =  null;


		characters = GameObject.FindGameObjectsWithTag("Character");
	
		return characters.Length;
	}	

	/// <summary>
	/// Returned as float so callers can divide it by a room count without integer truncation. Every
	/// Object-tagged GameObject needs an objectScript, because the result of GetComponent is read
	/// without a check.
	/// </summary>
	public virtual float  GetObjectAmountTyp  ( int  typ ) {
		GameObject[] objects =  null;
		objectScript obj =  null;
		 float amount 	= 0;

		
		objects = GameObject.FindGameObjectsWithTag("Object");
		for (int i = 0; i < objects.Length; i++) {
			obj = (objectScript)objects[i].GetComponent(typeof(objectScript));
			if ( obj.typ == typ ) {
				amount++;
			}
		}
		return amount;
	}
	
	
	
	
	/// <summary>
	/// property must be one of the five names tested below; any other string matches nothing and
	/// the result is 0. Each object adds at most 1, since one name can pass only one of the tests.
	/// </summary>
	public virtual float  GetObjectAmountBool  ( string  property ) {
		GameObject[] objects =  null;
		objectScript obj =  null;
		 float amount 	= 0;


		
		objects = GameObject.FindGameObjectsWithTag("Object");
		for (int i = 0; i < objects.Length; i++) {
			obj = (objectScript)objects[i].GetComponent(typeof(objectScript));
			
			if (( property == "isTrash" ) && ( obj.isTrash == true )) {
				amount++;
			}
			if (( property == "isDrink" ) && ( obj.isDrink == true )) {
				amount++;
			}
			if (( property == "isSessel" ) && ( obj.isSessel == true )) {
				amount++;
			}
			if (( property == "isSchrankHigh" ) && ( obj.isSchrankHigh == true )) {
				amount++;
			}
			if (( property == "isSchrankLow" ) && ( obj.isSchrankLow == true )) {
				amount++;
			}
		}
		
		return amount;
	}
	
	
	//Check Bankrott Test
	public virtual void  CheckBankrott  () {
		//Has no Effect if already bankrott
		if ( mS_.bankrott == true ) { return; }
		// Checked only during normal play (menuState 0). Bankruptcy begins once money drops below
		// -500000; exactly -500000 still counts as solvent. It then sets bankrott and opens the
		// event window (menuState 14 draws eS_.GUI_Event) with text 213 and picture 115. NeuesJahr
		// decides at year end whether the bankruptcy stands.
		if (mS_.menuState != 0) {return;}
		
		//Still has Money 
		if ( mS_.money >= -500000 ) { return; }
		
		//Bankrott
		mS_.bankrott 					= true;
		mS_.menuState 					= 14;
		mS_.eventString 				= tS_.text[213];
		mS_.eventPic 					= mS_.bmpTextures[115];

		mS_.ResetScale();
		
	}	
	
	

	
	
	//Setzt die Spiele ins Lager der Firma
	public virtual void  SetGamesToLager  () {
		// Called every frame from mainScript.Update, it rebuilds storage use from scratch. Every
		// room of typ 11 is emptied first. Then each player game's lagerbestand is poured into
		// those rooms in the order FindGameObjectsWithTag returns them.
		GameObject[] games =  null;
		GameObject[] rooms =  null;


		rooms = GameObject.FindGameObjectsWithTag("Room");
		for (int i = 0; i < rooms.Length; i++) {
			roomScript room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			
			if ( room.typ == 11 ) {
				room.lagerplatzVerbraucht = 0;
			}
		}

		games = GameObject.FindGameObjectsWithTag("Game");
		roomScript  storage;
		for (int i = 0; i < games.Length; i++) {
			gameScript game = (gameScript)games[i].GetComponent(typeof(gameScript));
			
			if ( ( game.playerGame == true )&&( game.lagerbestand > 0 ) ) {
				int rest = game.lagerbestand;
				
				//find a storage
				for (int j = 0; j < rooms.Length; j++) {
					storage = (roomScript)rooms[j].GetComponent(typeof(roomScript));
					
					if ( storage.typ == 11 ) {
						// Example: free spaces of 1000 and 500 and a game with 1200 units. The
						// first room fills up to its lagerplatz, leaving rest 200, which goes into
						// the second room. Stock beyond all free space leaves every room full, and
						// the leftover rest is not stored anywhere.
						if (( storage.lagerplatz - storage.lagerplatzVerbraucht ) >= rest) {
							storage.lagerplatzVerbraucht = storage.lagerplatzVerbraucht + rest;
							rest = 0;
						} else {
							rest = rest - (storage.lagerplatz - storage.lagerplatzVerbraucht);
							storage.lagerplatzVerbraucht = storage.lagerplatz;
						}
						
						//Nun alles verteilt?
						if ( rest <= 0 ) { break; }					
					}
				}
			}
		}
	}
	
	//Gibt den restlichen Lagerplatz zahlenmäßig zurück
	public virtual int  GetRestlicherLagerplatz  () {
		// Sum of free space over the typ 11 rooms; it reflects the lagerplatzVerbraucht values
		// written by the latest SetGamesToLager run.
		GameObject[] rooms =  null;
		 int amount 	= 0;


		rooms = GameObject.FindGameObjectsWithTag("Room");
		for (int i = 0; i < rooms.Length; i++) {
			roomScript room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			if ( room.typ == 11 ) {
				amount = amount + (room.lagerplatz - room.lagerplatzVerbraucht);
			}
		}
		return amount;
	}	
	
	
	/// <summary>
	/// Called by mainScript.Update right after jahr is incremented, so jahr already holds the new
	/// year here.
	/// </summary>
	public virtual void  NeuesJahr  () {
		bool  TrU = true;
		// Gives every training type 3 uses for the new year. The loop runs up to
		// training_typ.Length, so training_projahr must be at least that long.
		for (int t = 0; t < mS_.trainS_.training_typ.Length; t++) {
			mS_.trainS_.training_projahr[t]		= 3;
		}
		

		GameObject[] characters =  null;
		characters = GameObject.FindGameObjectsWithTag("Character");
		
	
		characterScript  character;
		for (int i = 0; i < characters.Length; i++) {
			character = (characterScript)characters[i].GetComponent(typeof(characterScript));
			character.CalcGehalt();
		}	
		
		
		
		//Neues Jahr als Uhrzeit während der Demo beendet die Demo
		if ( (mS_.GetDemo() == TrU )&&( mS_.jahr >= 3 ) ) {
			// GetDemo as written returns true, so from year 3 on every new year starts EndDemo,
			// which switches to sceneDemo.
			StartCoroutine(EndDemo());
		}
		
		

		//Bankrott
		if ( (mS_.bankrott == TrU )&&( mS_.money < 0 ) ) {
			// bankrott is set by CheckBankrott during the year. If money is still negative at year
			// end, menuState 70 opens bueroS_.GUI_Bankrott; otherwise the year is saved to buffer
			// 6. Either way bankrott is cleared afterwards, so CheckBankrott can trigger again for
			// a company that recovered.
			mS_.menuState = 70;
			mS_.ResetScale();
		} else {
			mS_.saveS_.SaveBuffer(6);	
		}
		
		mS_.bankrott = false;
	}
	
	


	//Ends Demo
	public virtual IEnumerator  EndDemo  () {
		// Coroutine: shows the loading screen for one frame before the scene load.
		mS_.menuState				= 57;

		yield return null;
		
		//Change the Scene
		Application.LoadLevel("sceneDemo");
	}	
	
	
	
	
	
	/// <summary>
	/// Coroutine started by GUI_NeuesSpiel. It marks the pending load as slot 99, shows the loading
	/// screen, sets difficulty and start money, writes them to save buffer 99 and loads the first
	/// scene. That scene's mainScript.Start sees the LoadGame key and reads buffer 99 back, which
	/// is how these values survive the scene change.
	/// </summary>
	public virtual IEnumerator  LoadNewGame ( int  difficulty )   {
		PlayerPrefs.SetInt( "LoadGame", 99 );
		mS_.menuState				= 57;
		mS_.newGame					= true;
	
		yield return null;
		
		//Easy
		switch (difficulty) {
		case 0:
			//Init Difficulty and Money
			mS_.schwierigkeit 		= 0;
			mS_.money 				= 150000;
			break;
		//Normal
		case 1: 
			//Init Difficulty and Money
			mS_.schwierigkeit = 1;
			mS_.money 				= 100000;
			break;
		//Hard			
		case 2:
			//Init Difficulty and Money
			mS_.schwierigkeit = 2;
			mS_.money 				= 50000;
			break;
		// Any other difficulty leaves schwierigkeit and money at their current values when they
		// are saved.
		default:break;
		}
	
		//Savegame auf Tag 99 starten
		mS_.saveS_.SaveBuffer(99);
		
		

		//EIGENTLICH NUR ZUM DEVELOPEN:
		//Neues Game per Willkür starten
		if ( mS_.beschleunigterStart == false ) {
			// beschleunigterStart comes from the toggle in GUI_NeuesSpiel: unchecked starts in
			// scene002, checked starts in scene001.
			Application.LoadLevel("scene002");
		} else {
			Application.LoadLevel("scene001");
		}
	}

	
	
	//==================================================================
	
	
	
	//Aktualisiert die Werte aller Games
	public virtual void  WochenUpdate  () {
		// Called once per game week by mainScript.Update, before any month or year update in the
		// same frame.
		GameObject[] objects =  null;
		


		
		// Server use is cleared before the games update, so each week starts with every room's
		// serverVerbraucht at 0.
		RemoveAllAbos();
		
		objects = GameObject.FindGameObjectsWithTag("Game");

		//foreach game
		gameScript  game;
		for (int i = 0; i < objects.Length; i++) {
			game = (gameScript)objects[i].GetComponent(typeof(gameScript));
			game.UpdateVerkauf();
			PublisherMarketing(game);
		}
		
		// Two separate loops, so every platform runs UpdateVerkauf before any platform runs
		// GetMarketshare.
		objects = GameObject.FindGameObjectsWithTag("Platform");
		
		//update "has game" marketshare
		platformScript  platform;
		for (int i = 0; i < objects.Length; i++) {
			platform = (platformScript)objects[i].GetComponent(typeof(platformScript));
			platform.UpdateVerkauf();
		}
		
		
		//foreach platform
		for (int i = 0; i < objects.Length; i++) {
			platform = (platformScript)objects[i].GetComponent(typeof(platformScript));
			platform.GetMarketshare();
		}
		
		CreateNPCGame();
		UpdateFans();
		UpdateLaufendeAuftraege();
		
		//Check Awards
		mS_.awS_.CheckGameAwards();
	}
	
	/// <summary>
	/// About a 20 percent chance per call, since only draws of 80 to 99 pass. Only a released,
	/// still-selling player game with a publisher (publisherID 0 or more) and no marketing yet gets
	/// a budget.
	/// </summary>
	public virtual void  PublisherMarketing  ( gameScript  gS_ ) {
		if (UnityEngine.Random.Range(0,100) < 80) { return; }
		if ( gS_.playerGame == false ) { return; }
		if ( gS_.publisherID <= (0-1) ) { return; }
		if ( gS_.verkaufEnde == true)  { return; }
		if ( gS_.veroeffentlicht == false)  { return; }
		if ( gS_.marketing > 0 ) { return; }
		
		// The budget is a random float from 1000 up to wertungGesamt * 100; for example,
		// wertungGesamt 80 gives 1000 to 8000. When wertungGesamt * 100 is below 1000, the check
		// below lifts the result to 1000.
		gS_.marketing			= UnityEngine.Random.Range(1000f, gS_.wertungGesamt*100);
		if (gS_.marketing < 1000) {
			gS_.marketing 	= 1000;
		}
		mS_.ifS_.SetHinweisMarketing( 13, gS_.gameName );
	}
	
	public virtual void  UpdateLaufendeAuftraege  () {
		GameObject[] objects =  null;
		objects = GameObject.FindGameObjectsWithTag("Auftrag");
		auftragScript  auftrag;

		//foreach auftrag
		for (int i = 0; i < objects.Length; i++) {
			auftrag = (auftragScript)objects[i].GetComponent(typeof(auftragScript));
			// Only contracts assigned to a room (roomID not -1) count down their weeks.
			if (auftrag.roomID != (0-1)) {
				auftrag.wochen = auftrag.wochen-1;
			}
		}
	}
	
	/// <summary>
	/// Once a week, fans shrink when the workers in typ 5 rooms are too few for the fan count. Each
	/// threshold is tested separately against the already reduced fans, so the losses add up.
	/// </summary>
	public virtual void  UpdateFans  () {
		
		int workers = 0;
		GameObject[] rooms = GameObject.FindGameObjectsWithTag("Room");

		//foreach room
		roomScript  room;
		for (int i = 0; i < rooms.Length; i++) {
			room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			if ( room.typ == 5 ) {
				workers = workers + room.amountWorkers;
			}
		}
		
		// fansHappy becomes true again every week unless one of the tests below fails.
		mS_.fansHappy = true;
		
		// Example: 45000 fans and 2 workers fail the 20000/3 and 40000/4 tests, losing 1 to 59 and
		// then 1 to 79 fans, up to 138 in all; the 5000/1 and 10000/2 tests pass.
		if ( ( mS_.fans >= 5000 )&&( workers < 1 ) ) {
			mS_.fans = mS_.fans - UnityEngine.Random.Range(1,20);
			mS_.fansHappy = false;
		}
		if ( ( mS_.fans >= 10000 )&&( workers < 2 ) ) {
			mS_.fans = mS_.fans - UnityEngine.Random.Range(1,40);
			mS_.fansHappy = false;
		}
		if ( ( mS_.fans >= 20000 )&&( workers < 3 ) ) {
			mS_.fans = mS_.fans - UnityEngine.Random.Range(1,60);
			mS_.fansHappy = false;
		}
		if ( ( mS_.fans >= 40000 )&&( workers < 4 ) ) {
			mS_.fans = mS_.fans - UnityEngine.Random.Range(1,80);
			mS_.fansHappy = false;
		}
		if ( ( mS_.fans >= 70000 )&&( workers < 5 ) ) {
			mS_.fans = mS_.fans - UnityEngine.Random.Range(1,100);
			mS_.fansHappy = false;
		}
		if ( ( mS_.fans >= 100000 )&&( workers < 6 ) ) {
			mS_.fans = mS_.fans - UnityEngine.Random.Range(1,120);
			mS_.fansHappy = false;
		}
		
		if ( mS_.fans < 0 ) {
			mS_.fans = 0;
		}
	}
	
	public virtual void  CreateNPCGame  () {
		// mS_ and tS_ are fetched here when still unset, in case this runs before Start has filled
		// them.
		if ( !mS_ ) {
			mS_					= (mainScript)this.GetComponent(typeof(mainScript));
		}
		
		if ( !tS_ ) {			
			tS_					= (textScript)this.GetComponent(typeof(textScript));
		}	
		
		// About 30 percent of weeks create a game, on draws of 70 to 99.
		if (UnityEngine.Random.Range(0, 100) < 70) { return; }
		
		//Spiel erstellen
		GameObject gameObj = (GameObject)(UnityEngine.Object.Instantiate(mS_.prefabs[0], new Vector3(9999.0f, 9999.0f, 9999.0f), Quaternion.identity));
		gameScript  game;
		 game 				= (gameScript)gameObj.GetComponent(typeof(gameScript));

		//Initialisieren
		game.InitNewGame();
		
		//Spiel ist veröffentlicht
		game.fertig 		= true;
		game.veroeffentlicht 	= true;

		//Preis
		game.preis			= 19;

		//Jahr, Monat des Spiels
		game.jahr			= mS_.jahr;
		game.monat			= mS_.monat;
		
				
		int  index;
		//Name
		index = UnityEngine.Random.Range(0, mS_.anzGameNames);
		// gamesNr counts how often each name has been picked. The first pick gives the plain name,
		// and later picks append the count, so a third pick of the same name gets the suffix 3.
		tS_.gamesNr[index] = tS_.gamesNr[index] + 1;
		if (tS_.gamesNr[index] == 1) {
			game.gameName = tS_.games[index];
		} else {
			game.gameName = tS_.games[index] + " " + tS_.gamesNr[index].ToString();
		}
		
		game.thema = UnityEngine.Random.Range(0, mS_.anzThemen);

		//MainGenre
		game.maingenre					= (0-1);
		// Redraws until it hits a genre whose forschung_GenreExist entry is true, so the loop only
		// ends once such a genre exists.
		while (game.maingenre == (0-1)) {
			index = UnityEngine.Random.Range(0, mS_.anzGenres);
			if ( mS_.forschung_GenreExist[index] == true ) {
				game.maingenre = index;
			}
		}

		//SubGenre
		game.subgenre					= (0-1);

		// Passes on draws of 6 to 9 out of 0 to 9, so about 40 percent of NPC games get a
		// subgenre, picked like the main genre. A pick equal to the main genre is reset to -1
		// below.
		if (UnityEngine.Random.Range(0, 10) > 5) {
			while (game.subgenre == (0-1)) {
				index = UnityEngine.Random.Range(0, mS_.anzGenres);
				if ( mS_.forschung_GenreExist[index] == true ) {
					game.subgenre = index;
				}			
			}
		}
		
		//No same genre
		if (game.maingenre == game.subgenre) {
			game.subgenre=(0-1);
		}

		

		//Use a random engine
		if ( UnityEngine.Random.Range(0, 10) > 5 ) {
			GameObject[] engines = UnityEngine.GameObject.FindGameObjectsWithTag("Engine");
			foreach ( GameObject engineObj in engines ) {
				engineScript  engine =  (engineScript)engineObj.GetComponent(typeof(engineScript));
				
				// An engine qualifies when it is fertig, for sale and wins its own 40 percent
				// draw. It must also pass a price draw that always succeeds at a preis up to
				// 100000 and succeeds half the time at 200000. Finally it needs more features than
				// the researched count minus 10; with 25 researched, that means more than 15.
				// Every engine is tested, so the last one to qualify is used.
				if ( (engine)&&(engine.fertig == true)&&(engine.engineVerkaufen == true)&&( UnityEngine.Random.Range(0, 10) > 5 )&&( UnityEngine.Random.Range(0, engine.preis) < 100000 )&&( GetAnzahlFeaturesAktiv() - 10 < engine.AmountFeatures() ) ) {
					game.engine=engine.ID;
					Debug.Log("USE MY ENGINE!");
				}
			}
		}
		
		
		
		//GameStore
		index					= 1;
		// Slot 0 always gets platform 17, and the object named PLATFORM_17, if present, counts one
		// more game. index then fills slots 1 to 3.
		game.platform[0]				= 17;
		GameObject storeObj 			= GameObject.Find("PLATFORM_17");
		if(storeObj) {
			platformScript  store 			= (platformScript)storeObj.GetComponent(typeof(platformScript));
			store.games				= store.games+1;
		}

		GameObject[] objects = UnityEngine.GameObject.FindGameObjectsWithTag("Platform");
		foreach ( GameObject platformObj in objects ) {
			platformScript  platform =  (platformScript)platformObj.GetComponent(typeof(platformScript));
			// Each other platform that is not removed gets a 40 percent draw. The loop stops after
			// slot 3, so a game lists at most 4 platforms including 17.
			if (( platform.ID != 17 )&&( platform.removed == false )&&( UnityEngine.Random.Range(0, 10) > 5 ) ) {
				game.platform[index] = platform.ID;
				platform.games = platform.games + 1;
				index++;
				
				//Limit Platforms to 3
				if ( index >= 4 ) { break; }
			}
		}
		
		//Publisher
		objects = GameObject.FindGameObjectsWithTag("Publisher");
		int publisherIndex = UnityEngine.Random.Range(0, objects.Length);

		publisherScript publisher	= (publisherScript)objects[publisherIndex].GetComponent(typeof(publisherScript));
		game.publisherID 				= publisher.ID;
		
		//Werte
		game.pointsGrafik		= UnityEngine.Random.Range(10, mS_.jahr*43);
		// Each rating is drawn from 10 up to jahr * 43 - 1, for example 10 to 429 in year 10, and
		// capped at 2000; the draw can exceed the cap only from year 47.
		if (game.pointsGrafik > 2000) {
			game.pointsGrafik 				= 2000;
		}
		game.pointsSound 		= UnityEngine.Random.Range(10, mS_.jahr*43);
		if (game.pointsSound > 2000) {
			game.pointsSound 				= 2000;
		}
		game.pointsTechnik 		= UnityEngine.Random.Range(10, mS_.jahr*43);
		if (game.pointsTechnik > 2000) {
			game.pointsTechnik = 2000;
		}
		game.pointsGameplay 		= UnityEngine.Random.Range(10, mS_.jahr*43);
		if (game.pointsGameplay > 2000) {
			game.pointsGameplay = 2000;
		}
		
		// A notice for the new NPC game shows only while releaseMessages is false.
		if (mS_.releaseMessages == false) {
			mS_.ifS_.SetHinweisNewNpcGame( 12, game.gameName, publisher.publisherName );
		}
	}

	/// <summary>
	/// Counts the researched features among the first anzFeatures entries; CreateNPCGame uses the
	/// count for its engine feature test.
	/// </summary>
	public virtual int  GetAnzahlFeaturesAktiv  () {
		 int amount 	= 0;

		for (int f = 0; f < mS_.anzFeatures; f++) {
			if ( mS_.forschung_FeaturesExist[f] == true ) {
				amount++;
			}
		}
		return amount;
	}
	
	public virtual void  RenderRoomGUI  () {
		GameObject[] rooms =  null;
		rooms = GameObject.FindGameObjectsWithTag("Room");
		roomScript  room;
		
		//foreach room
		for (int i = 0; i < rooms.Length; i++) {
			room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			room.RenderGUI();
		}
	}

	public virtual void  RenderObjectGUI  () {
		// roomQualitaet is reset and summed again on every OnGUI pass. It therefore holds the
		// quality total of the current Object set and does not grow across passes.
		mS_.roomQualitaet = 0;
		
		GameObject[] objects =  null;
		objects = GameObject.FindGameObjectsWithTag("Object");
		objectScript  obj;
		
		//foreach object
		for (int i = 0; i < objects.Length; i++) {
			obj = (objectScript)objects[i].GetComponent(typeof(objectScript));
			if ( obj  ) {
				mS_.roomQualitaet = mS_.roomQualitaet + obj.quality;
				obj.RenderGUI();
			}
		}
	}

	public virtual void  RenderCharacterGUI  () {
		GameObject[] characters =  null;
		characters = GameObject.FindGameObjectsWithTag("Character");
		characterScript  character;
		
		//foreach character
		for (int i = 0; i < characters.Length; i++) {
			character = (characterScript)characters[i].GetComponent(typeof(characterScript));
			if ( character  ) {
				character.RenderGUI();
			}
		}
	}

	/// <summary>
	/// OnGUI calls this for menuState 0 and 23.
	/// </summary>
	public virtual void  RenderCharacterStatsGUI  () {
		GameObject[] characters =  null;
		characters = GameObject.FindGameObjectsWithTag("Character");
		characterScript  character;
		
		//foreach character
		for (int i = 0; i < characters.Length; i++) {
			character = (characterScript)characters[i].GetComponent(typeof(characterScript));
			if ( character ) {
				character.GUI_Grab();
			}
		}
	}

	public virtual void  RenderDevPointGUI  () {
		GameObject[] devPoints =  null;
		devPoints = GameObject.FindGameObjectsWithTag("DevPoint");
		devPointScript  devPoint;
		
		//foreach dev point
		for (int i = 0; i < devPoints.Length; i++) {
			devPoint = (devPointScript)devPoints[i].GetComponent(typeof(devPointScript));
			devPoint.RenderGUI();
		}
	}
	
	public virtual void  RenderFlyingMoneyGUI  () {
		GameObject[] flyingMoneys =  null;
		flyingMoneys = GameObject.FindGameObjectsWithTag("FlyingMoney");
		flyingMoneyScript  flyingMoney;
		
		//foreach flying money
		for (int i = 0; i < flyingMoneys.Length; i++) {
			flyingMoney = (flyingMoneyScript)flyingMoneys[i].GetComponent(typeof(flyingMoneyScript));
			flyingMoney.RenderGUI();
		}
	}	
	
	//Findet eine Engine anhand ihrer ID
	public virtual engineScript  FindEngine  ( int  id ) {
		// Linear search by ID that returns the first matching engine, or null when none matches,
		// so callers must check the result.
		GameObject[] engines =  null;

		engines = GameObject.FindGameObjectsWithTag("Engine");
	
		//search
		engineScript  engine;
	
		//for every GameObject
		for (int i = 0; i < engines.Length; i++) {	
			engine = (engineScript)engines[i].GetComponent(typeof(engineScript));
			if ( engine.ID == id ) {
				return engine;
			}		
		}
		return null;
	}

	//Findet eine Platform anhand ihrer ID
	public virtual platformScript  FindPlatform  ( int  id ) {
		// Same search as FindEngine, over Platform-tagged objects.
		GameObject[] platforms =  null;
		platforms = GameObject.FindGameObjectsWithTag("Platform");
	
		//search
		platformScript  platform;
	
		//for every GameObject
		for (int i = 0; i < platforms.Length; i++) {	
			platform = (platformScript)platforms[i].GetComponent(typeof(platformScript));
			if ( platform.ID == id ) {
				return platform;
			}		
		}
		return null;
	}

	//formatted for better view
	public virtual string  GetMoney  ( long  money ) {
		// Formats money for display: 12045 gives "12,045", 1000 gives "1,000", 2345678 gives 2.35
		// followed by text 108, and -500 gives "-500".
		string  result;
		// Above 1000000000 only whole millions are shown, cut off by the int cast, so 1234567890
		// gives 1234 with text 108. This check runs before the sign is removed.
		if ( money > 1000000000 ) {
			result = ((int)(money / 1000000)).ToString() + " " + tS_.text[108];
			
			return result;
		}
		
		bool  negative = false;
		//remove - if lower than 0 & save bool for the output
		if ( money < 0 ) {
			// money - money*2 equals -money, so the code below formats the absolute value and adds
			// "-" when it returns.
			money = money - (money*2);
			negative = true;
		}
		
		float  millions;
		int  thousands;
		int  rest;
		string  restString;
		//Formatting
		if ( ( money < 1000 ) ) {
			if (negative == false) { return money.ToString(); }
			return "-" + money.ToString();
		}	else {			
			if ( ( money >= 1000000 ) ) {
			millions = money;
			millions = millions/1000000;
			
			if (negative == false) { return mS_.Round(millions,2) + " " + tS_.text[108];
			}
			return "-" + mS_.Round(millions,2) + " " + tS_.text[108];
			} else {
				
				// Values from 1000 to 999999 are split into thousands and rest: 12045 gives
				// thousands 12 and rest 45.
				thousands = (int)(money/1000);
				rest = (int)(money - (thousands*1000));
				restString = rest.ToString();
										
				// The three checks run in order and later ones overwrite earlier ones: rest 45
				// gives "045", rest 5 gives "005" and rest 0 gives "000".
				if ( (rest < 100) ) { restString = "0" + rest.ToString(); }
				if ( (rest < 10 ) ) { restString = "00" + rest.ToString(); }
				if ( (rest < 1  ) ) { restString = "000"; }

				if (negative == false) {
					return thousands.ToString() + "," + restString;
				} else {
					return "-" + thousands.ToString() + "," + restString;
				}
			}			
			
		}
	}

	/// <summary>
	/// Every game gets a base capacity of 5000. The first room whose hgS_ has ID gID adds its
	/// serverkapazitaet, so 20000 gives 25000.
	/// </summary>
	public virtual int  GetServerKapazitaet  ( int  gID ) {
		GameObject[] rooms =  null;
		rooms = GameObject.FindGameObjectsWithTag("Room");
		roomScript  room;
		
		//foreach room
		for (int i = 0; i < rooms.Length; i++) {
			room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			if ( ( room )&&( room.hgS_ )&&( room.hgS_.ID == gID ) ) {
				return room.serverkapazitaet + 5000;
			}
		}
		
		return 5000;
	}
	
	
	/// <summary>
	/// Frees every room's server use; WochenUpdate calls this first each week.
	/// </summary>
	public virtual void  RemoveAllAbos  () {
		GameObject[] rooms =  null;
		rooms = GameObject.FindGameObjectsWithTag("Room");
		roomScript  room;

		//foreach room
		for (int i = 0; i < rooms.Length; i++) {
			room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			if ( room ) {
				room.serverVerbraucht = 0;
			}
		}
	}
	
	/// <summary>
	/// Places abos into rooms that have server capacity and are not offline, filling them in turn.
	/// It returns the number that found no room, or 0 when all fit. Example: 3000 abos, with 1000
	/// free in the first room and 5000 in the second, fill the first room, put 2000 into the second
	/// and return 0.
	/// </summary>
	public virtual int  VerteileAbos  ( int  abos ) {
		GameObject[] rooms =  null;
		rooms = GameObject.FindGameObjectsWithTag("Room");
		roomScript  room;
		int  free;
		
		//foreach room
		for (int i = 0; i < rooms.Length; i++) {
			room = (roomScript)rooms[i].GetComponent(typeof(roomScript));
			if ( ( room )&&( room.serverkapazitaet > 0 )&&(room.serverOffline==false)) {
				free = room.serverkapazitaet - room.serverVerbraucht;
				if ( free >= abos ) {
					room.serverVerbraucht = room.serverVerbraucht + abos;
					return 0;
				} else {
					room.serverVerbraucht = room.serverkapazitaet;
					abos = abos - free;
				}
			}
		}
		return abos;
	}
	
	public void  Main  () {
	}
}
