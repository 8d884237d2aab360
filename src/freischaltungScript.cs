/*
 * Detects when the player meets unlock conditions, shows a message for each one, and counts how
 * many unlocks are set. Start caches the two sibling components, and every other method reads and
 * writes the flags on mS_. CheckFreischaltung tests the conditions in a fixed order, sets the
 * first unmet flag whose condition now holds, and passes that flag's text to SetEvent. SetEvent
 * moves menuState away from 0, so no further checks run until the back button in GUI_Freischaltung
 * sets it to 0 again.
 */
using UnityEngine;
using System;

[Serializable]
public class freischaltungScript : MonoBehaviour{
	private mainScript mS_;
	private textScript tS_;

	// Use this for initialization
	public virtual void  Start (){
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
	}

	/// <summary>
	/// At most one unlock is granted per call because each granting branch returns at once, so a
	/// later condition waits for a later call. For example, with 1,200,000 money and neither money
	/// flag set, the first call unlocks Lizenz and the next call unlocks Produktionsraum.
	/// </summary>
	public virtual void  CheckFreischaltung (){
		
		// Checks run only while menuState is 0, which also keeps a new unlock from replacing a
		// message that is still on screen.
		if(mS_.menuState != 0) return;
		
		string text = "";
		Texture2D bmp = null;
		
		int i = 0;
		int j = 0;
		
		GameObject[] objList;
		gameScript gbS_;
		objList = GameObject.FindGameObjectsWithTag("Game");
		
		GameObject[] characterList;
		characterList = GameObject.FindGameObjectsWithTag("Character");
		
		// freischaltung Support-Raum
		if(!mS_.freischaltungRoomSupport && mS_.fans >= 5000){
			mS_.freischaltungRoomSupport = true;
			SetEvent(tS_.freischaltung_Text[12],mS_.bmpTextures[55]);
			return;
		}
		
		// Freischaltung Aufenthaltsraum
		if(!mS_.freischaltungRoomAufenthaltsraum){
			j = 0;
			// j counts every character, so this unlocks as soon as at least three objects are
			// tagged Character (two: no unlock; three: unlock).
			for(i=0;i<characterList.Length;i++){
				j++;
				if(j>=3){
					mS_.freischaltungRoomAufenthaltsraum = true;
					SetEvent(tS_.freischaltung_Text[13],mS_.bmpTextures[55]);
					return;
				}
			}
		}
		
		// Freischaltung Forschungsraum
		if(!mS_.freischaltungRoomForschung){
			for(i=0;i<objList.Length;i++){
				// The cast assumes that every object tagged Game carries a gameScript.
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true){
					mS_.freischaltungRoomForschung = true;
					SetEvent(tS_.freischaltung_Text[0],mS_.bmpTextures[55]);
					return;
				}
			}
		}

		// Freischaltung Kopierschutz
		if(!mS_.freischaltungKopierschutz){
			for(i=0;i<objList.Length;i++){
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true && gbS_.verkauftInsgesamt_Show >= 10000){
					mS_.freischaltungKopierschutz = true;
					SetEvent(tS_.freischaltung_Text[4],mS_.bmpTextures[55]);
					return;
				}
			}
		}

		// Freischaltung Nachfolger
		if(!mS_.freischaltungNachfolger){
			for(i=0;i<objList.Length;i++){
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true && gbS_.review == true && gbS_.wertungGesamt >= 70){
					mS_.freischaltungNachfolger = true;
					SetEvent(tS_.freischaltung_Text[2],mS_.bmpTextures[55]);
					return;
				}
			}
		}
		
		// Freischaltung Dev-Kits
		if(!mS_.freischaltungDevKits){
			j = 0;
			// j is reset for each check, so thresholds 2, 5, 10 and 15 each count published player
			// games from zero.
			for(i=0;i<objList.Length;i++){
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true){
					j++;
					if(j >= 2){
						mS_.freischaltungDevKits = true;
						SetEvent(tS_.freischaltung_Text[3],mS_.bmpTextures[55]);
						return;
					}
				}
			}
		}

		// Freischaltung Platform 2
		if(!mS_.freischaltungPlatform2){
			j = 0;
			for(i=0;i<objList.Length;i++){
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true){
					j++;
					if(j >= 5){
						mS_.freischaltungPlatform2 = true;
						SetEvent(tS_.freischaltung_Text[7],mS_.bmpTextures[55]);
						return;
					}
				}
			}
		}

		// Freischaltung Platform 3
		if(!mS_.freischaltungPlatform3){
			j = 0;
			for(i=0;i<objList.Length;i++){
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true){
					j++;
					if(j >= 10){
						mS_.freischaltungPlatform3 = true;
						SetEvent(tS_.freischaltung_Text[8],mS_.bmpTextures[55]);
						return;
					}
				}
			}
		}

		// Freischaltung Platform 4
		if(!mS_.freischaltungPlatform4){
			j = 0;
			for(i=0;i<objList.Length;i++){
				gbS_ = (gameScript)objList[i].GetComponent(typeof(gameScript));
				if(gbS_.playerGame == true && gbS_.veroeffentlicht == true){
					j++;
					if(j >= 15){
						mS_.freischaltungPlatform4 = true;
						SetEvent(tS_.freischaltung_Text[9],mS_.bmpTextures[55]);
						return;
					}
				}
			}
		}
		
		// Freischaltung Engine
		if(!mS_.freischaltungEngine){
			j = 0;
			for(i=0;i<mS_.anzFeatures;i++){
				if(mS_.forschung_Features[i] > 0){
					j++;
					// The test is strictly greater than 2, so three researched features are
					// needed: j reaches 3 on the third one found.
					if(j > 2){
						mS_.freischaltungEngine = true;
						SetEvent(tS_.freischaltung_Text[1],mS_.bmpTextures[55]);
						return;
					}
				}
			}
		}
		
		// Freischaltung Untergenre
		if(!mS_.freischaltungUntergenre){
			j = 0;
			for(i=0;i<mS_.anzGenres;i++){
				if(mS_.forschung_Genre[i] > 0){
					j++;
					// Strictly greater than 3, so four researched genres are needed.
					if(j > 3){
						mS_.freischaltungUntergenre = true;
						SetEvent(tS_.freischaltung_Text[5],mS_.bmpTextures[55]);
						return;
					}
				}
			}
		}

		// Freischaltung Lizenz
		if(!mS_.freischaltungLizenz && mS_.money >= 250000){
			mS_.freischaltungLizenz = true;
			SetEvent(tS_.freischaltung_Text[6],mS_.bmpTextures[55]);
			return;
		}

		// Freischaltung Produktionsraum
		if(!mS_.freischaltungRoomProduktion && mS_.money >= 1000000){
			mS_.freischaltungRoomProduktion = true;
			SetEvent(tS_.freischaltung_Text[10],mS_.bmpTextures[55]);
			return;
		}
			
		// Freischaltung Trainingsraum
		if(!mS_.freischaltungRoomTraining && Application.loadedLevelName != "scene002"){
			mS_.freischaltungRoomTraining = true;
			SetEvent(tS_.freischaltung_Text[19],mS_.bmpTextures[55]);
			return;
		}
		
		// Freischaltung Marketingraum
		if(!mS_.freischaltungRoomMarketing && mS_.jahr == 3 && mS_.woche == 2){
			mS_.freischaltungRoomMarketing = true;
			SetEvent(tS_.freischaltung_Text[11],mS_.bmpTextures[55]);
			return;
		}
    
		// Freischaltung ServerRaum
		if(!mS_.freischaltungRoomServerRaum && mS_.forschung_Features[16] != 0){
			mS_.freischaltungRoomServerRaum = true;
			SetEvent(tS_.freischaltung_Text[15],mS_.bmpTextures[55]);
			return;
		}
		
	}

	public virtual void  SetEvent (string text, Texture2D bmp){
		// An empty text skips the message, but the caller has already set the flag, so the unlock
		// stays set and no message is shown.
		if(text.Length > 0){
			mS_.freischaltungString = text;
			mS_.freischaltungPic = bmp;
			mS_.menuState = 28;
			mS_.ResetScale();
		}
	}

	public virtual void  GUI_Freischaltung (){
		// The 500×500 panel is centred on the screen. On a 1920-pixel-wide screen its left edge is
		// 960 − 250 = 710.
		GUI.BeginGroup(new Rect(Screen.width*0.5f-250,Screen.height*0.5f-250,500,500));

		mS_.RenderSeite(new Rect(0,0,500,500),tS_.text[81],0,-2,-2,null,"");

		// While the scale is still below 0.9, only the page frame is drawn. The group is closed
		// before returning so that Begin and End calls stay balanced.
		if(mS_.sideScale < 0.9f){
			GUI.EndGroup();
			return;
		}

		// [Zurueck]
		if(mS_.Button(new Rect(125,430,250,40),tS_.text[39],tS_.hints[14],mS_.bmpTextures[28],mS_.bmpTextures[29],20)){
			// Setting menuState back to 0 closes the message and lets CheckFreischaltung run
			// again.
			mS_.menuState = 0;
			mS_.ResetScale();
		}
		//--------------------------------

		GUI.BeginGroup(new Rect(35,80,460,460));

		int center = 0;
		// Icons rendern
		if(mS_.freischaltungPic){
			mS_.RenderPic(new Rect(150,0,128,128),mS_.freischaltungPic);
			// When a picture is present, the text is pushed down by the icon height plus a
			// 20-pixel gap, which is 148 pixels.
			center += 128+20;
		}

		if(mS_.freischaltungString.Length > 0){
			mS_.TextUpper(new Rect(0,0+center,430,460),mS_.freischaltungString,18,false,Color.black,Color.black);
		}

		// Closes the inner content group first, then the outer panel group, in the reverse of
		// their opening order.
		GUI.EndGroup();
		GUI.EndGroup();
	}

	/// <summary>
	/// Counts the 20 unlock flags that are set, so the result lies from 0 to 20. Each flag is
	/// counted separately, whichever check set it.
	/// </summary>
	public virtual int  GetFreischaltungen (){
		int value = 0;
		if(mS_.freischaltungRoomForschung == true) value++;
		if(mS_.freischaltungEngine == true) value++;
		if(mS_.freischaltungNachfolger == true) value++;
		if(mS_.freischaltungDevKits == true) value++;
		if(mS_.freischaltungKopierschutz == true) value++;
		if(mS_.freischaltungUntergenre == true) value++;
		if(mS_.freischaltungLizenz == true) value++;
		if(mS_.freischaltungPlatform2 == true) value++;
		if(mS_.freischaltungPlatform3 == true) value++;
		if(mS_.freischaltungPlatform4 == true) value++;
		if(mS_.freischaltungRoomProduktion == true) value++;
		if(mS_.freischaltungRoomMarketing == true) value++;
		if(mS_.freischaltungRoomSupport == true) value++;
		if(mS_.freischaltungRoomAufenthaltsraum == true) value++;
		if(mS_.freischaltungRoomMotionCapturing == true) value++;
		if(mS_.freischaltungRoomServerRaum == true) value++;
		if(mS_.freischaltungRoomAlphaTesting == true) value++;
		if(mS_.freischaltungRoomSound == true) value++;
		if(mS_.freischaltungRoomGrafik == true) value++;
		if(mS_.freischaltungRoomTraining == true) value++;

		return value;
	}

	public virtual void  Main (){
	}

}
