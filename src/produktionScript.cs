/*
 * Draws two list pages of the player's released, self-published games still on sale, and a
 * quantity dialog. GUI_SelectProduktion lists them by stock. A click stores the game and switches
 * the main menu state to 75, where GUI_Produktionsmenge reads a quantity and shows its cost.
 * Confirming calls SetProduktion, which writes the game and amount to the room named by
 * selectedRoomID. GUI_SelectPreis lists the same games with their price and hands a click on to
 * the game's own menu state.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class produktionScript : MonoBehaviour {
	
	 
	
private mainScript mS_;
private textScript tS_;

/// <summary>
/// Shared by both lists. buffer_scroll1 is the list height measured on the previous frame, so the
/// scroll area follows a change in row count one frame late.
/// </summary>
private Vector2 scroll = new Vector2(0, 0);
private int buffer_scroll1 = 0;

//###################################

public int selectedRoomID=-1;
/// <summary>
/// Set by a click in the stock list and read by GUI_Produktionsmenge and SetProduktion.
/// </summary>
private GameObject selectedGame;
private gameScript selectedGameScript;

/// <summary>
/// amount is parsed again from amountString on every frame of the quantity dialog, and
/// SetProduktion uses the last parsed value.
/// </summary>
private int amount=0;
private string amountString = "10000";

//###################################

public void Start () {

mS_ = gameObject.GetComponent<mainScript>();
tS_ = gameObject.GetComponent<textScript>();

}

//###################################



//###################################

public void GUI_SelectProduktion()
{
   
   
   //###################################
   
GUI.BeginGroup (new Rect (Screen.width*0.5f-300, Screen.height*0.5f-240, 600, 480));
mS_.RenderSeite(new Rect(0, 0, 600, 480), tS_.text[159], 0, -2, -2, mS_.bmpTextures[20], "");	

// While the page is still scaling in, only the frame is drawn, and the outer group is closed
// before returning so the GUI groups stay balanced.
if(mS_.sideScale < 0.9f)
	{
	
GUI.EndGroup();	
	return;
	}
	
	//##################################
	
GUI.BeginGroup (new Rect (50, 80, 500, 500));
mS_.Text(new Rect(20, 0, 328, 30), tS_.text[160], 16, false, Color.black, Color.black);
mS_.Text(new Rect(350, 0, 328, 30), tS_.text[161], 16, false, Color.black, Color.black);

GUI.skin = mS_.guiSkins[0];

scroll = GUI.BeginScrollView (new Rect (0,30,500,340), scroll, new Rect (0, 0, 470, buffer_scroll1));
	
	int ib_uv = 0;
	int iy = 0;
	
	//##################################
	
	
			List<int> g_liste=new List<int>();
			
			GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
			gameScript gs_;
			
			
	
			foreach (GameObject game in games)
			{
				gs_=game.GetComponent<gameScript>();
				
				if(gs_.veroeffentlicht==true && gs_.playerGame==true && gs_.publisherID==-1 && gs_.verkaufEnde==false)
				{
				g_liste.Add(gs_.lagerbestand);
				}
			}
			
			
			// Sort followed by Reverse gives descending stock order, for example 5, 3, 3.
			g_liste.Sort();
			g_liste.Reverse();
			
			
			// The inner loop draws every game that has the current stock value, so repeated values
			// are skipped. With stocks 5, 3, 3, the game with 5 is drawn, then both games with 3,
			// each once.
			int letztes_g=-1;
			
			foreach (int g in g_liste)
			{
			if(letztes_g!=g)
			
				{
					foreach(GameObject game2 in games)
					{
					gs_=game2.GetComponent<gameScript>();
				
			
					if(gs_.veroeffentlicht==true && gs_.lagerbestand==g && gs_.playerGame==true && gs_.publisherID==-1 && gs_.verkaufEnde==false)
					{	
					
					//##################################
	GUI.BeginGroup (new Rect (ib_uv, iy, 470, 40));
	
	if(mS_.ButtonBorder(new Rect(0,0, 470, 35), "", tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15) == true) 
						{
				
				mS_.ResetScale();
				mS_.menuState=75;
						
				// gs_ and game2 still refer to the row being drawn at the moment of the click,
				// which is the clicked game.
				selectedGameScript= gs_;
				selectedGame= game2;
						}
							
							mS_.Text(new Rect(20, 0, 328, 30), gs_.gameName, 18, true, Color.white, Color.black);
							mS_.Text(new Rect(350, 0, 328, 30), mS_.GetMoney(gs_.lagerbestand), 18, false, Color.black, Color.black);

					
	GUI.EndGroup ();
	// Rows are 38 px apart, so four rows end at iy 152 and give a content height of 252 below.
	iy+=38;
					//################################
						}
						
					}
				}
				letztes_g=g;
			}
		
		
	//##################################

GUI.EndScrollView (); 

GUI.EndGroup();


buffer_scroll1= iy+100;

	
GUI.EndGroup();
}

//###################################

public void GUI_SelectPreis()
{
   
   
   //###################################
   
GUI.BeginGroup (new Rect (Screen.width*0.5f-300, Screen.height*0.5f-240, 600, 480));
mS_.RenderSeite(new Rect(0, 0, 600, 480), tS_.text[170], 0, -2, -2, mS_.bmpTextures[20], "");	

if(mS_.sideScale < 0.9f)
	{
	
GUI.EndGroup();	
	return;
	}
	
	//##################################
	
GUI.BeginGroup (new Rect (50, 80, 500, 500));
mS_.Text(new Rect(20, 0, 328, 30), tS_.text[160], 16, false, Color.black, Color.black);
mS_.Text(new Rect(350, 0, 328, 30), tS_.text[54], 16, false, Color.black, Color.black);

GUI.skin = mS_.guiSkins[0];

scroll = GUI.BeginScrollView (new Rect (0,30,500,340), scroll, new Rect (0, 0, 470, buffer_scroll1));
	
	int ib_uv = 0;
	int iy = 0;
	
	//##################################
	
	GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
			gameScript gs_;
	
			foreach (GameObject game in games)
			{
				gs_=game.GetComponent<gameScript>();
				
				if(gs_.veroeffentlicht==true && gs_.playerGame==true && gs_.publisherID==-1 && gs_.verkaufEnde==false)
				{
					
					//##################################
	GUI.BeginGroup (new Rect (ib_uv, iy, 470, 40));
	
	if(mS_.ButtonBorder(new Rect(0,0, 470, 35), "", tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15) == true) 
						{
				
				mS_.ResetScale();
				mS_.menuState=29;
						
				
				gs_.menuState=8;
					}
							
							
							mS_.Text(new Rect(20, 0, 328, 30), gs_.gameName, 18, true, Color.white, Color.black);
							mS_.Text(new Rect(350, 0, 328, 30), mS_.GetMoney(gs_.preis)+"$", 18, false, Color.black, Color.black);

					
	GUI.EndGroup ();
	iy+=38;
					//################################
						
				}
			}

		
		
	//##################################

GUI.EndScrollView (); 

GUI.EndGroup();


buffer_scroll1= iy+100;

	
GUI.EndGroup();

}
//###################################

//Menge für die Produktion (menuState 75)
public virtual void GUI_Produktionsmenge()
{
GUI.BeginGroup (new Rect (Screen.width*0.5f-200, Screen.height*0.5f-150, 400, 300));
mS_.RenderSeite(new Rect(0, 0, 400, 300), tS_.text[159], 0, 51, -2, mS_.bmpTextures[20], "");
// Without a game chosen in the stock list, only the frame is drawn.
if(mS_.sideScale < 0.9f || !selectedGameScript)
	{
GUI.EndGroup();
	return;
	}
mS_.TextCenter(new Rect(0, 60, 400, 30), selectedGameScript.gameName, 18, true, Color.white, Color.black);
mS_.TextCenter(new Rect(0, 95, 400, 30), tS_.text[230], 15, false, Color.black, Color.black);
GUI.skin = mS_.guiSkins[0];
amountString = GUI.TextField(new Rect(125, 135, 150, 30), amountString, 7);
// Input is limited to seven characters. Text that is not a non-negative integer counts as 0, so
// the cost shows 0 and confirming does nothing.
if(!int.TryParse(amountString, out amount) || amount < 0) amount = 0;
// The cast to long keeps the product from overflowing int. For example, 9,999,999 units at a cost
// of 1,000 is about ten billion.
mS_.TextCenter(new Rect(0, 170, 400, 30), tS_.text[163]+" "+mS_.GetMoney((long)amount*selectedGameScript.produktionskosten)+"$", 15, false, Color.black, Color.black);
// Button is evaluated before the amount test, so the button is drawn every frame even when it
// can't act.
if(mS_.Button(new Rect(125, 240, 150, 40), tS_.text[39], tS_.text[39], mS_.bmpTextures[28], mS_.bmpTextures[29], 20) && amount > 0)
	{
	SetProduktion(selectedGame, selectedGameScript);
	mS_.menuState=0;
	mS_.ResetScale();
	}
GUI.EndGroup();
}

//###################################

public void SetProduktion(GameObject game, gameScript gS_)
{
// selectedRoomID must hold a room number first. With -1 nothing is assigned.
if(selectedRoomID==-1) return;
	
	GameObject room = GameObject.Find("ROOM_"+selectedRoomID);
	if(room)
	{
		roomScript rS_ = room.GetComponent<roomScript>();
		if(rS_)
		{
				
			rS_.produktion_game = game;
			rS_.pgS_ = gS_;
			rS_.produktionID = gS_.ID;
			
			rS_.produktionsMenge = amount;
		}
	}
	
	// Reset whether or not the room was found, so each room selection is used only once.
	selectedRoomID=-1;
}

}
