/*
 * Shows a small icon with an amount that rises from a world point and disappears after two seconds
 * of game time. Update moves it and records its screen position, which RenderGUI uses to draw the
 * icon growing and then fading.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class devPointScript : MonoBehaviour
{
	public float amount;
	public int typ;
	
	private mainScript mS_;
	private GameObject camera_;
	
	private Vector3 screenPos;
	
	private float timer = 2.0f;
	private float size = 0.0f;



	public virtual void Start ()
	{
		mS_ = ((mainScript)(GameObject.Find("Main").GetComponent(typeof(mainScript))));
		camera_ = GameObject.Find("Camera");
		base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y+1, base.transform.position.z);
	}
	
	public virtual void Update ()
	{
	   //mehrere Durchgänge zur Beschleunigung
	   var i = 0;
	   // Runs one step per unit of mS_.gameSpeed, so at speed 3 the two-second life ends after
	   // about 0.67 s; at speed 0 the point neither moves nor expires.
	   while(i<(mS_.gameSpeed))
	   {
	   	  var pos = base.transform.position;
	      // Taken before moving, so the drawn position trails the object by one step.
	      screenPos = camera_.camera.WorldToScreenPoint(pos);
	
		  base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y+(Time.deltaTime*2.0f), base.transform.position.z);
		  this.timer -= Time.deltaTime;
		  
		  if(this.timer<=0){
	   		Destroy(this.gameObject);
	  		break;
	  	  }
	   	
	   i++;
	   }
	}
	
	public virtual void RenderGUI ()
	{
		if(this.screenPos.z < 0) return;
		
		if(this.mS_.menuState==0)
		{
		if(this.timer < 1.0f)
		{
			// Opacity equals the seconds remaining, so the icon fades from 1 to 0 over its last
			// second.
			var opacity = this.timer;
			this.mS_.SetColor(new Color(1,1,1,opacity));
		}
		else this.mS_.SetColor(Color.white);
		
		// Grows by 30 pixels per second up to 24, reaching full size after 0.8 s.
		this.size += (Time.deltaTime * 30);
		if(this.size > 24) this.size = 24;
		
		// Centered on the point; y is flipped because screen coordinates start at the bottom and
		// GUI coordinates at the top.
		var r = new Rect(screenPos.x-(this.size*0.5f),Screen.height-screenPos.y-(this.size*0.5f),this.size,this.size);
		if(this.typ == 0) this.mS_.RenderPic(r, this.mS_.bmpTextures[48]);
		if(this.typ == 1) this.mS_.RenderPic(r, this.mS_.bmpTextures[43]);
		if(this.typ == 2) this.mS_.RenderPic(r, this.mS_.bmpTextures[44]);
		if(this.typ == 3) this.mS_.RenderPic(r, this.mS_.bmpTextures[45]);
		if(this.typ == 4) this.mS_.RenderPic(r, this.mS_.bmpTextures[54]);
		if(this.typ == 5) this.mS_.RenderPic(r, this.mS_.bmpTextures[62]);
		if(this.typ == 6) this.mS_.RenderPic(r, this.mS_.bmpTextures[54]);
		if(this.typ == 7) this.mS_.RenderPic(r, this.mS_.bmpTextures[54]);
		if(this.typ == 8) this.mS_.RenderPic(r, this.mS_.bmpTextures[101]);
		if(this.typ == 9) this.mS_.RenderPic(r, this.mS_.brS_.bmpRooms[12]);
		if(this.typ == 10) this.mS_.RenderPic(r, this.mS_.bmpTextures[138]);
		
		// Types 0 and 9 skip the whole-number label; type 9 instead shows amount passed with 1 to
		// mS_.Round.
		if(this.typ!=0 && this.typ!=9) this.mS_.TextCenter(new Rect(r.x,r.y,50,30), "+"+Mathf.RoundToInt(amount).ToString(), 16, true, Color.green, Color.black);
		if(this.typ==9) this.mS_.TextCenter(new Rect(r.x,r.y,50,30), "+"+(this.mS_.Round(amount,1)).ToString(), 16, true, Color.green, Color.black);
		
		this.mS_.SetColor(Color.white);
		}
	}
}
