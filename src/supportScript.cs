/*
 * Draws a page of six fan actions as clickable tiles. A click sets up the chosen action for the
 * room in selectedRoomID, charges its price from the main script's money and closes the menu.
 * SetFanAktion creates a fan action object from a prefab, sets its type and maximum points, calls
 * Init, and links it to the room.
 */
using UnityEngine;

[System.Serializable]
public class supportScript : MonoBehaviour {
	
	 
	
private mainScript mS_;
private textScript tS_;

private Vector2 scroll = new Vector2(0, 0);
private int buffer_scroll1 = 0;

//###################################

public int selectedRoomID=-1;

/// <summary>
/// Indexed by action number 0 to 5, so both arrays need at least six entries. fanaktion_auswirkung
/// drives the bar and, times ten, the maximum points.
/// </summary>
public int[] fanaktion_auswirkung;
public int[] fanaktion_preis;

//###################################

public void Start () {

mS_ = gameObject.GetComponent<mainScript>();
tS_ = gameObject.GetComponent<textScript>();

}

//###################################



//###################################

public void GUI_SelectFanAktion()
{
   
   //###################################
   
GUI.BeginGroup (new Rect (Screen.width*0.5f-300, Screen.height*0.5f-240, 600, 480));
mS_.RenderSeite(new Rect(0, 0, 600, 480), tS_.text[171], 0, -2, -2, mS_.bmpTextures[20], "");	

if(mS_.sideScale < 0.9f)
	{
	
GUI.EndGroup();	
	return;
	}
	
	//##################################
	
GUI.BeginGroup (new Rect (50, 80, 500, 500));

GUI.skin = mS_.guiSkins[0];

scroll = GUI.BeginScrollView (new Rect (0,30,500,340), scroll, new Rect (0, 0, 470, buffer_scroll1));
	
	int posX = 0;
	int ix = 0;
	int iy = 0;

 	//############
		
		for(int n = 0; n < 6; n++)
		{
		GUI.BeginGroup (new Rect (posX, iy, 500, 500));
	
	if(mS_.ButtonBorder(new Rect(0,0, 235, 90), "", tS_.hints[13], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15) == true) 
						{
				
				mS_.ResetScale();
				mS_.menuState=0;
				
				SetFanAktion(n);

				mS_.money-=fanaktion_preis[n];
				
						}
							
							mS_.SetBold();
							mS_.Text(new Rect(20, 3, 328, 30), tS_.fanAktion[n], 16, true, Color.white, Color.black);
	mS_.Text(new Rect(20, 23, 328, 30), tS_.text[172], 14, false, Color.black, Color.black);
mS_.Text(new Rect(50, 46, 328, 30), mS_.GetMoney(fanaktion_preis[n])+"$", 18, false, Color.black, Color.black);


		mS_.SetNormal();
		mS_.RenderBalkenClean(new Rect(120, 31, 100, 16), fanaktion_auswirkung[n]);
		mS_.RenderPic(new Rect(20, 46, 26, 26), mS_.bmpTextures[115]);	
								
	GUI.EndGroup ();
	
	ix++;
	posX+=240;
	
	// Two tiles per row: actions 0 and 1 are at y 0, 2 and 3 at 100, and 4 and 5 at 200. After the
	// loop iy is 300, giving a content height of 400.
	if(ix > 1)
	{
		ix=0;
		iy+=100;
		posX=0;
	}
	
	
		}
						

	//############
	
		
	//##################################

GUI.EndScrollView (); 

GUI.EndGroup();


buffer_scroll1= iy+100;

	
GUI.EndGroup();
}

//###################################

public void SetFanAktion(int i)
{
// Without a chosen room, no fan action object is created.
if(selectedRoomID==-1) return;

	GameObject fax = (GameObject)Instantiate(mS_.prefabs[6], new Vector3(9999, 9999, 9999), Quaternion.identity);
	fanaktionScript fS_ = fax.GetComponent<fanaktionScript>();
	fS_.typ=i;
	
	// For example, an effect of 3 gives a maximum of 30 points.
	fS_.fanaktionspunkteMax = fanaktion_auswirkung[i]*10;
	
	// Init runs before the room link, and fanaktionID is copied from fS_.ID only after it.
	fS_.Init();
	
	GameObject room = GameObject.Find("ROOM_"+selectedRoomID);
	if(room)
	{
		roomScript rS_ = room.GetComponent<roomScript>();
		if(rS_)
		{
			fS_.roomID = rS_.ID;
			
			rS_.fanaktion = fax;
			rS_.faS_ = fS_;
			
			rS_.fanaktionID = fS_.ID;
		}
	}
	
	// Reset whether or not the room was found, so each selection is used once.
	selectedRoomID=-1;
}

}
