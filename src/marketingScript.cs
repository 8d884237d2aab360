/*
 * Provides the marketing menus: choosing one of the player's games, choosing one of six campaigns,
 * and starting it. GUI_Marketing_SelectGame lists unfinished player games newest year first. A
 * click stores selectedGame and sets menuState 65. GUI_SelectMarketing draws a header button that
 * sets menuState 66, then six campaign tiles through RenderObject, which shares the globalPos
 * cursor. Clicking a tile deducts the price and calls SetMarketing, which spawns the active
 * campaign and links it to the room in selectedRoomID.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class marketingScript : MonoBehaviour{
	
	private mainScript mS_;
	private textScript tS_;
	
	private Vector2 scroll;
	private int buffer_scroll1;
	
	public int selectedRoomID = -1;
	public int selectedGame = -1;
	
	/// <summary>
	/// Parallel arrays indexed by campaign number 0-5: price, star rating (drawn up to three) and
	/// points needed to finish.
	/// </summary>
	public int[] marketing_preis;
	public int[] marketing_stars;
	public int[] marketing_needpoints;

	private Vector2 globalPos;
	
	public void Start () {
		mS_ = GetComponent<mainScript>();	
		tS_ = GetComponent<textScript>();	
	}
	
	public void GUI_Marketing_SelectGame(){
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-240,600,480));
		mS_.RenderSeite(new Rect(0,0,600,480),tS_.text[203],65,-2,-2,mS_.bmpTextures[20],"");
		if(mS_.sideScale<0.9){GUI.EndGroup();return;}
		
		GUI.BeginGroup(new Rect(50,100,500,500));
		GUI.skin = mS_.guiSkins[0];
		scroll = GUI.BeginScrollView(new Rect(0,0,500,340),scroll,new Rect(0,0,470,buffer_scroll1));
			
			int k=0;
					
			int o=0;
			int p=0;
			// Holds one year per eligible game, including duplicates, so sorting and reversing
			// gives years newest first.
			List<int> v=new List<int>();
			GameObject[] gos = GameObject.FindGameObjectsWithTag("Game") ;
			gameScript script;
			foreach(GameObject go in gos){
				script= go.GetComponent<gameScript>();
				if(script.playerGame == true && !script.verkaufEnde){
					v.Add(script.jahr);		
				}
			}
			v.Sort();
			v.Reverse();
			int jahrBuffer=-1;
			foreach(int jahr in v){
				// jahrBuffer skips repeated years, so each year's games are drawn once. For
				// example, years [2,1,2] become [2,2,1]; both year-2 games are drawn on the first
				// 2, and the second 2 is skipped. Within a year, order follows the tag search
				// result.
				if(jahrBuffer!=jahr){
					foreach(GameObject go in gos){
						script= go.GetComponent<gameScript>();
						if(!script.verkaufEnde && script.jahr==jahr && script.playerGame == true){
							GUI.BeginGroup(new Rect(o+0,k+0,470,30));
							
								if(mS_.ButtonBorder(new Rect(0,0,470,30),"",tS_.hints[13],mS_.bmpTextures[78],mS_.bmpTextures[79],14,10)){
									mS_.ResetScale();
									mS_.menuState=65;
									selectedGame = script.ID;
								}	
							
								mS_.SetBold();
								
								mS_.Text(new Rect(30,0,328,30),script.gameName,18,true,Color.white,Color.black);
								mS_.Text(new Rect(300,0,328,30),""+mS_.GetDatum(script.jahr,script.monat,script.woche),18,false,Color.black,Color.black);
								
								mS_.SetNormal();
								
							GUI.EndGroup();
								
							k= k+32;
							p= p+32;
							
						}
					}
				}
				jahrBuffer=jahr;
				
			}
			
		GUI.EndScrollView();
		GUI.EndGroup();
		// Content height for the next frame's scroll view: 32 pixels per listed game plus 335.
		buffer_scroll1=p+335;
		
		
		
		GUI.EndGroup();
	}
	
	public void GUI_SelectMarketing () { 
	
		gameScript game = null;
		// If the selected game's object is missing, game stays null while selectedGame is still
		// set.
		if(selectedGame!=-1){
			GameObject c = GameObject.Find("GAME_"+selectedGame);
			if(c){
				game = c.GetComponent<gameScript>();
			}
		}
		
		// globalPos is reset every frame because RenderObject advances it as a layout cursor.
		globalPos=new Vector2(0,0);
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-240,600,480));
		mS_.RenderSeite(new Rect(0,0,600,480),tS_.text[202],0,-2,-2,mS_.bmpTextures[20],"");
		if(mS_.sideScale<0.9){GUI.EndGroup();return;}
		GUI.BeginGroup(new Rect(60,80,500,500));

			GUI.BeginGroup(new Rect(10,0,500,500));
				if(mS_.ButtonBorder(new Rect(0,0,480,50),"",tS_.hints[13],mS_.bmpTextures[106],mS_.bmpTextures[107],14,15)){
					mS_.ResetScale();
					mS_.menuState=66;
				}	
				mS_.SetBold();
					if(selectedGame==-1){
						mS_.Text(new Rect(10,3,400,40),tS_.text[203],22,true,Color.white,Color.black);
					}else{
						mS_.Text(new Rect(10,3,400,40),game.gameName,22,true,Color.white,Color.black);
					}
				mS_.SetNormal();	
			
			GUI.EndGroup();
				
						GUI.skin = mS_.guiSkins[0];
		scroll = GUI.BeginScrollView(new Rect(10,70,500,340),scroll,new Rect(0,0,470,buffer_scroll1));
			
			RenderObject(0);			
			RenderObject(1);	
			
			globalPos.x=0;
			// After each pair of 240-wide tiles, x returns to 0 and y moves down one 100-pixel
			// row; three rows leave y at 200 and a content height of 250.
			globalPos.y+=100;
			
			RenderObject(2);		
			RenderObject(3);	
			
			globalPos.x=0;
			globalPos.y+=100;
			
			RenderObject(4);
			RenderObject(5);
			
		GUI.EndScrollView();
		GUI.EndGroup();
		buffer_scroll1=(int)(globalPos.y+50);
		
		
		GUI.EndGroup();
	}
	
	public void RenderObject(int i){
				GUI.BeginGroup(new Rect(globalPos.x,globalPos.y,500,500));
		
			// The button is evaluated before the selectedGame test, so tiles are drawn and
			// clickable-looking even with no game chosen, but only act when one is.
			if(mS_.ButtonBorder(new Rect(0,0,240,95),"",tS_.hints[13],mS_.bmpTextures[106],mS_.bmpTextures[107],14,15) && selectedGame!=-1){
				mS_.ResetScale();
				mS_.menuState=0;
				mS_.money-=marketing_preis[i];
				SetMarketing(i);
			}
						
			mS_.SetBold();
				mS_.Text(new Rect(20,3,210,40),tS_.marketing[i],13,true,Color.white,Color.black);
				mS_.Text(new Rect(50,56,328,30),""+mS_.GetMoney(marketing_preis[i])+"$",18,false,Color.black,Color.black);
			mS_.SetNormal();

			mS_.RenderPic(new Rect(20,56,26,26),mS_.bmpTextures[115]);
				// Each campaign's icon is the texture at 132 plus its index.
				mS_.RenderPic(new Rect(160,28,48,48),mS_.bmpTextures[132+i]);
			mS_.SetColor(Color.black);
			// Three dark stars form the background; the white ones drawn over them show the
			// campaign's rating.
			for(int j=0;j<3;j++){
				mS_.RenderPic(new Rect(20+j*16,38,16,16),mS_.bmpTextures[53]);	
			}
			mS_.SetColor(Color.white);
			for(int j=0;j<marketing_stars[i];j++){
				mS_.RenderPic(new Rect(20+j*16,38,16,16),mS_.bmpTextures[53]);	
			}
			
		GUI.EndGroup();
		globalPos.x+=240;
		
	}
	
	public void SetMarketing(int i){//RPC
		// A room must have been chosen in selectedRoomID before a campaign can be created.
		if(selectedRoomID==-1){return;}
		if(selectedGame!=-1){
			// The prefab is spawned far off-screen, and its type, target points and game are
			// filled in before Init runs. script.ID is read only after Init.
			GameObject go = Instantiate (mS_.prefabs[9], new Vector3 (9999, 9999,9999), Quaternion.identity) as GameObject;
			aktivMarketingScript script= go.GetComponent<aktivMarketingScript>();
			
				
			script.typ=i;
			script.marketingpunkteMax=marketing_needpoints[i];
			script.gameID=selectedGame;
				
			script.Init();
		
			GameObject c = GameObject.Find("ROOM_"+selectedRoomID);
			if(c){
				roomScript s = c.GetComponent<roomScript>();
				if(s){
					script.roomID=s.ID;
					s.marketing=go;
					s.amS_=script;
					s.marketingID=script.ID;
				}
			}
			// Both selections are cleared, so the next campaign needs a fresh room and game
			// choice.
			selectedRoomID=-1;
			selectedGame=-1;
		}
	}
	
}
