/*
 * Shows the end-of-demo screen and loads sceneMain on any key or left click, which is accepted
 * only after 3 seconds so that input already held doesn't skip the screen.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class demoScript : MonoBehaviour
{
	public Texture2D bmpBackground;
	public GUISkin guiSkin;

	private float timeToWait = 0;



	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{		
			timeToWait = (timeToWait + Time.deltaTime);
			// Accumulates frame time; once past 3 it only keeps growing.
			if(timeToWait > 3.0f)
			{
				if(Input.anyKey || Input.GetMouseButton(0)) Application.LoadLevel("sceneMain");
			}
	}
	
	public virtual void OnGUI ()
	{
		RenderPic(new Rect(0,0,Screen.width,Screen.height),bmpBackground);
		string text = "MAD GAMES TYCOON \n \n The demo is now over. \n If you like the game and want to support us, please buy it. \n \n Thank you for your interest";
		RenderText(new Rect(0,0,Screen.width,Screen.height), text, 24, true, Color.white, Color.black);
	}
  
	public virtual void RenderPic (Rect r, Texture2D bmp)
	{
  		GUI.DrawTexture(r, bmp,ScaleMode.StretchToFill,true);
	}
	
	/// <summary>
	/// Draws the text four times, offset one pixel diagonally in colorOutline, then once on top in
	/// color, which gives an outline; with outline false only the top copy is drawn.
	/// </summary>
	public virtual void RenderText (Rect r, string c, float size, bool outline, Color color, Color colorOutline)
	{ 
  		bool drawShadow = true;
  		// These settings change the skin's shared label style and stay in effect for later labels
  		// that use it.
  		GUI.skin = this.guiSkin;
  		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
  		GUI.skin.label.fontSize = (int)size;

  		GUI.skin.label.normal.textColor = colorOutline;
  		if(outline==drawShadow) 
  		{
   			int outlineVal = 1;
   			GUI.Label (new Rect (r.x - outlineVal, r.y - outlineVal, r.width, r.height), c);
			GUI.Label (new Rect (r.x + outlineVal, r.y - outlineVal, r.width, r.height), c);
			GUI.Label (new Rect (r.x - outlineVal, r.y + outlineVal, r.width, r.height), c);
			GUI.Label (new Rect (r.x + outlineVal, r.y + outlineVal, r.width, r.height), c);
  		}
  
  		GUI.skin.label.normal.textColor = color;
  		GUI.Label (new Rect (r.x, r.y, r.width, r.height), c);
	}
}
