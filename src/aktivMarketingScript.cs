/*
 * Tracks a marketing campaign for one game as a points counter that counts up to a target, then
 * shows a completion dialog. Entwicklung adds points and, once the target is reached, clears the
 * campaign fields on its room. Update then opens the dialog by switching the main menu state, and
 * UpdateGUI draws it. Confirming the dialog sets the game's marketing value and destroys this
 * object, which also destroys itself if its game object no longer exists.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class aktivMarketingScript : MonoBehaviour
{
	public int ID;

	public int roomID;

	public int marketingpunkteMax;

	public int marketingpunkte;

	public int gameID;

	private bool showGUI;

	private int menuState;

	private Vector2 scrollXP;

	private int buffer_scroll1;

	public int typ;

	private mainScript mS_;

	private textScript tS_;

	public aktivMarketingScript()
	{
		this.roomID = -1;
	}

	public virtual void Start()
	{
		this.mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		this.tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		// An ID of 0 means Init has not run yet, so the object name is set only when an ID already
		// exists.
		if (this.ID != 0)
		{
			base.name = "MARKETING_" + this.ID;
		}
	}

	public virtual void Init()
	{
		// The integer Range excludes its upper bound, so IDs run from 1 to 9999998.
		this.ID = UnityEngine.Random.Range(1, 9999999);
		base.name = "MARKETING_" + this.ID;
	}

	public virtual void Update()
	{
		// While any main menu is open, nothing here runs, including the check for a missing game.
		if (this.mS_.menuState > 0)
		{
			return;
		}
		// The showGUI and menuState checks make the dialog open only once, even though the points
		// stay at or above the target.
		if (this.menuState == 0 && !this.showGUI && this.marketingpunkte >= this.marketingpunkteMax)
		{
			this.showGUI = true;
			this.menuState = 1;
			this.mS_.menuState = 67;
			this.mS_.ResetScale();
			this.mS_.PlaySound("SoundFanfare");
		}
		GameObject gameObj = GameObject.Find("GAME_" + this.gameID);
		if (!gameObj)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void UpdateGUI()
	{
		int state = this.menuState;
		if (state == 0)
		{
			return;
		}
		if (state == 1)
		{
			this.GUI_MarketingFertig();
			return;
		}
	}

	public virtual float GetFortschritt()
	{
		// For example, a maximum of 200 and 50 points give 100 / 200 * 50 = 25 percent.
		return 100f / this.marketingpunkteMax * this.marketingpunkte;
	}

	public virtual void Entwicklung(float speed)
	{
		// The sum is truncated, so 10 points plus a speed of 2.7 gives 12.
		this.marketingpunkte = (int)(this.marketingpunkte + speed);
		if (this.marketingpunkte < this.marketingpunkteMax)
		{
			return;
		}
		// Once the target is reached, every later call clears the room's fields again until the
		// object is destroyed.
		GameObject roomObj = GameObject.Find("ROOM_" + this.roomID);
		if (!roomObj)
		{
			return;
		}
		roomScript room = (roomScript)roomObj.GetComponent(typeof(roomScript));
		room.marketingID = -1;
		room.marketing = null;
		room.amS_ = null;
		return;
	}

	public virtual void GUI_MarketingFertig()
	{
		int needIndex = 0;
		GameObject gameObj = GameObject.Find("GAME_" + this.gameID);
		gameScript game = (gameScript)gameObj.GetComponent(typeof(gameScript));
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 270f, 600f, 540f));
		this.mS_.RenderSeite(new Rect(0f, 0f, 600f, 540f), this.tS_.text[205], -1, -2, -2, this.mS_.bmpTextures[21], string.Empty);
		// Content appears only once the panel scale reaches 0.9, but the outer group must still be
		// closed before returning.
		if (!(this.mS_.sideScale >= 0.9f))
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(50f, 130f, 500f, 540f));
		this.mS_.TextCenter(new Rect(0f, 60f, 500f, 50f), this.tS_.marketing[this.typ], 30, false, Color.blue, Color.black);
		this.mS_.TextCenter(new Rect(0f, 105f, 500f, 50f), game.gameName, 24, false, Color.blue, Color.black);
		this.mS_.TextCenter(new Rect(0f, 130f, 500f, 100f), this.tS_.text[206], 16, false, Color.black, Color.black);
		int picType = this.typ;
		// Types 0 to 5 map to textures 132 to 137, and any other type draws no picture.
		if (picType == 0)
		{
			this.mS_.RenderPic(new Rect(220f, 0f, 64f, 64f), this.mS_.bmpTextures[132]);
		}
		else if (picType == 1)
		{
			this.mS_.RenderPic(new Rect(220f, 0f, 64f, 64f), this.mS_.bmpTextures[133]);
		}
		else if (picType == 2)
		{
			this.mS_.RenderPic(new Rect(220f, 0f, 64f, 64f), this.mS_.bmpTextures[134]);
		}
		else if (picType == 3)
		{
			this.mS_.RenderPic(new Rect(220f, 0f, 64f, 64f), this.mS_.bmpTextures[135]);
		}
		else if (picType == 4)
		{
			this.mS_.RenderPic(new Rect(220f, 0f, 64f, 64f), this.mS_.bmpTextures[136]);
		}
		else if (picType == 5)
		{
			this.mS_.RenderPic(new Rect(220f, 0f, 64f, 64f), this.mS_.bmpTextures[137]);
		}
		GUI.EndGroup();
		if (this.mS_.Button(new Rect(175f, 470f, 250f, 40f), this.tS_.text[39], this.tS_.hints[13], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 20))
		{
			// needIndex is always 0, so a first entry of 50 sets the game's marketing to 500.
			game.marketing = this.mS_.markS_.marketing_needpoints[needIndex] * 10;
			this.mS_.menuState = 0;
			this.mS_.ResetScale();
			UnityEngine.Object.Destroy(this.gameObject);
		}
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
