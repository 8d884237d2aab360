/*
 * Runs the yearly game awards. CheckGameAwards opens the awards page in menu state 87 at the set
 * week and calls FindBestGames, which stores the IDs of the winners for sound, graphics and best
 * game and the winning studio. Update then reveals one category every two seconds by raising nr.
 * GUI_GameAwards looks up the winners by object name and shows ??? until each category is
 * revealed. Its close button works only after all four are shown, and it then grants fan bonuses
 * for the player's wins. bestStudio -1 stands for the player's own company.
 */
using UnityEngine;
using System;

[Serializable()]
public class awardsScript : MonoBehaviour {
	private mainScript mS_;
	private textScript tS_;
	
	private float timer;
	
	private int bestSound;
	private int bestGrafik;
	private int bestGame;
	private int bestStudio;
	
	private int nr=0;
	
	private string randomName="";
	private float randomTimer;
	
	public virtual void Start(){
		mS_ = (mainScript) GetComponent(typeof(mainScript));
		tS_ = (textScript) GetComponent(typeof(textScript));
	}
	
	public virtual void Update () {
		// Reveal timing runs only while the awards page is open.
		if(mS_.menuState != 87) return;
		
		timer += Time.deltaTime;
		// One more category is revealed every 2 seconds, so all four show after about 8 seconds;
		// nr stops at 4.
		if( (timer > 2) && nr < 4) {
			timer = 0;
			nr++;
			mS_.PlaySound("SoundXP");
		}
	}

	public virtual void GUI_GameAwards(){
		
		int offset = 0;
		
		GameObject go = null;
		gameScript gS_ = null;
		gameScript gWS_ = null;
		gameScript gGS_ = null;
		publisherScript pS_ = null;
		
		// Winners are found by object name from the stored IDs; a failed lookup leaves its script
		// null and that category shows ???.
		go = GameObject.Find("GAME_"+bestSound);
		if(go) { gS_ = (gameScript) go.GetComponent(typeof(gameScript)); }
		
		go = GameObject.Find("GAME_"+bestGrafik);
		if(go) { gWS_ = (gameScript) go.GetComponent(typeof(gameScript)); }
		
		go = GameObject.Find("GAME_"+bestGame);
		if(go) { gGS_ = (gameScript) go.GetComponent(typeof(gameScript)); }
		
		go = GameObject.Find("PUBLISHER_"+bestStudio);
		if(go) { pS_ = (publisherScript) go.GetComponent(typeof(publisherScript)); }
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f-250, Screen.height*0.5f-315, 500, 630));
                  
		//background
		mS_.RenderSeite(new Rect(0,0,500,630),tS_.text[258],-1,-2,-2,null,"");
		
		if (mS_.sideScale < 0.9f){ GUI.EndGroup(); return; }
	
		GUI.BeginGroup(new Rect(45,80,700,500));
		mS_.RenderPic(new Rect(105,0,200,200),mS_.bmpTextures[86]);
		
		mS_.SetBold();
		mS_.TextCenter(new Rect(0,200,400,30),tS_.text[259],16,true,Color.white, Color.black);
		// nr sets the reveal order: sound at 1, graphics at 2, studio at 3, best game at 4.
		if( (gS_) && nr > 0 ){
			mS_.TextCenter(new Rect(0,220+offset,400,30),gS_.gameName,18,true,mS_.colors[0], Color.black);
			if(gS_.playerGame == true){
				mS_.TextCenter(new Rect(0,240+offset,400,30),("+" + 1000) + " " + tS_.text[37],14,true, Color.green, Color.black);
			}
		}else{
			mS_.TextCenter(new Rect(0,220+offset,400,30),"???",18,true,Color.white, Color.black);
		}
		offset += 70;
		
		mS_.TextCenter(new Rect(0,200+offset,400,30),tS_.text[260],16,true,Color.white, Color.black);
		if( (gWS_) && nr > 1){
			mS_.TextCenter(new Rect(0,220+offset,400,30),gWS_.gameName,18,true,mS_.colors[0], Color.black);
			if(gWS_.playerGame == true){
				mS_.TextCenter(new Rect(0,240+offset,400,30),("+" + 1500) + " " + tS_.text[37],14,true, Color.green, Color.black);
			}
		}else{
			mS_.TextCenter(new Rect(0,220+offset,400,30),"???",18,true,Color.white, Color.black);
		}
		offset += 70;
		
		mS_.TextCenter(new Rect(0,200+offset,400,30),tS_.text[261],16,true,Color.white, Color.black);
		// The player's company has no publisher object, so with bestStudio -1 companyName is shown
		// and only then is the bonus listed.
		if(nr > 2 && (pS_ || bestStudio == -1)){
			if(pS_) { mS_.TextCenter(new Rect(0,220+offset,400,30),pS_.publisherName,18,true,mS_.colors[0], Color.black); }
			else { mS_.TextCenter(new Rect(0,220+offset,400,30),mS_.companyName,18,true,mS_.colors[0], Color.black); }
			if(!pS_){
				mS_.TextCenter(new Rect(0,240+offset,400,30),("+" + 3500) + " " + tS_.text[37],14,true, Color.green, Color.black);
			}
		}else{
			mS_.TextCenter(new Rect(0,220+offset,400,30),"???",18,true,Color.white, Color.black);
		}
		offset += 70;
		
		
		mS_.TextCenter(new Rect(0,200+offset,400,30),tS_.text[262],16,true,Color.white, Color.black);
		if(gGS_ && nr > 3){
			mS_.TextCenter(new Rect(0,220+offset,400,30),gGS_.gameName,18,true,mS_.colors[0], Color.black);
			if(gGS_.playerGame == true){
				mS_.TextCenter(new Rect(0,240+offset,400,30),("+" + 5000) + " " + tS_.text[37],14,true, Color.green, Color.black);
			}
		}else{
			mS_.TextCenter(new Rect(0,220+offset,400,30),"???",18,true,Color.white, Color.black);
		}
		offset += 70;
		
		mS_.SetNormal();
		
		GUI.EndGroup();
		
		// Button is evaluated before nr, so it is drawn every frame, but clicks are ignored until
		// all four categories are revealed.
		if (mS_.Button(new Rect(125,560,250,40), tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29], 20) && nr >= 4)
		{
			mS_.ResetScale();
			mS_.menuState = 0;
			
			// The fan bonuses match the amounts displayed above and go only to the player's
			// winners.
			if (gS_ && gS_.playerGame == true){ mS_.fans += 1000; }
			if (gWS_ && gWS_.playerGame == true){ mS_.fans += 1500; }
			if (bestStudio == -1){ mS_.fans += 3500; }
			if (gGS_ && gGS_.playerGame == true){ mS_.fans += 5000; }
        }
        
		GUI.EndGroup();
	}
	
	public virtual void CheckGameAwards () {
		if (!mS_){ return; }
		
		// Only in week 2 of month 12 does this open the awards page, pick the winners and restart
		// the reveal count.
		if(mS_.monat == 12 && mS_.woche == 2){
			mS_.menuState = 87;
			mS_.ResetScale();
			FindBestGames();
			timer = 0;
			nr = 0;
			mS_.PlaySound("SoundFanfare");
		}
	}
	
	public virtual void FindBestGames () {
		// Winners reset to 0 each time; a category where no released game from this year scores
		// above 0 keeps ID 0.
		bestSound = 0; bestGrafik = 0; bestGame = 0; bestStudio = 0;
		
		int bestVal=0;
		int bestGrVal=0;
		int bestFVal=0;
		int bestStVal=0;
		
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Game");
		
		foreach(GameObject go in gos) {
			gameScript gS = (gameScript) go.GetComponent(typeof(gameScript));
			
			// Only released games from the current year compete; comparisons are strict, so on a
			// tie the game found first keeps the award.
			if(gS.jahr == mS_.jahr){
				if(gS.veroeffentlicht == true){
					if(gS.wertungSound > bestVal){
						bestVal = (int) gS.wertungSound;
						bestSound = gS.ID;
					}
					if(gS.wertungGrafik > bestGrVal){
						bestGrVal = (int) gS.wertungGrafik;
						bestGrafik = gS.ID;
					}
					if(gS.wertungGesamt > bestFVal){
						bestFVal = (int) gS.wertungGesamt;
						bestGame = gS.ID;
					}
					
					//Studio
					int val =  (int)(gS.pointsGrafik + gS.pointsSound + gS.pointsTechnik + gS.pointsGameplay);
					// The studio score is the four point values summed and cut to int; a player
					// game records -1 instead of its publisherID.
					if(val > bestStVal){
						bestStVal = val;
						bestStudio = gS.publisherID;
						if(gS.playerGame){ bestStudio = -1; }
					}
				}
			}
		}
	}
	
	public virtual void GetRandomGameName () {
		randomTimer += Time.deltaTime;
		// Rescans at most every 0.1 seconds.
		if(randomTimer < 0.1f){ return; }
		randomTimer = 0;
		
		
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Game");
		
		foreach(GameObject go in gos) {
			gameScript gS = (gameScript) go.GetComponent(typeof(gameScript));
			
			if(gS.jahr != mS_.jahr){ continue; }
			// Each current-year game has a one in ten chance to overwrite randomName, so the last
			// hit in the scan wins and the old name stays if none hits.
			if(UnityEngine.Random.Range(0, 10) != 1){ continue; }
			randomName = gS.gameName;
		}
		
	}
}
