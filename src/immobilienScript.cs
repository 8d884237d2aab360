/*
 * Draws a window for choosing one of nine locations, a confirmation window that shows the refund
 * for the objects placed now, and a coroutine that clears the current scene and loads the chosen
 * one. RenderImmobilie stores the clicked index in selectedImmobilie and sets menuState to 56. The
 * confirmation window reads that index to charge the price, then starts LoadScene, which saves
 * buffer 99 and loads the scene mapped to the index. mS_ and tS_ are fetched in Start, so both
 * components must sit on the same GameObject before any GUI method runs.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class immobilienScript : MonoBehaviour {
	
	private mainScript mS_;
	private textScript tS_;
	private Vector2 scroll;
	/// <summary>
	/// Content height of the scroll view, written at the end of each draw so the next frame's
	/// BeginScrollView uses it; it stays 0 until the first full draw.
	/// </summary>
	private int buffer_scroll1 ;
	/// <summary>
	/// Indexed by location 0 to 8, so this and the price array need at least nine entries each.
	/// </summary>
	public Texture2D[] bmpImmobilie;
	public int[] preisImmobilie;
	/// <summary>
	/// -1 means no location is chosen.
	/// </summary>
	public int selectedImmobilie = -1;
	
	
	public virtual void Start () {
		mS_ = (mainScript) GetComponent(typeof(mainScript));
		tS_ = (textScript) GetComponent(typeof(textScript));
	}
	
	public virtual void GUI_SelectImmobilie(){
		GUI.BeginGroup(new Rect(Screen.width*0.5f-325,Screen.height*0.5f-300,650,600));
		mS_.RenderSeite(new Rect(0,0,650,600),tS_.text[176],0,-2,-2,null,string.Empty);
		
		// Below 0.9 only the outer group is open, so the else branch closes just that one; each
		// branch must close exactly the groups it opened.
		if (mS_.sideScale >= 0.9f){
			
			GUI.BeginGroup(new Rect(70,80,700,600));
			
			//--->>> Scroll-Anfang
			GUI.skin = mS_.guiSkins[0];
			scroll = GUI.BeginScrollView(new Rect(0,0,530,470),scroll,new Rect(0,0,250,buffer_scroll1));
			
			int px=0;
			
			int py=0;
			
			// Tiles are 250 wide on a 255 step, two per row, placed in the index order shown
			// rather than in numeric order.
			RenderImmobilie(0,px,py);
			px+=255;
			RenderImmobilie(3,px,py);
			
			px=0;
			py+=255;
			RenderImmobilie(4,px,py);
			px+=255;
			RenderImmobilie(1,px,py);
			
			px=0;
			py+=255;
			RenderImmobilie(2,px,py);
			px+=255;
			RenderImmobilie(5,px,py);
			
			px=0;
			py+=255;
			RenderImmobilie(6,px,py);
			px+=255;
			RenderImmobilie(7,px,py);
			
			px=0;
			py+=255;
			RenderImmobilie(8,px,py);
			px+=255;
			
			GUI.EndScrollView();
			
			GUI.EndGroup();
			GUI.EndGroup();
			// The last row starts at py 1020, so the content height becomes 1280.
			buffer_scroll1 = py+260;
		} else {
			GUI.EndGroup();
		}
	}
		
	public virtual void RenderImmobilie(int i,int px,int py){
		Color aa= new Color();
		bool buggy = false;
		// Marks the tile whose scene is the one loaded now, using the same index-to-scene mapping
		// as LoadScene; that tile cannot be picked, and its picture is drawn at half alpha with an
		// extra icon.
		if (i == 0 && Application.loadedLevelName == "scene002") {buggy = true;}
		if (i == 1 && Application.loadedLevelName == "scene001") {buggy = true;}
		if (i == 2 && Application.loadedLevelName == "scene003") {buggy = true;}
		if (i == 3 && Application.loadedLevelName == "scene004") {buggy = true;}
		if (i == 4 && Application.loadedLevelName == "scene005") {buggy = true;}
		if (i == 5 && Application.loadedLevelName == "scene006") {buggy = true;}
		if (i == 6 && Application.loadedLevelName == "scene007") {buggy = true;}
		if (i == 7 && Application.loadedLevelName == "scene008") {buggy = true;}
		if (i == 8 && Application.loadedLevelName == "scene009") {buggy = true;}
		
		// The button is still drawn for the marked tile, but a click on it is ignored.
		if (mS_.ButtonColor(new Rect(px,py,250,250),string.Empty,tS_.hints[13],mS_.bmpTextures[106],mS_.bmpTextures[107],14,Color.white) && buggy==false ){
			mS_.menuState = 56;
			mS_.ResetScale();
			selectedImmobilie = i;
			
		}
		mS_.SetBold();
		
		mS_.Text(new Rect(px+10,py+0,240,40),tS_.immobilie[i],14,true, Color.white,Color.black);
		
		if (buggy == true){aa = new Color(1,1,1,0.5f);} else {aa = Color.white;}
		mS_.SetColor(aa);
		mS_.RenderPic(new Rect(px+20,py+30,196,196),bmpImmobilie[i]);
		mS_.SetColor(Color.white);
		
		if (buggy == true){
			mS_.RenderPic(new Rect(px+207,py+10,30,30),mS_.bmpTextures[121]);
		}
		
		mS_.RenderPic(new Rect(px+10,py+210,30,30),mS_.bmpTextures[115]);
			
		mS_.Text(new Rect(px+45,py+210,248,30),mS_.GetMoney(preisImmobilie[i]) + "$",20,true, Color.white,Color.black);
		mS_.SetNormal();
	}
	
	public virtual void GUI_Wirklich_Immobilie_erwerben(){
		int tmpReturn= 0;
		
		// Objekte in alter Bude abspecken
		GameObject[] g  = null;
		g = GameObject.FindGameObjectsWithTag("Object");
		objectScript o;
		foreach (GameObject ssd in g){
			o = (objectScript)ssd.GetComponent(typeof(objectScript));
			// Each tagged object refunds half the price of its type, with typ counted from 1. The
			// sum is truncated to int after each object, so two objects priced 101 give 50 plus
			// 50, which is 100.
			tmpReturn = (int)(tmpReturn + mS_.boS_.preisObjects[o.typ-1]*0.5f);
		}
		
		GUI.BeginGroup(new Rect(Screen.width*0.5f-200,Screen.height*0.5f-150,400,300));
		mS_.RenderSeite(new Rect(0,0,400,300),tS_.text[176],-2,-2,-2,null,string.Empty);
		
		if (mS_.sideScale >= 0.9f){
			
			GUI.BeginGroup(new Rect(20,90,530,460));
			
			mS_.TextCenter(new Rect(0,0,360,70),tS_.text[177],18,false,Color.black,Color.black);
						
			mS_.TextCenter(new Rect(0,70,360,40),tS_.text[220] + " " + mS_.GetMoney(tmpReturn) + "$",18,false,Color.black,Color.black);
			
			if (mS_.Button(new Rect(0,150,150,40),tS_.text[60],tS_.text[60],mS_.bmpTextures[28],mS_.bmpTextures[29],20)){
				mS_.menuState = 55;
				mS_.ResetScale();
				selectedImmobilie = -1;
			
			}
			if (mS_.Button(new Rect(200,150,150,40),tS_.text[61],tS_.text[61],mS_.bmpTextures[28],mS_.bmpTextures[29],20)){
				
				// Relies on selectedImmobilie having been set by RenderImmobilie; at -1 this index
				// is out of range.
				mS_.money -= preisImmobilie[selectedImmobilie];
				mS_.money += tmpReturn;
				//-> Alte Immobilie abbauen
				mS_.menuState = 0;
				mS_.ResetScale();
				StartCoroutine(LoadScene());
			} 
			
			GUI.EndGroup();
			GUI.EndGroup();
		} else {
			GUI.EndGroup();
		}
	}
	
	public virtual IEnumerator LoadScene(){
		
		PlayerPrefs.SetInt("LoadGame",99);
		
		mS_.menuState =  57;
		
		GameObject[] g  = null;
		GameObject f = null;
		int i = 0;
		
		g = GameObject.FindGameObjectsWithTag("Fanaktion");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			Destroy(f);
		}
		
		g = GameObject.FindGameObjectsWithTag("Training");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			Destroy(f);
		}
		
		g = GameObject.FindGameObjectsWithTag("Marketing");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			Destroy(f);
		}
		
		g = GameObject.FindGameObjectsWithTag("Forschung");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			Destroy(f);
		}
		
		g = GameObject.FindGameObjectsWithTag("Auftrag");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			Destroy(f);
		}
		
		g = GameObject.FindGameObjectsWithTag("Engine");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			engineScript ss = (engineScript)f.GetComponent(typeof(engineScript));
			// Only unfinished engines are removed; finished ones stay, and the same rule applies
			// to games below.
			if (ss.fertig == false){
				Destroy(f);
			}
		}
		
		g = GameObject.FindGameObjectsWithTag("Game");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			gameScript ss = (gameScript)f.GetComponent(typeof(gameScript));
			if (ss.fertig == false){
				Destroy(f);
			}
		}
		
		g = GameObject.FindGameObjectsWithTag("Room");
		for (i = 0 ; i < g.Length ; i++){
			f = g[i];
			roomScript ss = (roomScript)f.GetComponent(typeof(roomScript));
			ss.RoomAbreissen();
		}
		
		// Waits a frame so the Destroy calls, which Unity carries out at the end of the frame,
		// take effect before the state is saved.
		yield return 0;
		
		mS_.saveS_.SaveBuffer(99);
		yield return 0;
		
		// An index outside 0 to 8 loads no scene, but the selection is still reset.
		switch ( selectedImmobilie ){
		case 0:
		Application.LoadLevel("scene002");
		break;
		case 1:
		Application.LoadLevel("scene001");
		break;
		case 2:
		Application.LoadLevel("scene003");
		break;
		case 3:
		Application.LoadLevel("scene004");
		break;
		case 4:
		Application.LoadLevel("scene005");
		break;
		case 5:
		Application.LoadLevel("scene006");
		break;
		case 6:
		Application.LoadLevel("scene007");
		break;
		case 7:
		Application.LoadLevel("scene008");
		break;
		case 8:
		Application.LoadLevel("scene009");
		break;
		}
		
		selectedImmobilie = -1;
		yield return 0;
	} 
	
	public virtual void Main (){}
}
