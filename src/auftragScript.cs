/*
 * Represents one contract job for a publisher. Start rolls a new contract's type, pay, penalty,
 * required points, client and weeks, or only rebuilds the name of a restored one. Entwicklung adds
 * work, and on completion it credits the pay and detaches the contract from its room. Update
 * switches to menu state 44 to show either a success popup or, when the weeks have run out, a
 * failure popup. Confirming either popup destroys the object, and the failure popup also deducts
 * the penalty.
 */
using UnityEngine;
using System;

[Serializable()]
public class auftragScript : MonoBehaviour {
	private mainScript mS_;
	private textScript tS_;
	public int ID;
	public int roomID = -1;
	public int auftragspunkteMax;
	public int auftragspunkte;
	public string auftraggeber ="";
	public int gehalt;
	public int strafe;
	public int typ;
	public bool fertig = false;
	public int wochen;
	
	private int menuState;
	private bool showGUI;
	
	public virtual void Start(){
		mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript) GameObject.Find("Main").GetComponent(typeof(textScript));
		
		// ID 0 marks a freshly created contract that gets rolled randomly; a nonzero ID means the
		// values were restored and only the lookup name is rebuilt.
		if (ID == 0){
			ID = UnityEngine.Random.Range(1, 9999999);
		
			this.name = "AUFTRAG_" + ID;
			
			typ = UnityEngine.Random.Range(0, mS_.anzAuftragsarbeiten);
			
			gehalt = GetGehalt();
			// Penalty and required points both derive from the pay, so they must be computed after
			// it.
			strafe = GetStrafe(gehalt);
			
			auftragspunkteMax = GetAuftragspunkte(gehalt);
			
			auftraggeber = GetAuftraggeber();
			
			// Gives 4 to 20 weeks, as the int upper bound is exclusive.
			wochen = UnityEngine.Random.Range(4, 21);
			
		}else{
			this.name = "AUFTRAG_" + ID;
		}
	}
	
	public virtual void Update(){
		if(mS_.menuState>0){ return; }
		
		//Entwicklung fertig
		if(menuState == 0 && showGUI == false && fertig == true){
			showGUI = true;
			menuState = 1;
			mS_.menuState = 44;
			mS_.ResetScale();
			mS_.PlaySound("SoundFanfare");
		}
		
		// Failure applies only to contracts assigned to a room. The success check above sets
		// menuState to 1 first, so a contract that finishes and runs out of time in the same frame
		// shows the success popup.
		if( menuState == 0  &&  wochen < 0 && roomID != -1 ){
			menuState = 2;
			mS_.menuState = 44;
			mS_.ResetScale();
			mS_.PlaySound("SoundGameRemove");
		}
	}
	
	public virtual void UpdateGUI () {
		switch (menuState){
		case 0:
			break;
		case 1:
			GUI_AuftragFertig();
			break;
		case 2:
			GUI_AuftragNichtErfuellt();
			break;
		}
	}
	
	public virtual void GUI_AuftragNichtErfuellt () {
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300, Screen.height*0.5f-270, 600, 540));
                  
		//background
		mS_.RenderSeite(new Rect(0,0,600,540),tS_.text[2],-1,-2,-2,mS_.bmpTextures[21],"");
		
		if (mS_.sideScale < 0.9f){ GUI.EndGroup(); return; }
	
		// Confirming the failure deducts the penalty once and removes the contract.
		if (mS_.Button(new Rect(175,470,250,40), tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29], 20)){
			mS_.menuState = 0;
			mS_.ResetScale();
			mS_.money -= strafe;
			UnityEngine.Object.Destroy(this.gameObject);
        }
        
        GUI.BeginGroup(new Rect(50,130,500,540));
        
        	mS_.SetBold();
        	mS_.TextCenter(new Rect(0,0,500,50),tS_.auftragsarbeit[typ],34,false,Color.blue, Color.black);
        	mS_.TextCenter(new Rect(0,70,500,100),tS_.text[229],16,false,Color.black, Color.black);
        	
        	mS_.TextUpper(new Rect(220,150,200,30),"-"+mS_.GetMoney(strafe)+"$",20,true,Color.red, Color.black);
        	mS_.SetNormal();
        	
        	mS_.RenderPic(new Rect(215,200,64,64),mS_.bmpTextures[80]);
        	mS_.RenderPic(new Rect(170,150,32,32),mS_.bmpTextures[115]);
        	
        GUI.EndGroup();
        
        GUI.EndGroup();
		
	}
	
	public virtual void GUI_AuftragFertig () {
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300, Screen.height*0.5f-270, 600, 540));
                  
		//background
		mS_.RenderSeite(new Rect(0,0,600,540),tS_.text[147],-1,-2,-2,mS_.bmpTextures[21],"");
		
		if (mS_.sideScale < 0.9f){ GUI.EndGroup(); return; }
	
		if (mS_.Button(new Rect(175,470,250,40), tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29], 20))
		{
			mS_.menuState = 0;
			mS_.ResetScale();
			UnityEngine.Object.Destroy(this.gameObject);
        }
        
        GUI.BeginGroup(new Rect(50,130,500,540));
        
        	mS_.SetBold();
        	mS_.TextCenter(new Rect(0,0,500,50),tS_.auftragsarbeit[typ],34,false,Color.blue, Color.black);
        	mS_.TextCenter(new Rect(0,70,500,100),tS_.text[148],16,false,Color.black, Color.black);
        	
        	mS_.TextUpper(new Rect(220,150,200,30),mS_.GetMoney(gehalt)+"$",20,true,Color.white, Color.black);
        	mS_.SetNormal();
        	
        	mS_.RenderPic(new Rect(215,200,64,64),mS_.bmpTextures[80]);
        	mS_.RenderPic(new Rect(170,150,32,32),mS_.bmpTextures[115]);
        	
        GUI.EndGroup();
        
        GUI.EndGroup();
	}
	
	
	public virtual int GetAuftragspunkte (int g) {
		int r = 0;
		
		// Integer division by 125, e.g. pay 15500 gives 124 required points.
		r = g/125;
		
		return r;
	}
	
	public virtual int GetStrafe (int g) {
		int r = 0;
		// Float Random.Range includes both ends, so the penalty is 10 to 50 percent of pay, e.g.
		// 15500 * 0.3 = 4650.
		float f = UnityEngine.Random.Range(0.1f, 0.5f);
		
		r = (int) (g * f);
		
		return r;
	}
	
	public virtual int GetGehalt () {
		int r = 0;
		
		// A multiplier of 10 to 49 gives pay from 15500 to 75950.
		r = (UnityEngine.Random.Range(10, 50) * 1550);
		
		return r;
	}
	
	public virtual float GetFortschritt(){
		return (100.0f/auftragspunkteMax)*auftragspunkte;
	}
	
	public virtual string GetAuftraggeber () {
		GameObject[] pubs = null;
		// Needs at least one object tagged Publisher; the client name is taken from a random one.
		pubs = GameObject.FindGameObjectsWithTag("Publisher");
		
		int nr = UnityEngine.Random.Range(0, pubs.Length);
		publisherScript pS = (publisherScript)pubs[nr].GetComponent(typeof(publisherScript));
		
		return pS.publisherName;
	}
	
	
	public virtual void Entwicklung (float speed) {
		// Contracts progress at three times the given speed, truncated on each call: speed 2.5
		// adds 7.
		auftragspunkte = (int)(auftragspunkte + speed*3);
		
		if (auftragspunkte >= auftragspunkteMax){
			fertig = true;
			// Pay is credited here on completion; the popup only displays the amount.
			mS_.money += gehalt;
			
			GameObject r = GameObject.Find("ROOM_" + roomID);
			if (r){
				roomScript rS = (roomScript) r.GetComponent(typeof(roomScript));
				rS.auftragID = -1;
				rS.auftrag = null;
				rS.aS_ = null;
			}
		}
	}
}
