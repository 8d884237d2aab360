/*
 * Draws centred selection panels that list entries from mainScript's feature, genre and themen
 * tables, each with a cost and a point bar, and starts an entry when its row is clicked. A click
 * subtracts the entry's cost from mS_.money and spawns prefabAktiveForschung far out of view. It
 * then calls InitForschung with mS_.forschungsRoomID, a kind code (0 feature, 1 genre, 2 themen),
 * the entry index and its points. Start must run before any GUI_ method, because every panel reads
 * mS_ and tS_. All panels share one scroll position and one content height, buffer_scroll1, which
 * each panel rewrites after drawing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class forschungScript : MonoBehaviour
{
	private mainScript mS_;

	private textScript tS_;

	/// <summary>
	/// Content height for the scroll view. It is written at the end of a panel and read when the
	/// next frame begins the scroll view, so a list that grows or shrinks is resized one frame
	/// late.
	/// </summary>
	private int buffer_scroll1;

	private int buffer_scroll2;

	private int buffer_scroll3;

	private int buffer_scroll4;

	/// <summary>
	/// Shared by all four panels, so switching panels keeps the previous scroll offset.
	/// </summary>
	private Vector2 scroll;

	public GameObject prefabAktiveForschung;

	public virtual void Start()
	{
		// Both components come from the object named "Main". If that object is absent, Find
		// returns null and this line throws.
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
	}

	public virtual void GUI_ForschungFeatures()
	{
		// Outer 600x480 group centred on screen. Every return path must close it with GUI.EndGroup
		// to keep Unity's group stack balanced.
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 240f, 600f, 480f));
		mS_.RenderSeite(new Rect(0f, 0f, 600f, 480f), mS_.tS_.text[77], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		// While the page is still scaling in, only the frame is drawn. The early return ends just
		// the outer group, because the inner group and the scroll view have not been opened yet.
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(50f, 100f, 500f, 500f));
		GUI.skin = mS_.guiSkins[0];
		// The content height comes from the previous frame: with three listed rows it is 3 * 74 +
		// 135 = 357 px, against a 340 px view.
		scroll = GUI.BeginScrollView(new Rect(0f, 0f, 500f, 340f), scroll, new Rect(0f, 0f, 470f, buffer_scroll1));
		int i = 0;
		int posY = 0;
		int posX = 0;
		for (i = 0; i < mS_.anzFeatures; i++)
		{
			// Lists only entries whose value is zero or below and whose exists flag is set.
			// Skipped entries take no space.
			if (mS_.forschung_Features[i] <= 0 && mS_.forschung_FeaturesExist[i] == true)
			{
				// A click closes the menu, subtracts the cost from mS_.money and spawns the prefab
				// at (9999, 9999, 9999), out of view. The row is still drawn for the rest of this
				// frame.
				if (mS_.ButtonBorder(new Rect(posX, posY, 470f, 70f), string.Empty, tS_.hints_features[i], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
				{
					mS_.ResetScale();
					mS_.menuState = 0;
					mS_.money = mS_.money - mS_.forschungsKosten_Features[i];
					GameObject newForschung = (GameObject)UnityEngine.Object.Instantiate(prefabAktiveForschung, new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
					aktiveForschungScript aktiveForschung = (aktiveForschungScript)newForschung.GetComponent(typeof(aktiveForschungScript));
					// Kind code 0 marks a feature, and the entry's own points from
					// forschungsPoints_Features are handed over.
					aktiveForschung.InitForschung(mS_.forschungsRoomID, 0, i, mS_.forschungsPoints_Features[i]);
				}
				if (mS_.bmpFeatures[i])
				{
					mS_.RenderPic(new Rect(posX + 14, posY + 14, 48f, 48f), mS_.bmpFeatures[i]);
				}
				mS_.SetBold();
				mS_.Text(new Rect(posX + 60, posY + 7, 328f, 30f), tS_.features[i], 18, true, Color.white, Color.black);
				mS_.Text(new Rect(posX + 60, posY + 30, 228f, 30f), tS_.text[79], 14, false, Color.black, Color.white);
				mS_.Text(new Rect(posX + 300, posY + 7, 228f, 30f), RuntimeServices.op_Addition(mS_.GetMoney(mS_.forschungsKosten_Features[i]), "$"), 18, false, Color.black, Color.white);
				mS_.SetNormal();
				mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
				mS_.BoxBorder(new Rect(posX + 300, posY + 35, 150f, 20f), mS_.bmpTextures[22], 1);
				mS_.SetColor(Color.white);
				float points = mS_.forschungsPoints_Features[i];
				// The bar width scales points against 2000 over 150 px, so 500 points give 37.5
				// px. More than 2000 points make the fill wider than its 150 px frame.
				float width = 150f * (points / 2000f);
				mS_.BoxBorder(new Rect(posX + 300, posY + 35, width, 20f), mS_.bmpTextures[23], 1);
				mS_.TextCenter(new Rect(posX + 300, posY + 35, 150f, 20f), mS_.forschungsPoints_Features[i].ToString(), 14f, true, Color.white, Color.black);
				// Rows are 70 px tall and advance by 74, leaving a 4 px gap.
				posY += 74;
			}
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		// Stored for the next frame's scroll view; an empty list still yields 135.
		buffer_scroll1 = posY + 135;
		GUI.EndGroup();
	}

	/// <summary>
	/// Same layout and click handling as GUI_ForschungFeatures, applied to the genre tables with
	/// kind code 1. Unlike features, the icon from bmpGenres is drawn without a null check, and the
	/// text starts 10 px further right.
	/// </summary>
	public virtual void GUI_ForschungGenres()
	{
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 240f, 600f, 480f));
		mS_.RenderSeite(new Rect(0f, 0f, 600f, 480f), mS_.tS_.text[76], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(50f, 100f, 500f, 500f));
		GUI.skin = mS_.guiSkins[0];
		scroll = GUI.BeginScrollView(new Rect(0f, 0f, 500f, 340f), scroll, new Rect(0f, 0f, 470f, buffer_scroll1));
		int i = 0;
		int posY = 0;
		int posX = 0;
		for (i = 0; i < mS_.anzGenres; i++)
		{
			if (mS_.forschung_Genre[i] <= 0 && mS_.forschung_GenreExist[i] == true)
			{
				if (mS_.ButtonBorder(new Rect(posX, posY, 470f, 70f), string.Empty, tS_.hints_genres[i], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
				{
					mS_.ResetScale();
					mS_.menuState = 0;
					mS_.money = mS_.money - mS_.forschungsKosten_Genre[i];
					GameObject newForschung = (GameObject)UnityEngine.Object.Instantiate(prefabAktiveForschung, new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
					aktiveForschungScript aktiveForschung = (aktiveForschungScript)newForschung.GetComponent(typeof(aktiveForschungScript));
					aktiveForschung.InitForschung(mS_.forschungsRoomID, 1, i, mS_.forschungsPoints_Genre[i]);
				}
				mS_.RenderPic(new Rect(posX + 14, posY + 14, 42f, 42f), mS_.bmpGenres[i]);
				mS_.SetBold();
				mS_.Text(new Rect(posX + 70, posY + 7, 228f, 30f), tS_.genres[i], 18, true, Color.white, Color.black);
				mS_.Text(new Rect(posX + 70, posY + 30, 228f, 30f), tS_.text[79], 14, false, Color.black, Color.white);
				mS_.Text(new Rect(posX + 300, posY + 7, 228f, 30f), RuntimeServices.op_Addition(mS_.GetMoney(mS_.forschungsKosten_Genre[i]), "$"), 18, false, Color.black, Color.white);
				mS_.SetNormal();
				mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
				mS_.BoxBorder(new Rect(posX + 300, posY + 35, 150f, 20f), mS_.bmpTextures[22], 1);
				mS_.SetColor(Color.white);
				float points = mS_.forschungsPoints_Genre[i];
				float width = 150f * (points / 2000f);
				mS_.BoxBorder(new Rect(posX + 300, posY + 35, width, 20f), mS_.bmpTextures[23], 1);
				mS_.TextCenter(new Rect(posX + 300, posY + 35, 150f, 20f), mS_.forschungsPoints_Genre[i].ToString(), 14f, true, Color.white, Color.black);
				posY += 74;
			}
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		buffer_scroll1 = posY + 135;
		GUI.EndGroup();
	}

	/// <summary>
	/// Variant for themen: rows are filtered only by forschung_themen, and every row shows the same
	/// hint tS_.hints[43] and the same icon. A fixed 50 points is passed with kind code 2.
	/// </summary>
	public virtual void GUI_ForschungThemen()
	{
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 240f, 600f, 480f));
		mS_.RenderSeite(new Rect(0f, 0f, 600f, 480f), mS_.tS_.text[78], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(50f, 100f, 500f, 500f));
		GUI.skin = mS_.guiSkins[0];
		scroll = GUI.BeginScrollView(new Rect(0f, 0f, 500f, 340f), scroll, new Rect(0f, 0f, 470f, buffer_scroll1));
		int i = 0;
		int posY = 0;
		int posX = 0;
		for (i = 0; i < mS_.anzThemen; i++)
		{
			if (mS_.forschung_themen[i] <= 0)
			{
				if (mS_.ButtonBorder(new Rect(posX, posY, 470f, 70f), string.Empty, tS_.hints[43], mS_.bmpTextures[106], mS_.bmpTextures[107], 14, 15))
				{
					mS_.ResetScale();
					mS_.menuState = 0;
					mS_.money = mS_.money - mS_.forschungsKosten_themen[i];
					GameObject newForschung = (GameObject)UnityEngine.Object.Instantiate(prefabAktiveForschung, new Vector3(9999f, 9999f, 9999f), Quaternion.identity);
					aktiveForschungScript aktiveForschung = (aktiveForschungScript)newForschung.GetComponent(typeof(aktiveForschungScript));
					aktiveForschung.InitForschung(mS_.forschungsRoomID, 2, i, 50);
				}
				mS_.RenderPic(new Rect(posX + 14, posY + 14, 40f, 40f), mS_.bmpTextures[18]);
				mS_.SetBold();
				mS_.Text(new Rect(posX + 70, posY + 7, 228f, 30f), tS_.themen[i], 18, true, Color.white, Color.black);
				mS_.Text(new Rect(posX + 70, posY + 30, 228f, 30f), tS_.text[79], 14, false, Color.black, Color.white);
				mS_.Text(new Rect(posX + 300, posY + 7, 228f, 30f), RuntimeServices.op_Addition(mS_.GetMoney(mS_.forschungsKosten_themen[i]), "$"), 18, false, Color.black, Color.white);
				mS_.SetNormal();
				mS_.SetColor(new Color(0.4f, 0.4f, 0.4f, 0.5f));
				mS_.BoxBorder(new Rect(posX + 300, posY + 35, 150f, 20f), mS_.bmpTextures[22], 1);
				mS_.SetColor(Color.white);
				float points = 50f;
				// With the fixed 50 points, the bar is 150 * 50 / 2000 = 3.75 px wide.
				float width = 150f * (points / 2000f);
				mS_.BoxBorder(new Rect(posX + 300, posY + 35, width, 20f), mS_.bmpTextures[23], 1);
				mS_.TextCenter(new Rect(posX + 300, posY + 35, 150f, 20f), "50", 14f, true, Color.white, Color.black);
				posY += 74;
			}
		}
		GUI.EndScrollView();
		GUI.EndGroup();
		buffer_scroll1 = posY + 135;
		GUI.EndGroup();
	}

	/// <summary>
	/// Draws the page frame and an empty scroll view; no rows are listed.
	/// </summary>
	public virtual void GUI_ForschungRooms()
	{
		GUI.BeginGroup(new Rect(Screen.width * 0.5f - 300f, Screen.height * 0.5f - 240f, 600f, 480f));
		mS_.RenderSeite(new Rect(0f, 0f, 600f, 480f), mS_.tS_.text[75], 0, -2, -2, mS_.bmpTextures[20], string.Empty);
		if (mS_.sideScale < 0.9f)
		{
			GUI.EndGroup();
			return;
		}
		GUI.BeginGroup(new Rect(50f, 100f, 500f, 500f));
		GUI.skin = mS_.guiSkins[0];
		// Here buffer_scroll1 serves as the content width, with zero height. The value stored
		// below is always 135, which the next panel opened reads as its first-frame height.
		scroll = GUI.BeginScrollView(new Rect(0f, 0f, 500f, 300f), scroll, new Rect(0f, 0f, buffer_scroll1, 0f));
		int height = 0;
		GUI.EndScrollView();
		GUI.EndGroup();
		buffer_scroll1 = height + 135;
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
