/*
 * Tracks one research project tied to a room: it counts points up to a target, then unlocks a
 * feature, genre or theme slot in the main game state. InitForschung sets up a new project and
 * links it to its room. Forschen adds progress, and on completion it writes the unlock flag and
 * clears the room's link. Update then opens a completion popup once no other menu is active, and
 * confirming that popup destroys the object.
 */
using UnityEngine;
using System;

[Serializable()]
public class aktiveForschungScript : MonoBehaviour {
	public int ID;
	public int roomID = -1;
	public int forschungspunkteMax;
	public int forschungspunkte;
	public int slot = -1;
	private bool showGUI;
	private int menuState;
	
	public int typ;
	
	private mainScript mS_;
	private textScript tS_;
	
	public virtual void Start(){
		mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript) GameObject.Find("Main").GetComponent(typeof(textScript));
		
		// Objects restored with an existing ID get their lookup name back here; new ones are named
		// in InitForschung.
		if(ID != 0){
			this.name = "AFORSCHUNG_"+ID;
		}
	}

	public virtual void InitForschung(int roomID_, int typ_, int slot_, int fp){
		// The int overload of Random.Range excludes the upper bound, so IDs fall in 1 to 9999998.
		ID = UnityEngine.Random.Range(1, 9999999);
		this.name = "AFORSCHUNG_"+ID;
		
		roomID = roomID_;
		typ = typ_;
		slot = slot_;
		forschungspunkteMax = fp;
		forschungspunkte = 0;
		
		GameObject r = GameObject.Find("ROOM_" + roomID);
		if (r){
			roomScript rS = (roomScript) r.GetComponent(typeof(roomScript));
			rS.forschenID = ID;
		}
	}
	
	public virtual void Update(){
		// Waits while any other menu is open; setting mS_.menuState to 31 below then blocks other
		// popups, and showGUI keeps this one from opening twice.
		if(mS_.menuState>0){ return; }
		
		//Forschung fertig
		if(menuState == 0 && showGUI == false && forschungspunkte >= forschungspunkteMax){
			showGUI = true;
			menuState = 1;
			mS_.menuState = 31;
			mS_.ResetScale();
			mS_.PlaySound("SoundFanfare");
		}
	}
	
	public virtual void UpdateGUI () {
		switch (menuState){
		case 0:
			break;
		case 1:
			GUI_ForschungFertig();
			break;
		}
	}
	
	public virtual float GetFortschritt(){
		// Percent complete, e.g. 50 of 200 points gives (100/200)*50 = 25.
		return (100.0f/forschungspunkteMax)*forschungspunkte;
	}
	
	public virtual void Forschen (float speed) {
		// The sum is truncated to int on every call, so 10 points plus speed 2.7 becomes 12, and a
		// speed below 1 never adds progress.
		forschungspunkte = (int)(forschungspunkte + speed);
		
		if (forschungspunkte >= forschungspunkteMax){
			// typ picks the unlock array (0 features, 1 genres, 2 themes), and slot is the index
			// within it.
			switch(typ){
			case 0:
				mS_.forschung_Features[slot] = 1;
				break;
			case 1:
				mS_.forschung_Genre[slot] = 1;
				break;
			case 2:
				mS_.forschung_themen[slot] = 1;
				break;
			}
			
			// Clearing the room's ID and references detaches the finished project from its room;
			// the object itself stays until the popup is confirmed.
			GameObject r = GameObject.Find("ROOM_" + roomID);
			if (r){
				roomScript rS = (roomScript) r.GetComponent(typeof(roomScript));
				rS.forschenID = -1;
				rS.forschung = null;
				rS.afS_ = null;
			}
		}
	}
	
	
	
	public virtual void GUI_ForschungFertig () {
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300, Screen.height*0.5f-270, 600, 540));
                  
		//background
		mS_.RenderSeite(new Rect(0,0,600,540),tS_.text[113],-1,-2,-2,mS_.bmpTextures[21],"");
		
		// Until the page scale reaches 0.9 only the background is drawn; the group must still be
		// ended here to keep the GUI groups balanced.
		if (mS_.sideScale < 0.9f){ GUI.EndGroup(); return; }
	
		if (mS_.Button(new Rect(175,470,250,40), tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29], 20))
		{
			mS_.menuState = 0;
			mS_.ResetScale();
			UnityEngine.Object.Destroy(this.gameObject);
        }
        
        string txt = "";
        string hint = "";
        Texture2D tex = null;
        // Case 2 uses a shared hint text and texture instead of per-slot entries; any other typ
        // leaves the text empty and the picture null.
        switch(typ){
        	case 0:
        	txt = tS_.features[slot];
        	hint = tS_.hints_features[slot];
        	tex = mS_.bmpFeatures[slot];
        	break;
        	
        	case 1:
        	txt = tS_.genres[slot];
        	hint = tS_.hints_genres[slot];
        	tex = mS_.bmpGenres[slot];
        	break;
        	
        	case 2:
        	txt = tS_.themen[slot];
        	hint = tS_.text[114];
        	tex = mS_.bmpTextures[18];
        	break;
        }
        
        GUI.BeginGroup(new Rect(50,130,500,540));
        	mS_.TextCenter(new Rect(0,60,500,50),txt,34,false,Color.blue, Color.black);
        	mS_.TextCenter(new Rect(0,130,500,100),hint,16,false,Color.black, Color.black);
        	
        	mS_.RenderPic(new Rect(225,0,48,48),tex);
        GUI.EndGroup();
        
        GUI.EndGroup();
	}
	
	
}
