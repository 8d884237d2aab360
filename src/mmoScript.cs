/*
 * Draws panels for games whose gameScript has veroeffentlicht and playerGame set and typ equal to
 * 1. The panels are a list for setting each game's abopreis, a single-game version of that, and a
 * list for choosing a game to attach to a room. Games are found by the "Game" tag, a single game
 * by the name "GAME_" plus selectedMMOGame, and rooms by "ROOM_" plus selectedRoomID. HostGame
 * writes the chosen game into the room's serverID, host_game and hgS_, and BeendeHosting resets
 * them. Both lists group games by jahr in descending order and share buffer_scroll1 as content
 * height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class mmoScript : MonoBehaviour
{
	private mainScript mS_;

	private textScript tS_;

	private Vector2 scroll;

	private Vector2 scrollHosten;

	private Vector2 scrollAbopreis;

	/// <summary>
	/// Content height from the previous frame. It is written after a list is drawn and is shared by
	/// both list panels.
	/// </summary>
	private int buffer_scroll1;

	private int buffer_scroll2;

	public int selectedRoomID;

	public int selectedMMOGame;

	/// <summary>
	/// -1 means no room or game is selected; GUI_AboPreis_Single draws nothing while
	/// selectedMMOGame is -1.
	/// </summary>
	public mmoScript()
	{
		selectedRoomID = -1;
		selectedMMOGame = -1;
	}

	public virtual void Start()
	{
		// Both components are taken from this same GameObject, and Start must run before any GUI_
		// method.
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
	}

	public virtual void GUI_AboPreis_Single()
	{
		if (selectedMMOGame == -1)
		{
			return;
		}
		// If no object has that name, game stays null: the panel still draws its box and button,
		// but no name, price or slider.
		GameObject gameObj = GameObject.Find(RuntimeServices.op_Addition("GAME_", selectedMMOGame.ToString()));
		gameScript game = default(gameScript);
		if ((bool)gameObj)
		{
			game = (gameScript)gameObj.GetComponent(typeof(gameScript));
		}
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 250f, Screen.height * 0.5f - 175f, 500f, 350f));
		mS_.RenderSeite(new Rect(0f, 0f, 500f, 350f), tS_.text[274], -2, -2, -2, null, string.Empty);
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(20f, 90f, 530f, 460f));
		mS_.TextCenter(new Rect(0f, 0f, 460f, 70f), tS_.text[283], 18f, false, Color.black, Color.black);
		GUI.BeginGroup(new Rect(0f, 80f, 1000f, 1000f));
		mS_.Box(new Rect(0f, 0f, 450f, 60f), mS_.bmpTextures[78]);
		if ((bool)game)
		{
			mS_.SetBold();
			mS_.Text(new Rect(5f, 0f, 328f, 30f), game.gameName, 18, true, Color.white, Color.black);
			mS_.Text(new Rect(5f, 22f, 328f, 30f), tS_.text[274], 14, false, Color.white, Color.black);
			mS_.Text(new Rect(205f, 22f, 328f, 30f), RuntimeServices.op_Addition(mS_.GetMoney(game.abopreis), "$"), 14, false, mS_.colors[0], Color.black);
			// The slider writes straight back into game.abopreis every frame, keeping it within 1
			// to 10.
			game.abopreis = mS_.Slider(new Rect(250f, 27f, 180f, 30f), game.abopreis, 1, 10);
			mS_.SetNormal();
		}
		GUI.EndGroup();
		// The button only closes the menu; the price has already been stored by the slider.
		if (mS_.Button(new Rect(130f, 190f, 200f, 40f), tS_.text[39], tS_.text[13], mS_.bmpTextures[28], mS_.bmpTextures[29], 20))
		{
			mS_.menuState = 0;
			mS_.ResetScale();
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public virtual void GUI_AboPreis()
	{
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 240f, 600f, 480f));
		mS_.RenderSeite(new Rect(0f, 0f, 600f, 480f), tS_.text[274], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(50f, 100f, 500f, 500f));
		GUI.skin = mS_.guiSkins[0];
		scrollAbopreis = GUI.BeginScrollView(new Rect(0f, 0f, 500f, 310f), scrollAbopreis, new Rect(0f, 0f, 470f, buffer_scroll1));
		int posY = 0;
		int posX = 0;
		int height = 0;
		// Holds the years of qualifying games, one entry per game, so a year can appear several
		// times.
		UnityScript.Lang.Array years = new UnityScript.Lang.Array();
		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");
		gameScript game = default(gameScript);
		foreach (GameObject gameObj in games)
		{
			game = (gameScript)gameObj.GetComponent(typeof(gameScript));
			// A tagged object without a gameScript gives null here, and the field access then
			// throws.
			if (game.veroeffentlicht == true && game.playerGame == true && game.typ == 1)
			{
				years.Push(game.jahr);
			}
		}
		years.Sort();
		// Sort followed by Reverse gives descending order: years 2, 1, 2 become 1, 2, 2 and then
		// 2, 2, 1.
		years.Reverse();
		// lastYear skips repeated years so each year's games are drawn once, and starting at -1
		// lets the first year through. In the example, the second 2 is skipped.
		object lastYear = -1;
		IEnumerator yearEnumerator = UnityRuntimeServices.GetEnumerator(years);
		while (yearEnumerator.MoveNext())
		{
			object year = yearEnumerator.Current;
			if (!RuntimeServices.EqualityOperator(lastYear, year))
			{
				// Each distinct year rescans all games, so the work per frame grows with years
				// times games.
				foreach (GameObject gameObj in games)
				{
					game = (gameScript)gameObj.GetComponent(typeof(gameScript));
					if (game.veroeffentlicht == true && RuntimeServices.EqualityOperator(game.jahr, year) && game.playerGame == true && game.typ == 1)
					{
						GUI.BeginGroup(new Rect(posX + 0, posY + 0, 470f, 100f));
						mS_.Box(new Rect(0f, 0f, 470f, 60f), mS_.bmpTextures[78]);
						mS_.SetBold();
						mS_.Text(new Rect(5f, 0f, 328f, 30f), game.gameName, 18, true, Color.white, Color.black);
						mS_.Text(new Rect(5f, 18f, 328f, 30f), tS_.text[274], 14, false, Color.white, Color.black);
						mS_.Text(new Rect(5f, 35f, 328f, 30f), tS_.text[275], 14, false, Color.white, Color.black);
						mS_.Text(new Rect(205f, 18f, 328f, 30f), RuntimeServices.op_Addition(mS_.GetMoney(game.abopreis), "$"), 14, false, mS_.colors[0], Color.black);
						mS_.Text(new Rect(205f, 35f, 328f, 30f), mS_.GetMoney(game.abos), 14, false, mS_.colors[0], Color.black);
						game.abopreis = mS_.Slider(new Rect(250f, 23f, 180f, 30f), game.abopreis, 1, 10);
						mS_.SetNormal();
						GUI.EndGroup();
						// Rows use a 60 px box and advance by 62.
						posY += 62;
						height += 62;
					}
				}
			}
			lastYear = year;
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		// 335 is added to the measured height, so one row gives 62 + 335 = 397 px against a 310 px
		// view.
		buffer_scroll1 = height + 335;
		GUI.EndGroup();
	}

	public virtual void GUI_Spiel_hosten()
	{
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 240f, 600f, 480f));
		mS_.RenderSeite(new Rect(0f, 0f, 600f, 480f), tS_.text[246], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		mS_.SetBold();
		mS_.TextCenter(new Rect(0f, 80f, 600f, 30f), tS_.text[270], 16f, false, Color.black, Color.black);
		mS_.SetNormal();
		GUI.BeginGroup(new Rect(50f, 130f, 500f, 500f));
		GUI.skin = mS_.guiSkins[0];
		scrollHosten = GUI.BeginScrollView(new Rect(0f, 0f, 500f, 310f), scrollHosten, new Rect(0f, 0f, 470f, buffer_scroll1));
		int posY = 0;
		int posX = 0;
		int height = 0;
		UnityScript.Lang.Array years = new UnityScript.Lang.Array();
		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");
		gameScript game = default(gameScript);
		foreach (GameObject gameObj in games)
		{
			game = (gameScript)gameObj.GetComponent(typeof(gameScript));
			if (game.veroeffentlicht == true && game.playerGame == true && game.typ == 1)
			{
				years.Push(game.jahr);
			}
		}
		years.Sort();
		years.Reverse();
		object lastYear = -1;
		IEnumerator yearEnumerator = UnityRuntimeServices.GetEnumerator(years);
		while (yearEnumerator.MoveNext())
		{
			object year = yearEnumerator.Current;
			if (!RuntimeServices.EqualityOperator(lastYear, year))
			{
				foreach (GameObject gameObj in games)
				{
					game = (gameScript)gameObj.GetComponent(typeof(gameScript));
					if (game.veroeffentlicht == true && RuntimeServices.EqualityOperator(game.jahr, year) && game.playerGame == true && game.typ == 1)
					{
						GUI.BeginGroup(new Rect(posX + 0, posY + 0, 470f, 30f));
						// Clicking a row closes the menu and attaches this game to the room in
						// selectedRoomID. The remaining rows are still drawn this frame.
						if (mS_.ButtonBorder(new Rect(0f, 0f, 470f, 30f), string.Empty, tS_.hints[13], mS_.bmpTextures[78], mS_.bmpTextures[79], 14, 10))
						{
							mS_.ResetScale();
							mS_.menuState = 0;
							HostGame(gameObj, game);
						}
						mS_.SetBold();
						mS_.Text(new Rect(5f, 0f, 328f, 30f), game.gameName, 18, true, Color.white, Color.black);
						mS_.Text(new Rect(350f, 0f, 328f, 30f), mS_.GetDatum(game.jahr, game.monat, game.woche), 18, false, mS_.colors[0], Color.black);
						mS_.SetNormal();
						GUI.EndGroup();
						// The 30 px rows advance by 32.
						posY += 32;
						height += 32;
					}
				}
			}
			lastYear = year;
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		buffer_scroll1 = height + 335;
		GUI.EndGroup();
	}

	/// <summary>
	/// If no object named "ROOM_" plus selectedRoomID exists, for example while selectedRoomID is
	/// still -1, nothing changes.
	/// </summary>
	public virtual void HostGame(GameObject game, gameScript gameScript)
	{
		GameObject roomObject = GameObject.Find(RuntimeServices.op_Addition("ROOM_", selectedRoomID.ToString()));
		if ((bool)roomObject)
		{
			roomScript room = (roomScript)roomObject.GetComponent(typeof(roomScript));
			// The room keeps the game's ID, its GameObject and its gameScript, and BeendeHosting
			// clears all three together.
			room.serverID = gameScript.ID;
			room.host_game = game;
			room.hgS_ = gameScript;
		}
	}

	public virtual void BeendeHosting()
	{
		GameObject roomObject = GameObject.Find(RuntimeServices.op_Addition("ROOM_", selectedRoomID.ToString()));
		if ((bool)roomObject)
		{
			roomScript room = (roomScript)roomObject.GetComponent(typeof(roomScript));
			// -1 matches the no-selection value this script uses for IDs.
			room.serverID = -1;
			room.host_game = null;
			room.hgS_ = null;
		}
	}

	public virtual void Main()
	{
	}
}
