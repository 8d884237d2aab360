/*
 * Draws Unity IMGUI windows for an office menu: scrolling card lists of engines, lizenz offers,
 * platform dev kits and kopierschutz entries, plus confirmation dialogs that buy, delete, demolish
 * or cancel. Each method draws one frame of one window, so it must be called during Unity's GUI
 * pass, and Start must have run first so that mS_ and tS_ are set. A list method stores the
 * clicked entry in one of the selected fields and changes mS_.menuState; the matching confirmation
 * method reads that field, applies the change to mS_ and resets it. Each list measures its content
 * height after drawing and keeps it in buffer_scroll1, where the next frame's scroll view reads
 * it.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class bueroScript : MonoBehaviour
{
	/// <summary>
	/// Cached mainScript on this GameObject; every method reads its state, writes menuState and
	/// money, and calls its drawing helpers.
	/// </summary>
	private mainScript mS_;
	/// <summary>
	/// Cached textScript; strings are fetched by index from its text, hints, genres, lizenz and
	/// kopierschutz arrays.
	/// </summary>
	private textScript tS_;

	/// <summary>
	/// Scroll positions live in fields because GUI.BeginScrollView returns the new position each
	/// frame and it must be fed back in on the next one.
	/// </summary>
	private Vector2 scrollPlatform = new Vector2(0,0);
	private Vector2 scrollLizenz = new Vector2(0,0);
	private Vector2 scrollKopierschutz = new Vector2(0,0);
	private Vector2 scrollEngines = new Vector2(0,0);
	private Vector2 scrollFeatures = new Vector2(0,0);
	/// <summary>
	/// Height of the scroll content, written after each list is drawn and read by the next frame's
	/// BeginScrollView. The engine, lizenz, devkit and kopierschutz lists all share it, so the
	/// first frame of a list uses the height left by whichever list drew last.
	/// </summary>
	private int buffer_scroll1 = 0;
	private int buffer_scroll2 = 0;
	private int buffer_scroll3 = 0;
	private int buffer_scroll4 = 0;
	
	

	/// <summary>
	/// Set when an engine card is clicked in GUI_Engine_kaufen; GUI_Wirklich_Engine_loeschen draws
	/// nothing while it is null.
	/// </summary>
	[HideInInspector]
	public engineScript selectedEngineScript;

	[UnityEngine.HideInInspector]
	public string amountString = "10000";
	private int amount;

	/// <summary>
	/// Index into the mS_ lizenz arrays; -1 means nothing is selected. GUI_Lizenz_erwerben sets it
	/// and GUI_Wirklich_Lizenz_erwerben uses it and resets it.
	/// </summary>
	private int selectedLizenz = -1;
	/// <summary>
	/// Platform picked in GUI_DevKit_erwerben; only platforms not yet owned can be picked.
	/// </summary>
	private platformScript selectedDevKitScript;
	/// <summary>
	/// Index 0..19 into the kopierschutz arrays, -1 when nothing is selected; the list sets it and
	/// the confirmation dialog uses and resets it.
	/// </summary>
	private int selectedKopierschutz = -1;

	/// <summary>
	/// Both components are looked up on this same GameObject; if either is missing the cast yields
	/// null and the first GUI method to use it throws NullReferenceException.
	/// </summary>
	virtual public void Start()
	{
		mS_ = (mainScript) GetComponent(typeof(mainScript));
		tS_ = (textScript) GetComponent(typeof(textScript));
	}

	virtual public void GUI_Bankrott()
	{
		// Window of 500x500 centred on screen: on a 1920-wide screen x = 960 - 250 = 710.
		GUI.BeginGroup(new Rect(Screen.width*0.5f-250,Screen.height*0.5f-250,500,500));
			mS_.RenderSeite(new Rect(0,0,500,500),tS_.text[38],-1,-2,-2,null,"");
			// Only the page from RenderSeite is drawn until mS_.sideScale reaches 0.9; buttons and
			// text appear after that. The same gate is used by every method here.
			if(mS_.sideScale >= 0.9f)
			{
				if(mS_.Button(new Rect(125, 430, 250, 40),tS_.text[183],tS_.hints[14],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
				{
					// Resets scale, sets menuState to 57 and reloads the scene named "sceneMain"
					// by name.
					mS_.ResetScale();
					mS_.menuState = 57;
					Application.LoadLevel("sceneMain");
				}

				// Nested group, so the coordinates below are relative to (35,80) inside the
				// window.
				GUI.BeginGroup(new Rect(35, 80,460,460));

				mS_.RenderPic(new Rect(250, 0, 64,64),mS_.bmpTextures[115] );

				mS_.TextAlign(new Rect(0,80,430,180),tS_.text[214],18,false,Color.black,Color.black,TextAnchor.UpperCenter);
				GUI.EndGroup();
			}
		GUI.EndGroup();
	}

	/// <summary>
	/// Confirmation for removing the selected engine. It returns without drawing if no engine is
	/// selected or if no active GameObject is named "ENGINE_" plus its ID (ID 7 looks up
	/// "ENGINE_7").
	/// </summary>
	virtual public void GUI_Wirklich_Engine_loeschen()
	{	
		if(selectedEngineScript == null)
			return;

		GameObject objEngine = GameObject.Find("ENGINE_" + selectedEngineScript.ID);

		// Unity's bool conversion on GameObject is false for a missing or destroyed object.
		if(!objEngine) return;
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{	
			GUI.BeginGroup (new Rect (20,90,530,460));
			
			//Text:
			mS_.SetBold();
			mS_.TextCenter( new Rect(0, 0,360,50),tS_.text[238], 16, false, Color.black, Color.black);
			mS_.SetNormal();

			// Left button: returns to menuState 62 and clears the selection without removing
			// anything.
			if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 62;
				mS_.ResetScale();
				selectedEngineScript=null;
			}

			// Right button: returns to menuState 62 and destroys the found object. Unity defers
			// Destroy to the end of the frame, and selectedEngineScript is not cleared here.
			if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 62;
				mS_.ResetScale();
				
				//ENGINE entfernen:
				Destroy(objEngine);
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// One-button notice showing tS_.text[256]; the button returns to menuState 62 and clears
	/// selectedEngineScript.
	/// </summary>
	virtual public void GUI_EngineInUse()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{	
			GUI.BeginGroup (new Rect (20,50,530,460));
			
			//Text:
			mS_.SetBold();
			mS_.TextCenter( new Rect(0, 0,360,150),tS_.text[256], 16, false, Color.black, Color.black);
			mS_.SetNormal();

			if(mS_.Button(new Rect(100, 190, 150, 40),tS_.text[39],tS_.text[39],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 62;
				mS_.ResetScale();
				selectedEngineScript=null;
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}
	
	virtual public void GUI_Engine_kaufen()
	{
		GameObject[] engines;
		// Engines are gathered by tag on every frame, so newly added or removed engine objects
		// show up at once.
		engines = GameObject.FindGameObjectsWithTag("Engine");
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-260,600,520));
		mS_.RenderSeite(new Rect(0,0,600,520),tS_.text[69],0,-2,-2,mS_.bmpTextures[20],"");
		if(mS_.sideScale >= 0.9f)
		{

			GUI.BeginGroup (new Rect (25,100,600,600));

			GUI.skin = mS_.guiSkins[0];
			scrollEngines = GUI.BeginScrollView (new Rect (0, 0, 550, 400),scrollEngines, new Rect (0, 0, 500, buffer_scroll1));

			int j=0;
			int xKorrektur = 0;
			int yKorrektur = 0;

			foreach(GameObject engine in engines)
			{
				engineScript script;
				// The cast assumes that every object tagged "Engine" carries an engineScript;
				// otherwise script is null and the next line throws.
				script = (engineScript) engine.GetComponent("engineScript");

				// Engines with ID 0 and those with eigenproduktion set get no card.
				if(script.ID == 0 || script.eigenproduktion) continue;
				// Clicking a card stores its engineScript and switches to menuState 69.
				if(mS_.ButtonBorder (new Rect (0 + xKorrektur, 0 + yKorrektur, 260, 142), "", tS_.hints[13], mS_.bmpTextures[106],mS_.bmpTextures[107],14,15))
				{
					selectedEngineScript = script;
					mS_.menuState = 69;
					mS_.ResetScale();
				}
				mS_.SetBold();
				mS_.Text(new Rect(15+xKorrektur,yKorrektur+5,228,30),script.engineName,16,true,Color.white,Color.black);
				mS_.Text(new Rect(15+xKorrektur,yKorrektur+25,228,30),"Features: " + script.AmountFeatures(),14,false,Color.black,Color.black);
				mS_.Text(new Rect(15+xKorrektur,yKorrektur+40,228,30),tS_.text[116],14,false,Color.black,Color.black);
				// script.genre indexes both tS_.genres and mS_.bmpGenres, so it must be valid for
				// both arrays.
				mS_.Text(new Rect(15+xKorrektur,yKorrektur+55,228,30),tS_.genres[script.genre],14,false,Color.black,Color.black);
				mS_.Text(new Rect(15+xKorrektur,yKorrektur+76,228,30),tS_.text[217] + ": " + script.lizenzabgaben + "%" ,14,false,Color.black,Color.black);
				mS_.Text(new Rect(50+xKorrektur,yKorrektur+100,328,30),mS_.GetMoney(script.preis) + "$",18,false,Color.black,Color.black);
				
				mS_.SetNormal();

				mS_.RenderPic(new Rect(20+xKorrektur,yKorrektur+100,26,26),mS_.bmpTextures[115]);
				mS_.RenderPic(new Rect(208+xKorrektur,yKorrektur+45,32,32),mS_.bmpGenres[script.genre]);
				if(script.imBesitz==true)
					mS_.RenderPic(new Rect (212+xKorrektur, yKorrektur+10, 32, 32),mS_.bmpTextures[26]);
				else
				{
					// Engines not owned get the icon at 20% alpha; the colour is set back to white
					// so later drawing is not faded.
					mS_.SetColor(new Color(1.0f,1.0f,1.0f,0.2f));
					mS_.RenderPic(new Rect (212+xKorrektur, yKorrektur+10, 32, 32),mS_.bmpTextures[26]);
					mS_.SetColor(Color.white);
				}

				
				// Two-column grid: j counts cards in the row. After the second card the row wraps,
				// so cards land at (0,0), (260,0), (0,145), (260,145) and so on.
				j++;
				xKorrektur += 260;
				if (j > 1)
				{
					j = 0;
					xKorrektur = 0;
					yKorrektur += 145;
				}
			}


			GUI.EndScrollView();		
			GUI.EndGroup();

			// With 3 cards yKorrektur ends at 145, so the height is 323; with 4 it ends at 290
			// because a full row wraps, giving 468.
			buffer_scroll1 = yKorrektur+178;
		}
		GUI.EndGroup();
	}
	
	//Engine-Lizenz erwerben:
	virtual public void GUI_Lizenz_erwerben()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-230,600,460));
		mS_.RenderSeite(new Rect(0,0,600,460),tS_.text[50],0,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{

			GUI.BeginGroup (new Rect (35,90,530,460));

			GUI.skin = mS_.guiSkins[0];
			scrollLizenz = GUI.BeginScrollView (new Rect (0, 0, 530, 330),scrollLizenz, new Rect (0, 0, 250, buffer_scroll1));
			
			int j = 0;
			int xKorrektur = 0;
			int yKorrektur = 0;
			int zaehler = 0;
			int i = 0;
						
			// Checks indices 0..99, so tS_.lizenz and mS_.lizenz_angebot need at least 100
			// entries; only named entries with a positive lizenz_angebot get a card.
			for(i = 0;i < 100;i++)
			{
				if(tS_.lizenz[i].Length > 0 && mS_.lizenz_angebot[i] > 0)
				{
					// Clicking stores the index and moves to menuState 18, where the confirmation
					// dialog runs.
					if(mS_.ButtonColor(new Rect(xKorrektur,yKorrektur,250,105),"",tS_.hints[34],mS_.bmpTextures[106],mS_.bmpTextures[107],14,Color.white))
					{
						mS_.menuState = 18;	
						mS_.ResetScale();
						selectedLizenz = i;
					}
					
					mS_.SetBold();
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 0,240,40),tS_.lizenz[i],14,true,Color.white,Color.black);
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 30-5,248,30),tS_.text[54],14,false,Color.black,Color.white);
					mS_.Text(new Rect(130+xKorrektur,yKorrektur + 30-5,248,30),mS_.GetMoney(mS_.lizenz_preis[i]) + "$",14,false,Color.white,Color.black);
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 50-5,248,30),tS_.text[55],14,false,Color.black,Color.black);
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 70-5,248,30),tS_.text[56],14,false,Color.black,Color.black);
					mS_.Text(new Rect(130+xKorrektur,yKorrektur + 70-5,248,30),mS_.lizenz_spielanzahl[i].ToString(),16,false,Color.white,Color.black);
					mS_.SetNormal();
						
					// Bar for lizenz_beliebtheit of this entry, drawn beside the label
					// tS_.text[55].
					mS_.RenderBalken(new Rect(130+xKorrektur,yKorrektur + 55-5,100,17),mS_.lizenz_beliebtheit[i]);
					

					j++;
					xKorrektur += 255;
					// The height grows by 56 per card, which is 112 per row of two against a row
					// step of 111. Five cards give 5*56 + 56 = 336.
					zaehler += 56;
					if (j > 1)
					{
						j = 0;
						yKorrektur += 111;
						xKorrektur = 0;
					}

					
				}
			}
	
			GUI.EndScrollView();		
			GUI.EndGroup();
			buffer_scroll1 = zaehler + 56;
		}
		GUI.EndGroup();
	}

	//DevKit erwerben:
	virtual public void GUI_DevKit_erwerben()
	{
		GameObject[] platforms;
		// Platforms are gathered by tag each frame; those flagged removed get no card.
		platforms = GameObject.FindGameObjectsWithTag("Platform");
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-260,600,520));
		mS_.RenderSeite(new Rect(0,0,600,520),mS_.tS_.text[51],0,-2,-2,mS_.bmpTextures[20],"");
		if(mS_.sideScale >= 0.9f)
		{

			GUI.BeginGroup (new Rect (25,100,600,600));

			GUI.skin = mS_.guiSkins[0];
			scrollPlatform = GUI.BeginScrollView (new Rect (0, 0, 550, 400),scrollPlatform, new Rect (0, 0, 500, buffer_scroll1));

			int j=0;
			int xKorrektur = 0;
			int yKorrektur = 0;
			
			foreach(GameObject platform in platforms)
			{
				platformScript script;
				script = (platformScript) platform.GetComponent("platformScript");
				if(script.removed)
					continue;
				
				// Owned platforms get background texture 23, others texture 22.
				Texture2D bmp = mS_.bmpTextures[22];
				if(script.imBesitz==true)
					bmp = mS_.bmpTextures[23];
				// ButtonQuad comes first in the && so every card's button is drawn; swapping the
				// operands would skip the call for owned platforms. Only platforms not yet owned
				// can be selected, and selecting one moves to menuState 20.
				if(mS_.ButtonQuad (new Rect (xKorrektur, yKorrektur, 260, 168), "", tS_.hints[25], bmp, null, 14, null) && !script.imBesitz)
				{
					selectedDevKitScript = script;
					mS_.menuState = 20;
					mS_.ResetScale();
				}
				mS_.RenderPic(new Rect(xKorrektur+14,yKorrektur+42,100,100),script.pic);

				mS_.SetBold();
				mS_.TextCenter(new Rect(15+xKorrektur,yKorrektur+5,228,30),script.platformName,16.0f,true,Color.white,Color.black);

				mS_.Text(new Rect(120+xKorrektur,yKorrektur+25,228,30),tS_.text[62],14,false,Color.white,Color.white);
				mS_.Text(new Rect(120+xKorrektur,yKorrektur+40,228,30),mS_.GetMoney(script.devKitPreis) + "$",16,false,Color.black,Color.white);

				mS_.Text(new Rect(120+xKorrektur,yKorrektur+55,228,30),tS_.text[73],14,false,Color.white,Color.white);
				mS_.Text(new Rect(120+xKorrektur,yKorrektur+70,228,30),mS_.GetDatum(script.jahr,script.monat,script.woche),14,false,Color.black,Color.white);

				mS_.Text(new Rect(120+xKorrektur,yKorrektur+85,228,30),tS_.text[31],14,false,Color.white,Color.white);
				mS_.Text(new Rect(120+xKorrektur,yKorrektur+100,228,30),mS_.Round(script.marketshare,1) + "%",14,false,Color.black,Color.white);

				mS_.Text(new Rect(120+xKorrektur,yKorrektur+115,228,30),tS_.text[168] ,14,false,Color.white,Color.white);
				mS_.Text(new Rect(120+xKorrektur,yKorrektur+130,228,30),script.games.ToString(),14,false,Color.black,Color.white);
				// Three star slots in a triangle: empty texture 52 is drawn where the slot index
				// is at or above stars, filled texture 53 where it is below. With stars = 2 the
				// top and bottom-left slots are filled and bottom-right is empty.
				GUI.BeginGroup (new Rect (218+xKorrektur,120+yKorrektur,100,100));
				if(script.stars < 1) mS_.RenderPic(new Rect(8,0,16,16),mS_.bmpTextures[52]);
				if(script.stars < 2) mS_.RenderPic(new Rect(0,16,16,16),mS_.bmpTextures[52]);
				if(script.stars < 3) mS_.RenderPic(new Rect(16,16,16,16),mS_.bmpTextures[52]);
				if(script.stars > 0) mS_.RenderPic(new Rect(8,0,16,16),mS_.bmpTextures[53]);
				if(script.stars > 1) mS_.RenderPic(new Rect(0,16,16,16),mS_.bmpTextures[53]);
				if(script.stars > 2) mS_.RenderPic(new Rect(16,16,16,16),mS_.bmpTextures[53]);
				GUI.EndGroup();
				if(script.imBesitz==true)
					mS_.RenderPic(new Rect (10+xKorrektur, 10+yKorrektur, 32, 32),mS_.bmpTextures[26]);
				
				j++;
				xKorrektur += 260;
				// Same two-column wrap as the engine list, with rows 178 high; the height is then
				// yKorrektur + 178.
				if (j > 1 )
				{
					j = 0;
					xKorrektur = 0;
					yKorrektur += 178;
				}


			}

			GUI.EndScrollView();		
			GUI.EndGroup();

			buffer_scroll1 = yKorrektur+178;
		}
		GUI.EndGroup();
		
	}
	
	
	virtual public void GUI_Kopierschutz_erwerben()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-240,600,480));
		mS_.RenderSeite(new Rect(0,0,600,480),tS_.text[57],0,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{
			GUI.BeginGroup (new Rect (35,90,530,500));
			
			GUI.skin = mS_.guiSkins[0];
			scrollKopierschutz = GUI.BeginScrollView (new Rect (0, 0, 530, 330),scrollKopierschutz, new Rect (0, 0, 250, buffer_scroll1));

			int j = 0;
			int xKorrektur = 0;
			int yKorrektur = 0;
			int zaehler = 0;
			int i = 0;
			
			// Walks from 19 down to 0, so higher indices are listed first. An entry needs a name,
			// mS_.kopierschutz at or below 0 and kopierschutz_exist at least 1.
			for(i = 19;i >= 0;i--)
			{
				if(tS_.kopierschutz[i].Length > 0 && mS_.kopierschutz[i] <= 0 && mS_.kopierschutz_exist[i] >= 1)
				{
					if(mS_.ButtonColor(new Rect(xKorrektur,yKorrektur,250,100),"",tS_.hints[19],mS_.bmpTextures[106],mS_.bmpTextures[107],14,Color.white))
					{
						// Stores the index and moves to menuState 22 for confirmation.
						selectedKopierschutz = i;
						mS_.menuState = 22;	
						mS_.ResetScale();
					}
					
					mS_.SetBold();
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 0,240,50),tS_.kopierschutz[i],16,true,Color.white,Color.black);
					
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 62,248,30),tS_.text[65],15,false,Color.black,Color.black);
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 28,248,30),tS_.text[54],15,false,Color.black,Color.white);
					mS_.Text(new Rect(130+xKorrektur,yKorrektur + 28,248,30),mS_.GetMoney(mS_.kopierschutz_preis[i]) + "$",15,false,Color.white,Color.black);
					mS_.Text(new Rect(10+xKorrektur,yKorrektur + 43,248,30),tS_.text[30],15,false,Color.black,Color.white);
					mS_.Text(new Rect(130+xKorrektur,yKorrektur + 43,248,30),mS_.GetMoney(mS_.kopierschutz_devKosten[i]) + "$",15,false,Color.white,Color.black);
					
					mS_.SetNormal();
					mS_.RenderBalken(new Rect(130+xKorrektur,yKorrektur + 70,100,17),mS_.kopierschutz_leistung[i]);
					
					j++;
					xKorrektur += 255;
					// 51 per card, that is 102 per row against a row step of 103; three cards give
					// 3*51 + 51 = 204.
					zaehler += 51;
					if (j > 1)
					{
						j = 0;
						yKorrektur += 103;
						xKorrektur = 0;
					}
				}
				
				
			}
			GUI.EndScrollView();		
			GUI.EndGroup();
			buffer_scroll1 = zaehler + 51;
		}
		GUI.EndGroup();
	}
	

	virtual public void GUI_Wirklich_Room_entfernen()
	{
		// The loop reads room.objectScripts, so mS_.roomAbreissenObject must be set before this
		// dialog is drawn.
		roomScript room = null;
		
		if(mS_.roomAbreissenObject)
		{
			room = (roomScript) mS_.roomAbreissenObject.GetComponent("roomScript");
		}
		
		int ret_Geld = 0;
		// Refund is half of each object's price, indexed by typ - 1 and truncated per object: typ
		// 3 with a price of 1500 reads index 2 and adds 750. Null entries are skipped, and the sum
		// is recomputed every frame.
		foreach(objectScript c in room.objectScripts)
		{
			if(c)
			{
				ret_Geld += (int) (mS_.boS_.preisObjects[ (c.typ-1) ] * 0.5f );
			}
		}		
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{	
			GUI.BeginGroup (new Rect (20,90,530,460));
			
			//Text:
			mS_.TextCenter( new Rect(0, 0,360,50),tS_.text[136],18.0f,false,Color.black,Color.black);
			mS_.TextCenter( new Rect(0, 30,360,50),tS_.text[212],18.0f,false,Color.black,Color.black);
			mS_.TextCenter( new Rect(0, 55,360,50),mS_.GetMoney(ret_Geld) + "$",20.0f,false,Color.black,Color.black);
			
			// Left button: back to menuState 0 and forgets the room without demolishing it.
			if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 0;
				mS_.ResetScale();
				mS_.roomAbreissenObject = null;
			}
			
			if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 0;
				mS_.ResetScale();
				
				// Right button: credits the refund shown above, then demolishes the room and
				// clears the reference.
				mS_.money += ret_Geld;
				//ROOM abreissen:
				if(mS_.roomAbreissenObject)
				{
					room.RoomAbreissen();
					mS_.roomAbreissenObject = null;
				}
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}
	
	virtual public void GUI_Wirklich_DevKit_erwerben()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{	
			GUI.BeginGroup (new Rect (20,90,530,460));
			
			//Text:
			mS_.TextCenter( new Rect(0, 0,360,50),tS_.text[63],18.0f,false,Color.black,Color.black);

			// Left button: back to menuState 19, discarding the chosen platform.
			if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 19;
				mS_.ResetScale();
				selectedDevKitScript=null;
			}

			// Right button: charges devKitPreis and marks the platform owned, so in
			// GUI_DevKit_erwerben its card then uses texture 23 and ignores clicks.
			if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 19;
				mS_.ResetScale();
				
				//DevKit kaufen:
				if(selectedDevKitScript)
				{
					mS_.money -= selectedDevKitScript.devKitPreis;
					selectedDevKitScript.imBesitz = true;
					selectedDevKitScript = null;

				}
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}
	
	virtual public void GUI_Wirklich_Lizenz_erwerben()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{	
			GUI.BeginGroup (new Rect (20,90,530,460));
			
			//Text:
			mS_.TextCenter( new Rect(0, 0,360,50),tS_.text[59],18.0f,false,Color.black,Color.black);

			// Left button: back to menuState 17 with the selection cleared.
			if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 17;
				mS_.ResetScale();
				selectedLizenz=-1;
			}
			
			// Relies on selectedLizenz from GUI_Lizenz_erwerben; at -1 the indexing below throws
			// IndexOutOfRangeException.
			if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 17;
				mS_.ResetScale();

				// Copies lizenz_spielanzahl into mS_.lizenz and zeroes the offer, which removes
				// the card from GUI_Lizenz_erwerben; the price is then subtracted from money.
				mS_.lizenz[selectedLizenz] = mS_.lizenz_spielanzahl[selectedLizenz];
				mS_.lizenz_angebot[selectedLizenz] = 0;
				mS_.money -= mS_.lizenz_preis[selectedLizenz];
				
				selectedLizenz = -1;
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}
	
	virtual public void GUI_Wirklich_Kopierschutz_erwerben()
	{
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{	
			GUI.BeginGroup (new Rect (20,90,530,460));
			
			//Text:
			mS_.TextCenter( new Rect(0, 0,360,50),tS_.text[66],18.0f,false,Color.black,Color.black);

			// Left button: back to menuState 21 with the selection cleared.
			if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 21;
				mS_.ResetScale();
				selectedKopierschutz=-1;
			}
			
			if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 21;
				mS_.ResetScale();
				
				// Setting the entry to 1 fails the list's at-or-below-0 filter, so the card
				// disappears from GUI_Kopierschutz_erwerben after the price is charged.
				mS_.kopierschutz[selectedKopierschutz]= 1;
				mS_.money -= mS_.kopierschutz_preis[selectedKopierschutz];
				selectedKopierschutz = -1;
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}

	virtual public void GUI_Wirklich_Gameprojekt_abbrechen() //chancelProject
	{
		// room stays null unless mS_.chancelProjectRoomObject is set, and the right button calls
		// room.ChancelProject without checking it.
		roomScript room = null;
		
		if(mS_.chancelProjectRoomObject)
		{
			room = (roomScript) mS_.chancelProjectRoomObject.GetComponent("roomScript");
		}
				
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[58],-2,-2,-2,null,"");
		if(mS_.sideScale >= 0.9f)
		{
			GUI.BeginGroup (new Rect (20,90,530,460));
			
			//Text:
			mS_.TextCenter( new Rect(0, 0,360,50),tS_.text[288],18.0f,false,Color.black,Color.black);
			
			// Left button: back to menuState 0 and clears chancelProjectRoomObject.
			if(mS_.Button(new Rect(0, 150, 150, 40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 0;
				mS_.ResetScale();
				mS_.chancelProjectRoomObject = null;
			}
			
			// Right button: back to menuState 0 and calls ChancelProject on the room;
			// chancelProjectRoomObject is left set here.
			if(mS_.Button(new Rect(200, 150, 150, 40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20))
			{
				mS_.menuState = 0;
				mS_.ResetScale();
				room.ChancelProject();
			}
			
			GUI.EndGroup();
		}
		GUI.EndGroup();
	}
	
	public virtual void Main(){}
}
