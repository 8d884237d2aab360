/*
 * Runs one office character per GameObject. Each frame Update refreshes the room reference. Then,
 * once per unit of mS_.gameSpeed, it advances whichever work task the character's room has active
 * and the need timer, and finally parks, drags, drops or settles the character according to
 * menuState and the grab state. All work methods add to the single field arbeitsfortschritt; when
 * it passes 100 it resets, and CreateDevPoint spawns a point object and credits the room's game,
 * research, engine, order, fan, training or marketing script. Skills grow only through the xp_
 * fields, which GainXP and GainXPTraining clamp and GiveAndResetXP folds in. RenderGUI and
 * GUI_Grab use Unity's immediate GUI, so they belong in an OnGUI pass, and they read screenPos and
 * screenPosIcon as computed by Update.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class characterScript : MonoBehaviour {
	
	/// <summary>
	/// Set in Start from the GameObject named Main. Update and every GUI method dereference mS_, so
	/// Start has to run before any of them.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	/// <summary>
	/// Path component on this same GameObject. It supplies the animator flags, targetString,
	/// GoToObject and RecalculatePath used by the need, icon and drop code.
	/// </summary>
	private pathfindScript pfS_;
	private GameObject camera_;
	/// <summary>
	/// Refreshed every Update. screenPos is the feet, used for the progress bars and visibility
	/// checks; screenPosIcon is a point 2 units higher, used for icons. A z below 0 from
	/// WorldToScreenPoint means the point is behind the camera.
	/// </summary>
	private Vector3 screenPos;
	private Vector3 screenPosIcon;
	
	public GameObject myObject;
	
	/// <summary>
	/// ID 1 is handled specially: Gehalt skips it, and GUI_RenderIcons draws an extra marker above
	/// it. Start renames the GameObject to CHAR_ followed by this ID.
	/// </summary>
	public int ID;
	
	public string characterName = ""; 
	public Texture2D foto;
	public int jahr = 1;
	public int quality;
	/// <summary>
	/// Above 0 means an assigned room, looked up as ROOM_ plus this value. PlaceObject sets it to 0
	/// before a drop, and SucheMeinArbeitsplatz sets -1 when the room object has vanished.
	/// </summary>
	public int roomID;
	public roomScript rS_;
	/// <summary>
	/// -1 means no desk. Otherwise it is the ID of the desk object named OBJECT_ plus the ID, and
	/// oS_ holds that object's script.
	/// </summary>
	public int arbeitsplatzID = -1; 
	public objectScript oS_;
	/// <summary>
	/// Progress value shared by all seven WorkOn methods and shown by every progress bar. Passing
	/// 100 resets it to 0 and triggers one CreateDevPoint.
	/// </summary>
	public float arbeitsfortschritt;
	
	public int typ = 1; 
	/// <summary>
	/// Subtracted from mS_.money on each Gehalt call. CalcGehalt rebuilds it from GetLevel.
	/// </summary>
	public int gehalt = 1000;
	public int verlangt;
	
	/// <summary>
	/// Seven skills, capped at 100 by GiveAndResetXP. They set point ranges (skill/10), work rates
	/// (speed), the need threshold (ausdauer) and GetLevel.
	/// </summary>
	public float gamedesign = 10;
	public float programmierung = 10;
	public float grafik = 10;
	public float sound = 10;
	public float office = 10;
	public float speed = 10;
	public float ausdauer = 10;
	
	public int spezialgenre;
	public int spezialfeature;
	
	/// <summary>
	/// Pending growth per skill, collected by GainXP and GainXPTraining and added to the skills
	/// only by GiveAndResetXP.
	/// </summary>
	public float xp_gamedesign;
	public float xp_programmierung;
	public float xp_grafik;
	public float xp_sound;
	public float xp_speed;
	public float xp_ausdauer;
	public float xp_office;
	
	public bool grabbed;
	public bool isOnWork;
	/// <summary>
	/// Position saved just before the character is parked at y 9999 while menuState is 1 or 2.
	/// </summary>
	private Vector3 orgPosition;

	/// <summary>
	/// Seconds counted while sitting idle. Once it reaches ausdauer + mS_.roomQualitaet, Update
	/// stops calling the work methods and a random need target is chosen.
	/// </summary>
	public float want_beduerfniss;
	
	public bool showGrabGUI;
	/// <summary>
	/// Icon animation state. All three are reset to 0 whenever the icon is hidden, so it fades and
	/// grows in again on return.
	/// </summary>
	float iconSize;
	float iconTimer;
	float iconAlpha;
	
	// START
	public virtual void Start () {
		// Caches the managers and the path component; afterwards the GameObject is renamed CHAR_
		// plus ID.
		myObject = this.gameObject;
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		pfS_ = (pathfindScript)transform.GetComponent(typeof(pathfindScript));
		camera_ = GameObject.Find("Camera");
		name = "CHAR_"+ID;
		
	}
	
	// UPDATE
	public virtual void Update () {
		// Runs every frame so that rS_ follows roomID changes made by PlaceObject or
		// SucheMeinArbeitsplatz.
		FindRoom();
			
		// The work and need steps repeat mS_.gameSpeed times per frame, which multiplies progress;
		// with gameSpeed 0 nothing advances. Work happens only while want_beduerfniss stays below
		// ausdauer + mS_.roomQualitaet, for example below 15 with ausdauer 10 and a room quality
		// of 5.
		for(int c=0; c<mS_.gameSpeed; c++){
			if(want_beduerfniss < ausdauer + mS_.roomQualitaet){
				// WorkOnGame is a coroutine because it waits 0.3 s between point spawns, and a new
				// instance starts on each pass. The other work methods finish within the call.
				StartCoroutine_Auto(WorkOnGame());		
				WorkOnEngine();
				WorkOnAuftrag();
				WorkOnForschung();
				WorkOnFanaktion();
				WorkOnTraining();
				WorkOnMarketing();
			}
			Update_Beduerfnisse();
		}	
		
		// Computed after the work step so that the GUI pass in the same frame uses the current
		// position.
		screenPos = camera_.camera.WorldToScreenPoint(transform.position);
		
		Vector3 v = transform.position; 
	 	v.y += 2.0f;  
		screenPosIcon = camera_.camera.WorldToScreenPoint(v);
		
		// Versteckt
		if(mS_.menuState == 1 || mS_.menuState == 2){
			if(transform.position.y < 9000){
				orgPosition = transform.position;
				transform.position = new Vector3(transform.position.x, 9999, transform.position.z);
			}
		}
		else{
			
			// Leaving those states restores the saved position, because a y above 9000 is taken as
			// parked.
			if(transform.position.y > 9000){
				transform.position = orgPosition;
			}
			
			// Gegriffenes Objekt
			if(grabbed == true){
				// A grabbed character follows the mouse at depth 10 in front of the camera, and
				// PlaceObject waits for the drop click.
				Vector3 newPos = camera_.camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
				transform.position = newPos;
				
				PlaceObject();
			}
			
			// A deskless, ungrabbed character above ground sinks at 10 units per second and is
			// clamped to y 0, unless its Sessel flag is set, in which case it stays put. If the
			// character is on the ground, grabbed or owns a desk, SucheMeinArbeitsplatz runs
			// instead.
			if(transform.position.y > 0 && !grabbed && arbeitsplatzID == -1){
	 			if(pfS_.animator.GetBool("Sessel") == false){
					transform.position = new Vector3(transform.position.x, transform.position.y - 10 * Time.deltaTime, transform.position.z);	
						
					if(transform.position.y < 0){
						// fallen
						transform.position = new Vector3(transform.position.x, 0, transform.position.z);		
					}
				}
			}
			else{
				// fest an Arbeitsplatz
				SucheMeinArbeitsplatz();
			}
		}
	}
	
	// Finde Raum
	public virtual void FindRoom () {
		// A roomID of 0 or below leaves rS_ untouched. A missing ROOM_ object also keeps the
		// previous rS_, which Unity's object test reports as false once that room is destroyed.
		if(roomID != 0){
			GameObject room_ = GameObject.Find("ROOM_"+roomID);
			if(room_){
				rS_ = (roomScript)room_.GetComponent(typeof(roomScript));	
			}
		}
	}
	
	
	public virtual void Update_Beduerfnisse () {
		
		// Needs advance only in menuState 0.
		if(mS_.menuState != 0){
			
		}	
		else{
			if(pfS_){
				if(pfS_.animator){
					// The timer runs only after the path has finished and while Sit is set, with
					// none of the ten activity flags set and none of them as the path target. Time
					// spent walking to or using a need therefore does not count.
					if(pfS_.pathComplete){
						// Prüfen welcher Animation char gerade ausführt
						if(pfS_.animator.GetBool("Sit") == true 
						&& pfS_.animator.GetBool("WC") != true	&& pfS_.targetString != "WC" 
						&& pfS_.animator.GetBool("Arcade") != true	&& pfS_.targetString != "Arcade" 
						&& pfS_.animator.GetBool("Drink") != true	&& pfS_.targetString != "Drink" 
						&& pfS_.animator.GetBool("Schrank_High") != true	&& pfS_.targetString != "Schrank_High" 
						&& pfS_.animator.GetBool("Schrank_Low") != true	&& pfS_.targetString != "Schrank_Low" 
						&& pfS_.animator.GetBool("Sessel") != true	&& pfS_.targetString != "Sessel" 
						&& pfS_.animator.GetBool("Snack") != true	&& pfS_.targetString != "Snack" 
						&& pfS_.animator.GetBool("Trash") != true	&& pfS_.targetString != "Trash" 
						&& pfS_.animator.GetBool("Desk") != true	&& pfS_.targetString != "Desk"
						&& pfS_.animator.GetBool("Kopierer") != true	&& pfS_.targetString != "Kopierer"){
							// Beduerfnis Zeiten
							want_beduerfniss += Time.deltaTime * 1;
							
							// Neues Beduerfnis erstellen
							if(want_beduerfniss >= ausdauer + mS_.roomQualitaet){
								// Int Random.Range excludes the upper bound, so i is 0 to 9 and
								// each of the ten targets has a 1 in 10 chance.
								int i = Random.Range(0, 10);	
								if(i == 0){
									pfS_.GoToObject("Arcade");	
								}
								else if(i == 1){
									pfS_.GoToObject("WC");
								}
								else if(i == 2){
									pfS_.GoToObject("Drink");
								}
								else if(i == 3){
									pfS_.GoToObject("Schrank_High");
								}
								else if(i == 4){
									pfS_.GoToObject("Schrank_Low");
								}
								else if(i == 5){
									pfS_.GoToObject("Sessel");
								}
								else if(i == 6){
									pfS_.GoToObject("Snack");
								}
								else if(i == 7){
									pfS_.GoToObject("Trash");
								}
								else if(i == 8){
									pfS_.GoToObject("Desk");
								}
								else if(i == 9){
									pfS_.GoToObject("Kopierer");
								}
							}
						}
					}
				}
			}
		}	
	}
	
	
	/// <summary>
	/// Shown for a grabbed or hover-flagged character, only in menuState 0 or 23. In menuState 0,
	/// sideScale is forced to 1, which puts the panel at x = -200 + 200*1 + 5 = 5.
	/// </summary>
	public virtual void GUI_Grab () {
		if(grabbed == true || showGrabGUI == true){
			if(mS_.menuState == 0 || mS_.menuState == 23){
				if(mS_.menuState == 0){
					mS_.sideScale = 1;	
				}
				
				GUI.BeginGroup (new Rect (-200+200*mS_.sideScale + 5, Screen.height-425, 200, 300));
				mS_.Box(new Rect(0, 0, 200, 270), mS_.bmpTextures[74]);
				GUI.BeginGroup (new Rect (4, 0, 500, 500));	
					mS_.SetBold();
					mS_.TextUpper(new Rect(5, 4, 500, 50), characterName, 16, true, Color.white, Color.black);
					mS_.SetNormal();
					
					// Spezial: Feature & Genre
					GUI.BeginGroup (new Rect (0, -26, 500, 500));	// Abstand
						// spezialgenre and spezialfeature index the icon arrays directly, so they
						// must be valid indices into bmpGenres and bmpFeatures.
						mS_.RenderPic(new Rect(5, 54, 32, 32), mS_.bmpGenres[spezialgenre]);
						mS_.RenderPic(new Rect(45, 54, 36, 36), mS_.bmpFeatures[spezialfeature]);
					GUI.EndGroup();
					
					// Gehalt
					mS_.SetBold();
					mS_.RenderPic(new Rect(5, 228, 32, 32), mS_.bmpTextures[99]);
					mS_.TextUpper(new Rect(45, 230, 200, 35), mS_.GetMoney(gehalt)+"$", 18, true, Color.white, Color.black);
					
					// Level
					int l = GetLevel();
					// Level is GetLevel, the rounded average skill divided by 10.
					mS_.TextUpper(new Rect(5, 66, 200, 35), tS_.text[101] + " " + l, 18, true, mS_.colors[0], Color.black);
					mS_.SetNormal();
					
					// Fähigkeiten
					GUI.BeginGroup (new Rect (5, 83, 500, 500));	// Liste Fähigkeiten
						mS_.SetBold();
						// Each skill's bar is drawn with its label at the same 20-pixel row step;
						// RenderBalken receives the raw skill value.
						mS_.RenderBalken(new Rect(120, 8, 60, 16), gamedesign);
						mS_.Text(new Rect(0, 0, 200, 30), tS_.text[95], 14, false, Color.black, Color.white);
						mS_.RenderBalken(new Rect(120, 28, 60, 16), programmierung);
						mS_.Text(new Rect(0, 20, 200, 30), tS_.text[96], 14, false, Color.black, Color.white);
						mS_.RenderBalken(new Rect(120, 48, 60, 16), grafik);
						mS_.Text(new Rect(0, 40, 200, 30), tS_.text[97], 14, false, Color.black, Color.white);
						mS_.RenderBalken(new Rect(120, 68, 60, 16), sound);
						mS_.Text(new Rect(0, 60, 200, 30), tS_.text[98], 14, false, Color.black, Color.white);
						mS_.RenderBalken(new Rect(120, 88, 60, 16), office);
						mS_.Text(new Rect(0, 80, 200, 30), tS_.text[166], 14, false, Color.black, Color.white);
						mS_.RenderBalken(new Rect(120, 108, 60, 16), speed);
						mS_.Text(new Rect(0, 100, 200, 30), tS_.text[99], 14, false, Color.black, Color.white);
						mS_.RenderBalken(new Rect(120, 128, 60, 16), ausdauer);
						mS_.Text(new Rect(0, 120, 200, 30), tS_.text[100], 14, false, Color.black, Color.white);
						mS_.SetNormal();
					GUI.EndGroup();
				
				// These two calls close the inner offset group and the outer panel group. Unity's
				// GUI needs every BeginGroup matched, so adding a group means adding an EndGroup
				// here.
				GUI.EndGroup();
				GUI.EndGroup();
			}
		}
	}
	
	
	public virtual void GUI_RenderIcons () {
		
		// The icon is hidden and reset outside menuState 0, while grabbed, behind the camera, or
		// off-screen. The screen bounds are tested on screenPos of the feet, not on the icon
		// point.
		if(mS_.menuState != 0 || grabbed == true){	// Nur am Spiel
			iconSize = 0;
			iconTimer = 0;
			iconAlpha = 0;
		}
		else if(screenPos.z < 0){	// Nur sichtbarer Raum
			iconSize = 0;
			iconTimer = 0;
			iconAlpha = 0;
		}
		else if(screenPos.x < 0 || screenPos.x > Screen.width){
			iconSize = 0;
			iconTimer = 0;
			iconAlpha = 0;	
		}
		else if(screenPos.y < 0 || screenPos.y > Screen.height){
			iconSize = 0;
			iconTimer = 0;
			iconAlpha = 0;
		}
		else{
			// Fades in at 0.3 per second and reaches full opacity after about 3.3 seconds.
			iconAlpha += Time.deltaTime*0.3f;
			if(iconAlpha > 1){
				iconAlpha = 1;	
			}
			
			// Grows at 30 pixels per second. Once past 32 (after about 1.07 s), it pulses between
			// 32 and 52, because PingPong(iconTimer*40, 20) runs 0 to 20 and back once per second.
			iconSize += Time.deltaTime * 30;	
			if(iconSize > 32){
				iconSize = 32 + Mathf.PingPong(iconTimer*40, 20);
				iconTimer += Time.deltaTime;	
			}
			
			Rect iPos = new Rect(0, 0, iconSize, iconSize);
			
			// Extra fixed 32-pixel marker centred above the icon point, drawn before the fading
			// tint below is set.
			if(ID == 1){	// Nur playerChar
				// GUI y grows downward while screen y grows upward, hence Screen.height minus the
				// screen y.
				GUI.BeginGroup (new Rect(screenPosIcon.x-16, Screen.height - screenPosIcon.y-30, 32, 32));
					mS_.RenderPic(new Rect(0, 0, 32, 32), mS_.bmpTextures[124]);
				GUI.EndGroup();
			}
			
		
			// The offset of half of iconSize keeps the icon centred while it grows. The 64-pixel
			// group is wider than the largest pulse, 52, so the icon is not clipped.
			GUI.BeginGroup (new Rect (screenPosIcon.x-iconSize*0.5f, Screen.height - screenPosIcon.y-iconSize*0.5f, 64, 64));
				mS_.SetColor(new Color(1, 1, 1, iconAlpha));
				
				bool icon = false;
				
				// An activity icon is drawn if the activity is the path target or its animator
				// flag is set. Several can overlap, and icon records whether any was drawn.
				if(pfS_.targetString == "WC" || pfS_.animator.GetBool("WC") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[89]);
					icon = true;
				}
				
				if(pfS_.targetString == "Arcade" || pfS_.animator.GetBool("Arcade") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[90]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Drink" || pfS_.animator.GetBool("Drink") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[91]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Sessel" || pfS_.animator.GetBool("Sessel") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[94]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Snack" || pfS_.animator.GetBool("Snack") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[95]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Trash" || pfS_.animator.GetBool("Trash") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[96]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Schrank_High" || pfS_.animator.GetBool("Schrank_High") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[92]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Schrank_Low" || pfS_.animator.GetBool("Schrank_Low") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[93]);	
					icon = true;
				}
				
				if(pfS_.targetString == "Kopierer" || pfS_.animator.GetBool("Kopierer") == true){
					mS_.RenderPic(iPos, mS_.bmpTextures[146]);	
					icon = true;
				}
				
				// Fallback icons appear only when nothing above was drawn and the character stands
				// at exactly y 0. The no-room icon takes priority, and the no-desk icon shows
				// otherwise.
				if(roomID <= 0 && icon == false){
					if(transform.position.y == 0){
						mS_.RenderPic(iPos, mS_.bmpTextures[50]);	
						icon = true;
					}
				}
				
				if(arbeitsplatzID == -1 && icon == false){
					if(transform.position.y == 0){
						mS_.RenderPic(iPos, mS_.bmpTextures[51]);	
						icon = true;
					}
				}
				
				// The tint is reset to white so that later GUI drawing is not faded.
				mS_.SetColor(Color.white);
				
			GUI.EndGroup();
		}
	}
	
	
	public virtual void CalcGehalt () {
		// Example: level 3 gives 2000 + 3*500 = 3500.
		gehalt = 2000 + GetLevel() * 500;
	}
	
	
	public virtual void Gehalt () {
		// The ID 1 character pays nothing. Others spawn a money effect carrying the amount and
		// subtract gehalt from mS_.money without any floor, so the balance can go negative.
		if(ID != 1){
			GameObject flyingMoney = (GameObject)Instantiate(mS_.prefabs[4], transform.position, Quaternion.identity);
			flyingMoneyScript fS_ = (flyingMoneyScript)flyingMoney.GetComponent(typeof(flyingMoneyScript));
			fS_.amount = gehalt;
			
			mS_.money = mS_.money - gehalt;
			
			// The same cost is added to the game's devKosten under the same guard WorkOnGame uses,
			// so it counts only while the character is working on that game.
			if(isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.workID != -1 && rS_.gS_){
				rS_.gS_.devKosten += gehalt;
			}
		}
	}
	
	
	/// <summary>
	/// Always spawns a point object, then credits by type t: 0 counts a bug, 1 to 4 go to the game
	/// with the bonus, 5 to 8 and 10 go to the room's other task scripts, and 9 goes to training.
	/// If the matching script is missing, the object stays but no amount is assigned.
	/// </summary>
	public virtual void CreateDevPoint (int t, int bonus) {
		
		GameObject mp = (GameObject)Instantiate(mS_.prefabs[3], transform.position, Quaternion.identity);
		devPointScript dS_ = (devPointScript)mp.GetComponent(typeof(devPointScript));
		
		dS_.typ = t;	// 0 = bug; 1 = gameplay; 2 = grafik; 3 = sound; 4 = technik;
		
		if(t == 0){
			if(rS_){
				if(rS_.gS_){
					rS_.gS_.pointsBugs += 1;
					mS_.PlaySound("SoundBug");
					
				}
			}
		}
		else if(t == 1){
			if(rS_){
				if(rS_.gS_){
					// Float Random.Range includes both ends. Example: gamedesign 50 with bonus 3
					// gives 1 to 8 gameplay points.
					dS_.amount = Random.Range(1, (gamedesign/10) + bonus);
					rS_.gS_.pointsGameplay += dS_.amount;
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
		else if(t == 2){
			if(rS_){
				if(rS_.gS_){
					dS_.amount = Random.Range(1, (grafik/10) + bonus);
					rS_.gS_.pointsGrafik += dS_.amount;
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
		else if(t == 3){
			if(rS_){
				if(rS_.gS_){
					dS_.amount = Random.Range(1, (sound/10) + bonus);
					rS_.gS_.pointsSound += dS_.amount;
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
		else if(t == 4){
			if(rS_){
				if(rS_.gS_){
					dS_.amount = Random.Range(1, (programmierung/10) + bonus);
					rS_.gS_.pointsTechnik += dS_.amount;
					
					mS_.PlaySound("SoundGamePoint");	
				}
			}
		}
		else if(t == 5){
			if(rS_){
				if(rS_.afS_){
					// No bonus here, so the range is 1 to skill/10; for example, gamedesign 30
					// gives 1 to 3.
					dS_.amount = Random.Range(1, (gamedesign/10));
					rS_.afS_.Forschen(dS_.amount);
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
		else if(t == 6){
			if(rS_){
				if(rS_.eS_){
					dS_.amount = Random.Range(1, (programmierung/10));
					rS_.eS_.Entwicklung(dS_.amount);
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
		else if(t == 7){
			if(rS_){
				if(rS_.aS_){
					dS_.amount = Random.Range(1, (programmierung/10));
					rS_.aS_.Entwicklung(dS_.amount);
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
		else if(t == 8){
			if(rS_){
				if(rS_.faS_){
					dS_.amount = Random.Range(1, (office/10));
					rS_.faS_.Entwicklung(dS_.amount);
					
					mS_.PlaySound("SoundGamePoint");
					
					// Fans rise by the same amount, truncated by the int cast, so 2.7 adds 2.
					mS_.fans = (int)(mS_.fans + dS_.amount);
				}
			}
		}
		else if(t == 9){	// Training	- XP Gain!
			if(rS_){
				if(rS_.atS_){
					// The training script is credited with a fixed 1, while the random 0.3 to 0.6
					// becomes XP through GainXPTraining.
					dS_.amount = Random.Range(0.3f, 0.6f);
					rS_.atS_.Entwicklung(1);
					
					mS_.PlaySound("SoundGamePoint");
					
					GainXPTraining(dS_.amount);
				}
			}
		}
		else if(t == 10){	// Marketing
			if(rS_){
				if(rS_.amS_){
					dS_.amount = Random.Range(1, (office/10));
					rS_.amS_.Entwicklung(dS_.amount);
					
					mS_.PlaySound("SoundGamePoint");
				}
			}
		}
	}
	
	
	public virtual IEnumerator WorkOnGame() {
		// This guard (menuState 0, at work, in a room with a desk, with workID set and a game
		// script) is repeated in Gehalt and GUI_WorkOnGame.
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.workID != -1 && rS_.gS_){
			
			// Example: speed 30 gives 3 + 1 = 4, so progress grows by 12 per second and passes 100
			// after about 8.3 s. Any mitarbeiterBeschwerde above 0 halves this.
			float gamespeed = 3 + (speed/30);
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			arbeitsfortschritt += Time.deltaTime * gamespeed * 3;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				// Bonus adds 3 for a main-genre match, 2 for a subgenre match, 1 for the current
				// feature, and 1 when the game's engine genre equals its main genre, up to 7.
				int bonus = 0;
				
				if(spezialgenre == rS_.gS_.maingenre){
					bonus += 3;	
				}
				if(spezialgenre == rS_.gS_.subgenre){
					bonus += 2;	
				}
				if(spezialfeature == rS_.gS_.aktFeature){
					bonus += 1;	
				}
				
				if(rS_.gS_.myES_){
					if(rS_.gS_.myES_.genre == rS_.gS_.maingenre){
						bonus += 1;	
					}
				}
				
					// Each point type is rolled separately. Random.Range(0,10) yields 0 to 9, so a
					// weighting w passes with chance (w+1)/10; w 4 gives 50%, and 9 or above
					// always passes. rS_ and gS_ are rechecked because each roll may follow a 0.3
					// s wait.
					if(rS_){
						if(rS_.gS_){
							if(Random.Range(0, 10) <= rS_.gS_.gewichtung_gameplay){	// Gameplay
								CreateDevPoint(1, bonus);
								yield return new WaitForSeconds(0.3f);
							}
						}
					}
					
					
					if(rS_){
						if(rS_.gS_){
							if(Random.Range(0, 10) <= rS_.gS_.gewichtung_grafik){	// Grafik
								CreateDevPoint(2, bonus);
								yield return new WaitForSeconds(0.3f);
							}
						}
					}

					
					if(rS_){
						if(rS_.gS_){
							if(Random.Range(0, 10) <= rS_.gS_.gewichtung_sound){	// Sound
								CreateDevPoint(3, bonus);
								yield return new WaitForSeconds(0.3f);
							}
						}
					}
					
					
					if(rS_){
						if(rS_.gS_){
							if(Random.Range(0, 10) <= rS_.gS_.gewichtung_technik){	// Technik
								CreateDevPoint(4, bonus);
								yield return new WaitForSeconds(0.3f);
							}
						}
					}	
					
					
					// The game always gets a flat Entwicklung(5) and the character one GainXP,
					// however many points were spawned.
					if(rS_){
						if(rS_.gS_){
							rS_.gS_.Entwicklung(5);
							GainXP();
						}
					}
			}
		}
	}
	
	
	public virtual void WorkOnForschung () {
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.forschenID != -1 && rS_.afS_){
			
			// Example: speed 20 gives 12, times 5 is 60 progress per second, so a research point
			// arrives about every 1.7 s.
			float gamespeed = 10 + (speed/10);
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			arbeitsfortschritt += Time.deltaTime * gamespeed * 5;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				if(rS_){
					if(rS_.afS_){
						CreateDevPoint(5, 0);	// Forschung +1
					}
				}
			}
		}	
	}
	
	
	public virtual void WorkOnEngine () {
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.engineID != -1 && rS_.eS_){
			
			// Same rate as research but multiplied by 3, so speed 20 gives 36 per second.
			float gamespeed = 10 + (speed/10);
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			arbeitsfortschritt += Time.deltaTime * gamespeed * 3;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				if(rS_){
					if(rS_.eS_){
						CreateDevPoint(6, 0);	// Engineentwicklung +1
					}
				}
			}
		}	
	}
	
	
	public virtual void WorkOnAuftrag () {
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.auftragID != -1 && rS_.aS_){
			
			// Dividing speed by 5 makes this rate depend more on speed: speed 50 gives 20, which
			// is 100 progress per second.
			float gamespeed = 10 + (speed/5);
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			arbeitsfortschritt += Time.deltaTime * gamespeed * 5;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				if(rS_){
					if(rS_.aS_){
						CreateDevPoint(7, 0);	// Auftragentwicklung +1
					}
				}
			}
		}	
		
	}
		
		
	public virtual void WorkOnFanaktion () {
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.fanaktionID != -1 && rS_.faS_){
			
			// Example: speed 40 gives 5, which is 25 per second and a point every 4 s.
			float gamespeed = 3 + (speed/20);
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			arbeitsfortschritt += Time.deltaTime * gamespeed * 5;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				if(rS_){
					if(rS_.faS_){
						CreateDevPoint(8, 0);	// Fan-Aktionsentwicklung +1
					}
				}
			}
		}
	}
	
	
	public virtual void WorkOnTraining () {
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.trainingID != -1 && rS_.atS_){
			// Fixed rate that ignores skills: 17.5 per second, or 8.75 with complaints.
			float gamespeed = 3.5f;
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			arbeitsfortschritt += Time.deltaTime * gamespeed * 5;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				if(rS_){
					if(rS_.atS_){
						CreateDevPoint(9, 0);	// Training +1
					}
				}
			}
		}	
	}
	
	
	public virtual void WorkOnMarketing () {
		if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.marketingID != -1 && rS_.amS_){
			float gamespeed = 10 + (speed/10);
			if(mS_.mitarbeiterBeschwerde > 0){
				gamespeed *= 0.5f;	
			}
			// Multiplier 10: speed 10 gives 11, which is 110 per second and a point about every
			// 0.9 s.
			arbeitsfortschritt += Time.deltaTime * gamespeed * 10;
			
			if(arbeitsfortschritt > 100){
				arbeitsfortschritt = 0;
				
				if(rS_){
					if(rS_.amS_){
						CreateDevPoint(10, 0);	// Marketing +1
					}
				}
			}
		}	
	}
	
	
	/// <summary>
	/// Keeps the desk assignment in step with the scene. A vanished room clears the room, desk and
	/// work state; a vanished desk object clears only the desk; a character without a desk claims
	/// the first free desk in its room.
	/// </summary>
	public virtual void SucheMeinArbeitsplatz () {
		GameObject arbeitsplatz = null;
		
		if(grabbed == true){
			
		}
		else if(roomID > 0){
			// Also true for a room destroyed since the last lookup, under Unity's object null
			// test.
			if(!rS_){	// Kein Raum mehr vorhanden
				FindRoom();
				if(!rS_){
					// With roomID at -1, later calls skip this branch until a drop assigns a room
					// again.
					roomID = -1;
					arbeitsplatzID = -1;
					oS_ = null;
					isOnWork = false;
					pfS_.RemoveTarget();
				}
			}
			else{
				if(arbeitsplatzID != -1){
					arbeitsplatz = GameObject.Find("OBJECT_"+arbeitsplatzID);
					if(!arbeitsplatz){
						arbeitsplatzID = -1;
						oS_ = null;
						isOnWork = false;
						pfS_.RemoveTarget();
					}
				}
				else{	// Noch kein FESTER ARBEITSPLATZ
				
				
					if(rS_){
						// The first free desk in objectScripts order wins. Writing ID into
						// workerID makes other characters running this loop skip that desk.
						// isOnWork is not set here.
						foreach(objectScript o_ in rS_.objectScripts){
							if(o_.isDesk == true && o_.workerID == -1){
								o_.workerID = ID;
								arbeitsplatzID = o_.ID;
								oS_ = o_;
								break;
							}
						}
					}	
				}
			}
		}
	}


	/// <summary>
	/// Intended for the OnGUI pass. Each bar method checks its own room task, so several bars can
	/// overlap at one spot, all showing the shared arbeitsfortschritt.
	/// </summary>
	public virtual void RenderGUI () {
		GUI_WorkOnGame();
		GUI_WorkOnEngine();
		GUI_WorkOnForschung();
		GUI_WorkOnAuftrag();		
		GUI_WorkOnFanaktion();	
		GUI_WorkOnTraining();
		GUI_WorkOnMarketing();
		GUI_RenderIcons();
	}
	
	
	public virtual void GUI_WorkOnGame () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.workID != -1 && rS_.gS_){

				// The 80-pixel bar sits 40 pixels left of and 80 above the feet. The fill is
				// proportional to progress, so 50 gives 40 pixels.
				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}
	
	
	public virtual void GUI_WorkOnForschung () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			// Same bar as GUI_WorkOnGame, shown while the room's research task and script are
			// present.
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.forschenID != -1 && rS_.afS_){

				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}
	
	public virtual void GUI_WorkOnEngine () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			// Same bar, shown for the engine task.
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.engineID != -1 && rS_.eS_){

				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}
	
	
	public virtual void GUI_WorkOnAuftrag () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			// Same bar, shown for the order task.
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.auftragID != -1 && rS_.aS_){

				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}
		
		
	public virtual void GUI_WorkOnFanaktion () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			// Same bar, shown for the fan task.
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.fanaktionID != -1 && rS_.faS_){

				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}
	
	
	public virtual void GUI_WorkOnTraining () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			// Same bar, shown for the training task.
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.trainingID != -1 && rS_.atS_){

				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}	
	
	
	public virtual void GUI_WorkOnMarketing () {
		if(grabbed == true){
			
		}
		else if(screenPos.z >= 0){
			
			// Same bar, shown for the marketing task.
			if(mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && rS_.marketingID != -1 && rS_.amS_){

				GUI.BeginGroup(new Rect(screenPos.x-40, Screen.height-screenPos.y-80, 600, 400));
					
					if(isOnWork == true){
						float w = 80;
						
						mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
						mS_.BoxBorder(new Rect(0, 0, w, 10), mS_.bmpTextures[23], 1);
						mS_.SetColor(Color.white);
						
						// Balken Prozent
						float p = w * (arbeitsfortschritt / 100);
						mS_.BoxBorder(new Rect(0, 0, p, 10), mS_.bmpTextures[23], 1);
					}
					
				
				GUI.EndGroup();

			}
		}
	}
	
	// PlaceObject
	public virtual void PlaceObject () {
		if(grabbed == true){
			// Nothing happens while mS_.hover holds any entry.
			if(mS_.hover.Length > 0){
				
			}
			else{
				RaycastHit hit = new RaycastHit();
				Ray ray = camera_.camera.ScreenPointToRay(Input.mousePosition);
				
				Vector2 hitPos = new Vector2(); 
				// The ray reaches up to 500 units and hits only the drop layers. The drop uses the
				// hit object's transform position, not the hit point, placing the character 2
				// units above that object's x and z.
				if(Physics.Raycast(ray, out hit, 500, mS_.layerMaskDropCharacters)){
					hitPos.x = hit.transform.position.x;
					hitPos.y = hit.transform.position.z;

					if(Input.GetMouseButtonDown(0) && !mS_.mouseOff){
						// roomID is cleared first, so a drop on an object without a room, or on a
						// room whose typ is not in the list, leaves the character without a room.
						// rS_ is still replaced by the parent's script.
						roomID = 0;
						
						mS_.ResetScale();
						mS_.menuState = 0;
						grabbed = false;
						transform.position = new Vector3(hitPos.x , 2 , hitPos.y);
						mS_.PlaySound("SoundGrabChar");
						
						rS_ = (roomScript)hit.transform.parent.GetComponent(typeof(roomScript));
						if(rS_){
							if(rS_.typ == 0 || rS_.typ == 2 || rS_.typ == 5 || rS_.typ == 12 || rS_.typ == 4){
								roomID = rS_.ID;
								rS_.GetAnzahlWorker();
							}
						}
						
						// The path is recomputed because the character's position has changed.
						pfS_.RecalculatePath();
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// The sum of the seven skills divided by 70, which is the average divided by 10, then rounded.
	/// Seven skills at 10 give 1; all at 100 give 10.
	/// </summary>
	public virtual int GetLevel () {
		float getLevel = 0;
		getLevel += gamedesign;
		getLevel += programmierung;
		getLevel += grafik;
		getLevel += sound;
		getLevel += speed;
		getLevel += ausdauer;
		getLevel += office;
		
		float calcLevel = 0;
		calcLevel += getLevel/70;
		
		return Mathf.RoundToInt(calcLevel);
	}
	
	
	/// <summary>
	/// Same as GetLevel with the pending XP added, previewing the level that GiveAndResetXP would
	/// produce before its caps.
	/// </summary>
	public virtual int GetLevelAfterXP () {
		float getLevel = 0;
		getLevel += gamedesign;
		getLevel += programmierung;
		getLevel += grafik;
		getLevel += sound;
		getLevel += speed;
		getLevel += ausdauer;
		getLevel += office;
		
		getLevel += xp_gamedesign;
		getLevel += xp_programmierung;
		getLevel += xp_grafik;
		getLevel += xp_sound;
		getLevel += xp_speed;
		getLevel += xp_ausdauer;
		getLevel += xp_office;
		
		float calcLevel = 0;
		calcLevel += getLevel/70;
		
		return Mathf.RoundToInt(calcLevel);
	}
	
	
	/// <summary>
	/// Order matters: XP is added, then zeroed so it cannot be applied twice, then each skill is
	/// capped at 100.
	/// </summary>
	public virtual void GiveAndResetXP () {
		
		gamedesign += xp_gamedesign;
		programmierung += xp_programmierung;
		grafik += xp_grafik;
		sound += xp_sound;
		speed += xp_speed;
		ausdauer += xp_ausdauer;
		office += xp_office;
		
		xp_gamedesign = 0;
		xp_programmierung = 0;
		xp_grafik = 0;
		xp_sound = 0;
		xp_speed = 0;
		xp_ausdauer = 0;
		xp_office = 0;
		
		if(gamedesign > 100) gamedesign = 100;
		if(programmierung > 100) programmierung = 100;
		if(grafik > 100) grafik = 100;
		if(sound > 100) sound = 100;
		if(speed > 100) speed = 100;
		if(ausdauer > 100) ausdauer = 100;
		if(office > 100) office = 100;
	}
	
	
	public virtual void GainXP () {
		// Eight outcomes: 0 to 5 add 0.1 to 0.14 XP to one skill, while 6 and 7 add nothing.
		// Office XP is never raised here.
		int i = Random.Range(0, 8);
		if(i == 0){
			xp_gamedesign += Random.Range(0.1f, 0.14f);
		}
		else if(i == 1){
			xp_programmierung += Random.Range(0.1f, 0.14f);	
		}
		else if(i == 2){
			xp_grafik += Random.Range(0.1f, 0.14f);	
		}
		else if(i == 3){
			xp_sound += Random.Range(0.1f, 0.14f);	
		}
		else if(i == 4){
			xp_speed += Random.Range(0.1f, 0.14f);	
		}
		else if(i == 5){
			xp_ausdauer += Random.Range(0.1f, 0.14f);
		}
			
		// Keeps skill plus pending XP at most 100. Example: grafik 99.5 limits xp_grafik to 0.5.
		if(gamedesign + xp_gamedesign > 100){
			xp_gamedesign = 100 - gamedesign;	
		}
		if(programmierung + xp_programmierung > 100){
			xp_programmierung = 100 - programmierung;	
		}
		if(grafik + xp_grafik > 100){
			xp_grafik = 100 - grafik;	
		}
		if(sound + xp_sound > 100){
			xp_sound = 100 - sound;	
		}
		if(speed + xp_speed > 100){
			xp_speed = 100 - speed;	
		}
		if(ausdauer + xp_ausdauer > 100){
			xp_ausdauer = 100 - ausdauer;	
		}
		
		// A skill at or above 100 gets no pending XP. This also replaces the negative value the
		// clamp above would give for a skill already over 100.
		if(gamedesign >= 100){
			xp_gamedesign = 0;	
		}
		if(programmierung >= 100){
			xp_programmierung = 0;	
		}
		if(grafik >= 100){
			xp_grafik = 0;	
		}
		if(sound >= 100){
			xp_sound = 0;	
		}
		if(speed >= 100){
			xp_speed = 0;	
		}
		if(ausdauer >= 100){
			xp_ausdauer = 0;	
		}
	}
	
	public virtual void GainXPTraining (float amount) {
		
		// Nothing is gained without a training script in the current room. Its typ selects the
		// skill that receives the full amount: 0 programmierung, 1 gamedesign, 2 sound, 3 grafik,
		// 4 office. Other typ values raise none.
		if(rS_){
			if(rS_.atS_){
				if(rS_.atS_.typ == 0){		// Programmierung
					xp_programmierung += amount;	
				}
				else if(rS_.atS_.typ == 1){	// Gamedesign
					xp_gamedesign += amount;	
				}
				else if(rS_.atS_.typ == 2){	// Sound
					xp_sound += amount;	
				}
				else if(rS_.atS_.typ == 3){	// Grafik
					xp_grafik += amount;	
				}
				else if(rS_.atS_.typ == 4){	// Office
					xp_office += amount;	
				}
					
				// speed and ausdauer each receive the same amount with chance 4 in 10, since rolls
				// 6 to 9 pass, and the two rolls are independent.
				if(Random.Range(0, 10) > 5){	// Speed
					xp_speed += amount;	
				}
				if(Random.Range(0, 10) > 5){	// Ausdauer
					xp_ausdauer += amount;	
				}
					
				if(gamedesign + xp_gamedesign > 100){
					xp_gamedesign = 100 - gamedesign;	
				}
				if(programmierung + xp_programmierung > 100){
					xp_programmierung = 100 - programmierung;	
				}
				if(grafik + xp_grafik > 100){
					xp_grafik = 100 - grafik;	
				}
				if(sound + xp_sound > 100){
					xp_sound = 100 - sound;	
				}
				if(speed + xp_speed > 100){
					xp_speed = 100 - speed;	
				}
				if(ausdauer + xp_ausdauer > 100){
					xp_ausdauer = 100 - ausdauer;	
				}
				// Office is clamped here because training can raise it.
				if(office + xp_office > 100){
					xp_office = 100 - office;	
				}
					
				if(gamedesign >= 100){
					xp_gamedesign = 0;	
				}
				if(programmierung >= 100){
					xp_programmierung = 0;	
				}
				if(grafik >= 100){
					xp_grafik = 0;	
				}
				if(sound >= 100){
					xp_sound = 0;	
				}
				if(speed >= 100){
					xp_speed = 0;	
				}
				if(ausdauer >= 100){
					xp_ausdauer = 0;	
				}
				if(office >= 100){
					xp_office = 0;	
				}
			}
		}
	}
		
}
