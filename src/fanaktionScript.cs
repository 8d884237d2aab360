/*
 * Tracks the progress of one fan campaign tied to a room and shows a completion dialog when it is
 * done. Entwicklung adds points and detaches the campaign from its room once the maximum is
 * reached. Update then sees the full points, switches mainScript to menu 54 and sets the state
 * that UpdateGUI uses to draw the dialog. The dialog's button returns mainScript to menu 0 and
 * destroys this object.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fanaktionScript : MonoBehaviour
{
	public int ID;
	public int roomID = -1;
	public int fanaktionspunkteMax;
	public int fanaktionspunkte;
	
	private bool showGUI;
	private int menuState;
	public int typ;
	
	private mainScript mS_;
	private textScript tS_;

	public virtual void Start ()
	{
		mS_ = ((mainScript)(GameObject.Find("Main").GetComponent(typeof(mainScript))));
		tS_ = ((textScript)(GameObject.Find("Main").GetComponent(typeof(textScript))));
		if(ID!=0) this.name = "FANAKTION_"+ID.ToString();
	}
	
	public virtual void Init ()
	{
		// Random.Range with ints excludes the maximum, so the ID runs from 1 to 9999998.
		ID = UnityEngine.Random.Range(1,9999999);
		this.name = "FANAKTION_"+ID.ToString();
	}
	
	public virtual void Update ()
	{
		//Pausieren wenn Menü offen
		if(mS_.menuState > 0) return;
		
		if(this.menuState==0 && !this.showGUI && fanaktionspunkte >= fanaktionspunkteMax)
		{
			this.showGUI=true;
			this.menuState=1;
			mS_.menuState=54;
			mS_.ResetScale();
			mS_.PlaySound("SoundFanfare");
		}
	}
	
	public virtual void UpdateGUI ()
	{
		var i = this.menuState;
		if(i==0){
		} 
		else if(i==1){
			this.GUI_FanaktionFertig();
		}
	}
	
	public virtual float GetFortschritt ()
	{
		// Percent complete: a maximum of 200 with 50 points gives 25.
		return (((100.0f/this.fanaktionspunkteMax) * fanaktionspunkte));
	}
	
	public virtual void Entwicklung (float speed)
	{
		// Truncates after adding: 10 plus 2.7 gives 12, and any speed below 1 adds nothing.
		this.fanaktionspunkte = (int)(this.fanaktionspunkte + speed);
		if(fanaktionspunkte >= fanaktionspunkteMax)
		{
			// The room is found by the name ROOM_ plus roomID; if no such object exists, nothing
			// is cleared.
			var rs = GameObject.Find("ROOM_"+roomID.ToString());
			if(rs){
			var rSc = ((roomScript)(rs.GetComponent(typeof(roomScript))));		
			rSc.fanaktionID = -1;
			rSc.fanaktion = null;
			rSc.faS_ = null;
			}
		}
	}
	
	public virtual void GUI_FanaktionFertig ()
	{
		GUI.BeginGroup (new Rect (Screen.width*0.5f - 300, Screen.height*0.5f - 270 ,600,540));
		
		mS_.RenderSeite(new Rect(0,0,600,540),this.tS_.text[173],-1,-2,-2,this.mS_.bmpTextures[21],"");
		
		//nur fortfahren wenn Einblendung fertig
		if(this.mS_.sideScale < 0.9f){
			GUI.EndGroup ();
		}
		else
		{
		// Closing returns mainScript to menu 0 and removes this campaign.
		if(this.mS_.Button(new Rect(175,470,250,40), this.tS_.text[39], this.tS_.hints[13], this.mS_.bmpTextures[28],this.mS_.bmpTextures[29],20))
		{
			this.mS_.menuState=0;
			this.mS_.ResetScale();
			Destroy(this.gameObject);
		}
		
		GUI.BeginGroup (new Rect (50,130,500,540));
		this.mS_.TextCenter(new Rect(0,60,500,50),this.tS_.fanAktion[this.typ],34,false,Color.blue,Color.black);
		this.mS_.TextCenter(new Rect(0,130,500,100),this.tS_.text[174],16,false,Color.black,Color.black);
		this.mS_.RenderPic(new Rect(225,0,64,64),this.mS_.bmpTextures[101]);
		GUI.EndGroup ();
		
		GUI.EndGroup ();
		}
	}
}
