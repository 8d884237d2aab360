/*
 * Runs a dialog for creating a new engine: CreateEngine spawns an engine object from a prefab,
 * marks it as eigenproduktion and imBesitz, and opens the dialog, returning the engine's ID.
 * UpdateGUI then draws one of three pages, chosen by menuState. The main page edits the name,
 * opens the genre and feature pickers, and either starts development, deducting devKosten from
 * mS_.money, or destroys the engine. The genre and feature pages write their choices into the
 * shared engine reference eS_, and feature changes trigger CalculateDevCosts so the cost shown in
 * every page header stays current.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public partial class neueEngineScript : MonoBehaviour
{
	public neueEngineScript()
	{
		this.amountString = "10000";
	}

	private mainScript mS_;

	private textScript tS_;

	/// <summary>
	/// Page selector for UpdateGUI: 1 is the main page, 2 the genre list, 3 the feature list; 0 and
	/// any other value draw nothing.
	/// </summary>
	private int menuState;

	/// <summary>
	/// Scroll position of the feature list, kept in a field so it survives between GUI passes.
	/// </summary>
	private Vector2 scrollFeatures = new Vector2(0f, 0f);

	/// <summary>
	/// Content height of the feature scroll view. It is measured while drawing, so each pass uses
	/// the height from the previous pass.
	/// </summary>
	private int buffer_scroll1;

	private int buffer_scroll2;

	private int buffer_scroll3;

	private int buffer_scroll4;

	[HideInInspector]
	public GameObject engine;

	[HideInInspector]
	public engineScript eS_;

	private string amountString;

	private int amount;

	/// <summary>
	/// State of the select-all button on the feature page. It flips on each click and is reset to
	/// false for every new engine.
	/// </summary>
	private bool enableAllFeatures;

	public virtual void Start()
	{
		// Every other method dereferences mS_ and tS_, so this component needs mainScript and
		// textScript on the same GameObject, and Start must have run first.
		this.mS_ = (mainScript)this.GetComponent(typeof(mainScript));
		this.tS_ = (textScript)this.GetComponent(typeof(textScript));
	}

	public virtual int CreateEngine(int roomID)
	{
		// The dialog opens on the main page with select-all off, and the main script's own
		// menuState is set to 32 until the dialog's start or cancel button sets it back to 0.
		this.menuState = 1;
		this.enableAllFeatures = false;
		this.mS_.menuState = 32;
		this.mS_.engineNummer = this.mS_.engineNummer + 1;
		// The engine is instantiated from prefabs[1] at (9999, 9999, 9999) with no rotation. Its
		// engineScript must exist for the following lines.
		this.engine = (GameObject)UnityEngine.Object.Instantiate(this.mS_.prefabs[1], new Vector3(9999, 9999, 9999), Quaternion.identity);
		this.eS_ = (engineScript)this.engine.GetComponent(typeof(engineScript));
		this.eS_.InitNewEngine(roomID);
		this.eS_.eigenproduktion = true;
		this.eS_.imBesitz = true;
		// The ID is read after InitNewEngine has run, so it is whatever that call assigned.
		return this.eS_.ID;
	}

	public virtual void UpdateGUI()
	{
		switch (this.menuState)
		{
		case 0:
		default:
			return;
		case 1:
			this.GUI_Seite1();
			return;
		case 2:
			this.GUI_Genre();
			return;
		case 3:
			this.GUI_Features();
			return;
		}
	}

	public virtual void GUI_Seite1()
	{
		// Unity's bool conversion is false for null or destroyed objects, so after cancel sets eS_
		// to null every page returns early and draws nothing.
		if (!this.eS_)
		{
			return;
		}
		// The group is 400 by 460 and centred on screen: its origin is half the screen size minus
		// half its own size.
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 200, Screen.height * 0.5f - 230, 400, 460));
		this.mS_.RenderSeite(new Rect(0, 0, 400, 460), this.tS_.text[1], -1, -2, -2, null, this.tS_.text[30] + " " + this.mS_.GetMoney(this.eS_.devKosten) + "$");
		// Controls appear only once mS_.sideScale reaches 0.9. Both branches call EndGroup, which
		// keeps BeginGroup and EndGroup balanced.
		if (this.mS_.sideScale >= 0.9f)
		{
			GUI.BeginGroup(new Rect(70, 80, 260, 200));
			GUI.skin = this.mS_.guiSkins[0];
			// The engine name is edited in place and capped at 25 characters.
			this.eS_.engineName = GUI.TextField(new Rect(0, 0, 258, 50), this.eS_.engineName, 25);
			string genreName = this.tS_.text[116];
			// A genre of -1 means none is chosen, so the button shows placeholder text instead of
			// indexing tS_.genres.
			if (this.eS_.genre > -1)
			{
				genreName = this.tS_.genres[this.eS_.genre];
			}
			if (this.mS_.Button(new Rect(0, 60, 258, 50), genreName, this.tS_.text[118], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 16))
			{
				this.menuState = 2;
				this.mS_.ResetScale();
			}
			if (this.eS_.genre > -1 && this.mS_.bmpGenres[this.eS_.genre])
			{
				this.mS_.RenderPic(new Rect(9, 69, 32, 32), this.mS_.bmpGenres[this.eS_.genre]);
			}
			if (this.mS_.Button(new Rect(0, 120, 258, 50), this.tS_.text[117] + " (" + this.eS_.AmountFeatures() + ")", this.tS_.text[29], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 16))
			{
				this.menuState = 3;
				this.mS_.ResetScale();
			}
			GUI.EndGroup();
			if (this.mS_.Button(new Rect(86, 300, 228, 40), this.tS_.text[32], this.tS_.hints[24], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 20))
			{
				// Development can start only with a genre chosen. Without one, the click goes to
				// the genre page. On start, devKosten is deducted after StartDevelopment and both
				// menu states return to 0.
				if (this.eS_.genre > -1)
				{
					this.eS_.StartDevelopment();
					this.mS_.money = this.mS_.money - this.eS_.devKosten;
					this.menuState = 0;
					this.mS_.menuState = 0;
				}
				else
				{
					this.menuState = 2;
				}
				this.mS_.ResetScale();
			}
			if (this.mS_.Button(new Rect(86, 350, 228, 40), this.tS_.text[47], this.tS_.hints[8], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 20))
			{
				// Cancel destroys the spawned engine and clears both references, so the null
				// guards on every page stop further drawing.
				UnityEngine.Object.Destroy(this.engine);
				this.engine = null;
				this.eS_ = null;
				this.menuState = 0;
				this.mS_.menuState = 0;
				this.mS_.ResetScale();
			}
			GUI.EndGroup();
		}
		else
		{
			GUI.EndGroup();
		}
	}

	public virtual void GUI_Genre()
	{
		if (!this.eS_)
		{
			return;
		}
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 280, 600, 560));
		this.mS_.RenderSeite(new Rect(0, 0, 600, 560), this.tS_.text[1], -1, -2, -2, this.mS_.bmpTextures[20], this.tS_.text[30] + " " + this.mS_.GetMoney(this.eS_.devKosten) + "$");
		if (this.mS_.sideScale >= 0.9f)
		{
			GUI.BeginGroup(new Rect(50, 150, 500, 560));
			int i = 0;
			int count = 0;
			int xPos = 0;
			int yPos = 0;
			// Only genres 0 to 15 with forschung_Genre above 0 are listed, two per row. x steps by
			// 255, and after the second button x resets and y grows by 41, so the third listed
			// genre sits at (0, 41).
			for (i = 0; i <= 15; i++)
			{
				if (this.mS_.forschung_Genre[i] <= 0)
				{
					continue;
				}
				if (this.mS_.ButtonColor(new Rect(xPos, yPos, 250, 40), this.tS_.genres[i], this.tS_.hints_genres[i], this.mS_.bmpTextures[24], this.mS_.bmpTextures[22], 18, Color.white))
				{
					this.eS_.genre = i;
					this.menuState = 1;
					this.mS_.ResetScale();
				}
				if (this.mS_.bmpGenres[i])
				{
					this.mS_.RenderPic(new Rect(4 + xPos, 4 + yPos, 32, 32), this.mS_.bmpGenres[i]);
				}
				GUI.BeginGroup(new Rect(214 + xPos, 4 + yPos, 100, 100));
				// Three star slots sit at (8,0), (0,16) and (16,16). Slots above the rating get
				// texture 52 and slots at or below it get 53. For example, a rating of 2 fills the
				// top and left slots and leaves the right one empty.
				if (this.mS_.stars_Genre[i] < 1)
				{
					this.mS_.RenderPic(new Rect(8, 0, 16, 16), this.mS_.bmpTextures[52]);
				}
				if (this.mS_.stars_Genre[i] < 2)
				{
					this.mS_.RenderPic(new Rect(0, 16, 16, 16), this.mS_.bmpTextures[52]);
				}
				if (this.mS_.stars_Genre[i] < 3)
				{
					this.mS_.RenderPic(new Rect(16, 16, 16, 16), this.mS_.bmpTextures[52]);
				}
				if (this.mS_.stars_Genre[i] > 0)
				{
					this.mS_.RenderPic(new Rect(8, 0, 16, 16), this.mS_.bmpTextures[53]);
				}
				if (this.mS_.stars_Genre[i] > 1)
				{
					this.mS_.RenderPic(new Rect(0, 16, 16, 16), this.mS_.bmpTextures[53]);
				}
				if (this.mS_.stars_Genre[i] > 2)
				{
					this.mS_.RenderPic(new Rect(16, 16, 16, 16), this.mS_.bmpTextures[53]);
				}
				GUI.EndGroup();
				count += 1;
				xPos += 255;
				if (count <= 1)
				{
					continue;
				}
				count = 0;
				yPos += 41;
				xPos = 0;
			}
			GUI.EndGroup();
			this.mS_.TextCenter(new Rect(0, 100, 600, 30), this.tS_.text[118], 17f, false, Color.black, Color.black);
			if (this.mS_.Button(new Rect(190, 490, 228, 40), this.tS_.text[47], this.tS_.hints[8], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 20))
			{
				this.menuState = 1;
				this.mS_.ResetScale();
			}
			GUI.EndGroup();
		}
		else
		{
			GUI.EndGroup();
		}
	}

	public virtual void GUI_Features()
	{
		if (!this.eS_)
		{
			return;
		}
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300, Screen.height * 0.5f - 260, 600, 520));
		this.mS_.RenderSeite(new Rect(0, 0, 600, 520), this.tS_.text[1], -1, -2, -2, null, this.tS_.text[30] + " " + this.mS_.GetMoney(this.eS_.devKosten) + "$");
		if (this.mS_.sideScale >= 0.9f)
		{
			this.mS_.TextCenter(new Rect(0, 70, 600, 30), this.tS_.text[29], 18f, false, Color.black, Color.black);
			GUI.BeginGroup(new Rect(35, 100, 530, 500));
			GUI.skin = this.mS_.guiSkins[0];
			// The view is 530 by 310. Its content height comes from buffer_scroll1, measured on
			// the previous pass.
			this.scrollFeatures = GUI.BeginScrollView(new Rect(0, 0, 530, 310), this.scrollFeatures, new Rect(0, 0, 250, this.buffer_scroll1));
			int i = 0;
			int count = 0;
			int yPos = 0;
			int xPos = 0;
			int scrollY = 0;
			Texture2D farbe = null;
			this.mS_.Box(new Rect(0, yPos, 505, 20), this.mS_.bmpTextures[60]);
			this.mS_.SetBold();
			this.mS_.Text(new Rect(5, yPos, 505, 20), this.tS_.text[33], 15, false, Color.white, Color.black);
			this.mS_.SetNormal();
			yPos += 25;
			scrollY += 25;
			// Features are drawn in three headed sections in the order 20–29, 30–40, then 0–19,
			// and only features with forschung_Features above 0 appear. Rows break before drawing,
			// so a new row starts only when a third item exists.
			for (i = 20; i <= 29; i++)
			{
				if (this.mS_.forschung_Features[i] <= 0)
				{
					continue;
				}
				if (count > 1)
				{
					count = 0;
					yPos += 46;
					xPos = 0;
				}
				if (this.eS_.features[i])
				{
					farbe = this.mS_.bmpTextures[23];
				}
				else
				{
					farbe = this.mS_.bmpTextures[24];
				}
				// Background texture 23 marks a selected feature and 24 an unselected one. The
				// check mark at the right uses 26 or 27 in the same way.
				if (this.mS_.ButtonColor(new Rect(xPos, yPos, 250, 40), string.Empty, this.tS_.hints_features[i], farbe, this.mS_.bmpTextures[22], 13, Color.white))
				{
					if (!this.eS_.features[i])
					{
						this.eS_.features[i] = true;
					}
					else
					{
						this.eS_.features[i] = false;
					}
					// After any toggle, features 20 and 30 are forced back to true, so clicking
					// them cannot deselect them. Costs are then recalculated.
					this.eS_.features[20] = true;
					this.eS_.features[30] = true;
					this.eS_.CalculateDevCosts();
				}
				if (this.mS_.bmpFeatures[i])
				{
					this.mS_.RenderPic(new Rect(5 + xPos, 5 + yPos, 34, 34), this.mS_.bmpFeatures[i]);
				}
				this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[25]);
				if (this.eS_.features[i])
				{
					this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[26]);
				}
				else
				{
					this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[27]);
				}
				this.mS_.SetBold();
				this.mS_.TextCenter(new Rect(xPos, yPos - 8, 250, 40), this.tS_.features[i], 13f, true, Color.white, Color.black);
				this.mS_.TextCenter(new Rect(xPos, yPos + 8, 250, 40), this.mS_.GetMoney(this.mS_.featuresCosts[i]) + "$", 15f, false, Color.black, Color.black);
				this.mS_.SetNormal();
				count += 1;
				xPos += 255;
				// scrollY grows by 23 per item rather than by 46 per row. Two items per row give
				// 46 a row, so for 3 items yPos rises 46 but scrollY rises 69.
				scrollY += 23;
			}
			// Each section ends by resetting the row position and leaving a 60-pixel gap before
			// the next header.
			count = 0;
			xPos = 0;
			yPos += 60;
			scrollY += 60;
			this.mS_.Box(new Rect(0, yPos, 505, 20), this.mS_.bmpTextures[60]);
			this.mS_.SetBold();
			this.mS_.Text(new Rect(5, yPos, 505, 20), this.tS_.text[34], 15, false, Color.white, Color.black);
			this.mS_.SetNormal();
			yPos += 25;
			scrollY += 25;
			for (i = 30; i <= 40; i++)
			{
				if (this.mS_.forschung_Features[i] <= 0)
				{
					continue;
				}
				if (count > 1)
				{
					count = 0;
					yPos += 46;
					xPos = 0;
				}
				if (this.eS_.features[i])
				{
					farbe = this.mS_.bmpTextures[23];
				}
				else
				{
					farbe = this.mS_.bmpTextures[24];
				}
				// Same toggle rules as the first section: features 20 and 30 stay forced on and
				// costs are recalculated.
				if (this.mS_.ButtonColor(new Rect(xPos, yPos, 250, 40), string.Empty, this.tS_.hints_features[i], farbe, this.mS_.bmpTextures[22], 13, Color.white))
				{
					if (!this.eS_.features[i])
					{
						this.eS_.features[i] = true;
					}
					else
					{
						this.eS_.features[i] = false;
					}
					this.eS_.features[20] = true;
					this.eS_.features[30] = true;
					this.eS_.CalculateDevCosts();
				}
				if (this.mS_.bmpFeatures[i])
				{
					this.mS_.RenderPic(new Rect(5 + xPos, 5 + yPos, 34, 34), this.mS_.bmpFeatures[i]);
				}
				this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[25]);
				if (this.eS_.features[i])
				{
					this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[26]);
				}
				else
				{
					this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[27]);
				}
				this.mS_.SetBold();
				this.mS_.TextCenter(new Rect(xPos, yPos - 8, 250, 40), this.tS_.features[i], 13f, true, Color.white, Color.black);
				this.mS_.TextCenter(new Rect(xPos, yPos + 8, 250, 40), this.mS_.GetMoney(this.mS_.featuresCosts[i]) + "$", 15f, false, Color.black, Color.black);
				this.mS_.SetNormal();
				count += 1;
				xPos += 255;
				scrollY += 23;
			}
			count = 0;
			xPos = 0;
			yPos += 60;
			scrollY += 60;
			this.mS_.Box(new Rect(0, yPos, 505, 20), this.mS_.bmpTextures[60]);
			this.mS_.SetBold();
			this.mS_.Text(new Rect(5, yPos, 505, 20), this.tS_.text[35], 15, false, Color.white, Color.black);
			this.mS_.SetNormal();
			yPos += 25;
			scrollY += 25;
			// The last section covers features 0 to 19 with the same two-per-row layout and toggle
			// rules.
			for (i = 0; i <= 19; i++)
			{
				if (this.mS_.forschung_Features[i] <= 0)
				{
					continue;
				}
				if (count > 1)
				{
					count = 0;
					yPos += 46;
					xPos = 0;
				}
				if (this.eS_.features[i])
				{
					farbe = this.mS_.bmpTextures[23];
				}
				else
				{
					farbe = this.mS_.bmpTextures[24];
				}
				if (this.mS_.ButtonColor(new Rect(xPos, yPos, 250, 40), string.Empty, this.tS_.hints_features[i], farbe, this.mS_.bmpTextures[22], 13, Color.white))
				{
					if (!this.eS_.features[i])
					{
						this.eS_.features[i] = true;
					}
					else
					{
						this.eS_.features[i] = false;
					}
					this.eS_.features[20] = true;
					this.eS_.features[30] = true;
					this.eS_.CalculateDevCosts();
				}
				if (this.mS_.bmpFeatures[i])
				{
					this.mS_.RenderPic(new Rect(5 + xPos, 5 + yPos, 34, 34), this.mS_.bmpFeatures[i]);
				}
				this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[25]);
				if (this.eS_.features[i])
				{
					this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[26]);
				}
				else
				{
					this.mS_.RenderPic(new Rect(227 + xPos, 4 + yPos, 20, 20), this.mS_.bmpTextures[27]);
				}
				this.mS_.SetBold();
				this.mS_.TextCenter(new Rect(xPos, yPos - 8, 250, 40), this.tS_.features[i], 13f, true, Color.white, Color.black);
				this.mS_.TextCenter(new Rect(xPos, yPos + 8, 250, 40), this.mS_.GetMoney(this.mS_.featuresCosts[i]) + "$", 15f, false, Color.black, Color.black);
				this.mS_.SetNormal();
				count += 1;
				xPos += 255;
				scrollY += 23;
			}
			GUI.EndScrollView();
			GUI.EndGroup();
			// The measured height plus 23 padding is stored for the next pass's scroll view.
			this.buffer_scroll1 = scrollY + 23;
			if (this.mS_.Button(new Rect(190, 420, 228, 35), this.tS_.text[291], this.tS_.hints[13], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 13))
			{
				// The first click selects every researched feature from 0 up to anzFeatures. The
				// next click clears all of them and then forces 20 and 30 back on. Costs are
				// recalculated either way.
				if (!this.enableAllFeatures)
				{
					this.enableAllFeatures = true;
					i = 0;
					while (i < this.mS_.anzFeatures)
					{
						if (this.mS_.forschung_Features[i] > 0)
						{
							this.eS_.features[i] = true;
						}
						i++;
					}
				}
				else
				{
					this.enableAllFeatures = false;
					i = 0;
					while (i < this.mS_.anzFeatures)
					{
						this.eS_.features[i] = false;
						i++;
					}
					this.eS_.features[20] = true;
					this.eS_.features[30] = true;
				}
				this.eS_.CalculateDevCosts();
			}
			// The confirm button only returns to the main page. The feature choices are already
			// written into eS_.
			if (this.mS_.Button(new Rect(190, 460, 228, 40), this.tS_.text[39], this.tS_.hints[13], this.mS_.bmpTextures[28], this.mS_.bmpTextures[29], 20))
			{
				this.menuState = 1;
				this.mS_.ResetScale();
			}
			GUI.EndGroup();
		}
		else
		{
			GUI.EndGroup();
		}
	}

	public virtual void Main()
	{
	}
}
