/*
 * Tests of building: rooms and objects placed and refused, objects moved and sold, rooms torn
 * down, a room's project cancelled, escape, camera and views, and a move to another office. Every
 * test begins with NeuesSpiel or NeuesSpielBeschleunigt, which hand back the mainScript the
 * assertions read. The test then acts only through UnityPlayer input (keys, mouse, clicks by text
 * or tooltip) and the Spiel helpers, and checks the game's fields, scene objects and on-screen
 * text. Most tests use the same room, BaueRaum(0, 1, 1, 4, 4, 2, 4), whose first argument is the
 * room type, as the check on r.typ shows.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BauenTests : Spiel
{
	/// <summary>
	/// GameObject converts to bool, so a name that Find can't resolve gives false rather than
	/// throwing.
	/// </summary>
	static bool Gibt(string name) { return GameObject.Find(name); }

	[Fact]
	public void J14_J15_RaumBauenUndObjektStellen()
	{
		mainScript mS_ = NeuesSpiel();
		long geld = mS_.money;
		roomScript r = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		// On failure the message is the numbered screen dump from ScreenText, so the GUI at that
		// moment can be read in the test output.
		Assert.True(r != null, UnityPlayer.ScreenText());
		Assert.Equal(0, r.typ);
		Assert.Equal(0, mS_.menuState);
	}

	[Fact]
	public void J16_ObjektVerschiebenUndVerkaufen()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript r = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		objectScript o = StelleObjekt(1, 2, 2);
		string name = o.name;
		// F10 switches on grabObjects; the five frames let the game take up the key before the
		// flag is checked.
		UnityPlayer.Key("F10");
		UnityPlayer.Frames(5);
		Assert.True(mS_.grabObjects);
		// Point aims the mouse at world cell (2, 2), where the desk stands; the three frames let
		// the game see the hover before Down and Up click it, as ClickButton does too.
		UnityPlayer.Point(2, 2);
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Up();
		UnityPlayer.Frames(10);
		// Picking up the object puts the game in menuState 2 and removes the placed GameObject, so
		// its old name is no longer found.
		Assert.Equal(2, mS_.menuState);
		Assert.False(Gibt(name));
		UnityPlayer.Point(3, 3);
		UnityPlayer.Frames(10);
		UnityPlayer.Down();
		UnityPlayer.Up();
		UnityPlayer.Frames(10);
		Assert.Equal(0, mS_.menuState);
		// Single fails unless exactly one object is tagged "Object", so the drop must not leave a
		// copy behind.
		objectScript o2 = GameObject.FindGameObjectsWithTag("Object").Select(g => g.GetComponent<objectScript>()).Single();
		Assert.Equal(3, o2.posX);
		Assert.Equal(r.ID, o2.roomID);
		long geld = mS_.money;
		// A click on the placed object opens its menu; the fifteen frames give the menu time to
		// draw before "Objekt verkaufen" is searched for.
		UnityPlayer.Point(3, 3);
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Up();
		UnityPlayer.Frames(15);
		KlickMaus("Objekt verkaufen");
		Assert.Equal(0, mS_.menuState);
		// The refund is half the price by integer division: with preisObjects[0] = 501 the money
		// would rise by 250.
		Assert.Equal(geld + mS_.boS_.preisObjects[0] / 2, mS_.money);
		UnityPlayer.Frames(5);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Object"));
	}

	[Fact]
	public void J17_RaumMenueUndAbreissen()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript r = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		StelleObjekt(1, 2, 2);
		string name = r.name;
		long geld = mS_.money;
		// roomHints[0] is the room's tooltip, so this click opens the menu of the room just built.
		KlickMaus(mS_.tS_.roomHints[0]);
		KlickMaus("Klicken um diesen Raum abzureißen.");
		// The demolish button leads to menuState 36, the page that asks "Willst du wirklich den
		// Raum abreissen?".
		Assert.Equal(36, mS_.menuState);
		Assert.True(UnityPlayer.HasText("Willst du wirklich den Raum abreissen?"));
		KlickMaus("Ja");
		Assert.Equal(0, mS_.menuState);
		// Only half the desk's price comes back here; mapArray[2, 2] back at 0 shows that the
		// room's floor cells are released.
		Assert.Equal(geld + mS_.boS_.preisObjects[0] / 2, mS_.money);
		Assert.False(Gibt(name));
		Assert.Equal(0, mS_.mapArray[2, 2]);
	}

	[Fact]
	public void J15_Platzregeln_Ueberlappend_UndNurAnDerWand()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript r = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		long geld = mS_.money;
		Assert.NotNull(StelleObjekt(1, 2, 2));
		// A second object on a taken cell is refused, and the money check below shows that only
		// one price was charged.
		Assert.Null(StelleObjekt(1, 2, 2));
		Assert.Equal(geld - mS_.boS_.preisObjects[0], mS_.money);
		// Type 29 inside the room at (3, 3) is refused, yet at (4, 2) on the room's edge it is
		// accepted.
		Assert.Null(StelleObjekt(29, 3, 3));
		// The wall starts below ground level; the desk on that lowered wall must still be refused.
		Assert.True(GameObject.Find("WALL_" + r.ID).transform.position.y < 0);
		Assert.Null(StelleObjekt(1, 4, 3));	// a desk on the lowered wall
		Assert.NotNull(StelleObjekt(29, 4, 2));
		// Prices are indexed by type minus one: type 1 costs preisObjects[0] and type 29 costs
		// preisObjects[28].
		Assert.Equal(geld - mS_.boS_.preisObjects[0] - mS_.boS_.preisObjects[28], mS_.money);
	}

	[Fact]
	public void J15_SpezialobjektNurEinmal()
	{
		// Type 59 is placed first through StelleObjekt; a second one is then tried through the F2
		// list.
		mainScript mS_ = NeuesSpielBeschleunigt();
		Assert.NotNull(BaueRaum(1, 1, 1, 4, 4, 2, 4));
		// The unlock flags are set directly rather than earned by playing.
		mS_.freischaltungEngine = mS_.freischaltungDevKits = mS_.freischaltungLizenz = true;
		Assert.NotNull(StelleObjekt(59, 3, 3));
		UnityPlayer.Key("F2");
		UnityPlayer.Frames(15);
		ScrolleZu(mS_.tS_.objectHints[58]);
		KlickMaus(mS_.tS_.objectHints[58]);
		// The second type 59 is refused with menuState 14 and the message text[216], and the scene
		// still holds just one of them.
		Assert.Equal(14, mS_.menuState);
		Assert.Equal(mS_.tS_.text[216], mS_.eventString);
		Assert.Single(GameObject.FindGameObjectsWithTag("Object"), o => o.GetComponent<objectScript>().typ == 59);
	}

	[Fact]
	public void J17_ProjektDesRaumsAbbrechen()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript r = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		gameScript spiel = EntwickleSpiel(r);
		// hints[32] is the room option that leads to menuState 101; the answer text[60] keeps the
		// room's work, text[61] drops it.
		RaumOption(r, mS_.tS_.hints[32]);
		Assert.Equal(101, mS_.menuState);
		Klick(mS_.tS_.text[60]);
		Assert.Equal(0, mS_.menuState);
		Assert.NotEqual(-1, r.workID);
		RaumOption(r, mS_.tS_.hints[32]);
		Klick(mS_.tS_.text[61]);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(-1, r.workID);
		// Once the project is cancelled, the gameScript object is destroyed and so converts to
		// false.
		Assert.False(spiel);
	}

	[Fact]
	public void Raumregeln_GesperrterTyp_ZuKlein_Ueberlappend_WerdenAbgelehnt()
	{
		mainScript mS_ = NeuesSpiel();
		long geld = mS_.money;
		// the head office (type 1) can't be built in the garage, research (2) is still locked
		UnityPlayer.Key("F1");
		UnityPlayer.Frames(15);
		// Neither roomHints[1] nor roomHints[2] may open the page that shows text[48], which
		// roomHints[0] opens in the escape test.
		KlickMaus(mS_.tS_.roomHints[1]);
		KlickMaus(mS_.tS_.roomHints[2]);
		Assert.False(UnityPlayer.HasText(mS_.tS_.text[48]));
		KlickMaus("Abbrechen");
		// too small (the walls leave no floor) and overlapping: "Akzeptieren" does nothing
		Assert.Null(BaueRaum(6, 1, 1, 2, 4, 1, 4));
		// The refused build leaves the game in menuState 1, so two "Abbrechen" clicks are needed
		// to get back to 0.
		Assert.Equal(1, mS_.menuState);
		KlickMaus("Abbrechen");
		KlickMaus("Abbrechen");
		Assert.Equal(0, mS_.menuState);
		Assert.NotNull(BaueRaum(6, 1, 1, 4, 4, 2, 4));
		// This room reaches into the one built just before it, so it is refused.
		Assert.Null(BaueRaum(6, 4, 1, 7, 4, 5, 4));
		// Only the one room that was built is charged (plus the fixed 9 * 500), so the refused
		// attempts cost nothing.
		Assert.Equal(geld - mS_.brS_.preisRooms[6] - 9 * 500, mS_.money);
	}

	[Fact]
	public void EscapeSchliesstDieSeiteUndVerfaelltSonst()
	{
		mainScript mS_ = NeuesSpiel();
		UnityPlayer.Key("F1");
		UnityPlayer.Frames(15);
		// Escape closes the page that F1 opened.
		UnityPlayer.Key("escape");
		Assert.Equal(0, mS_.menuState);
		// A second escape with no page open must not carry over to the page that F1 opens next, so
		// that page still works.
		UnityPlayer.Key("escape");
		UnityPlayer.Key("F1");
		UnityPlayer.Frames(15);
		KlickMaus(mS_.tS_.roomHints[0]);
		Assert.True(UnityPlayer.HasText(mS_.tS_.text[48]));
	}

	[Fact]
	public void J13_KameraUndAnsichten()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript r = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		Transform kamera = GameObject.Find("Camera").transform;
		Vector3 vorher = kamera.position;
		UnityPlayer.Key("right", 20);
		Assert.NotEqual(vorher, kamera.position);
		Camera c = kamera.GetComponent<Camera>();
		// The mouse rests over the scene for three frames, so that the wheel steps reach the
		// camera.
		UnityPlayer.Mouse(900, 400);
		UnityPlayer.Frames(3);
		// Twenty steps outward must stop at an orthographicSize of 15, and twenty steps back in
		// must stop at 5.
		for (int i = 0; i < 20; i++) { UnityPlayer.Wheel(-1); UnityPlayer.Frames(1); }
		Assert.Equal(15f, c.orthographicSize);
		for (int i = 0; i < 20; i++) { UnityPlayer.Wheel(1); UnityPlayer.Frames(1); }
		Assert.True(c.orthographicSize == 5f, "[" + mS_.hover + "] " + c.orthographicSize);

		GameObject wand = GameObject.Find("WALL_" + r.ID);
		// The first F11 sets invisWalls and raises the wall to y 0; the second F11 lowers it back
		// to -1.8.
		UnityPlayer.Key("F11");
		UnityPlayer.Frames(3);
		Assert.True(mS_.invisWalls);
		Assert.Equal(0f, wand.transform.position.y);
		UnityPlayer.Key("F11");
		UnityPlayer.Frames(3);
		Assert.Equal(-1.8f, wand.transform.position.y, 3);
		UnityPlayer.Key("F12");
		UnityPlayer.Frames(3);
		Assert.True(mS_.invisInfos);
	}

	[Fact]
	public void J18_UmzugInEinAnderesBuero()
	{
		// The "Leicht" start gives 150,000 money, per the front-end test, which covers the 100,000
		// that the move costs below.
		mainScript mS_ = NeuesSpiel("Leicht");
		BaueRaum(0, 1, 1, 4, 4, 2, 4);
		StelleObjekt(1, 2, 2);
		long geld = mS_.money;
		UnityPlayer.Key("F5");
		UnityPlayer.Frames(15);
		Assert.Equal(55, mS_.menuState);
		// Clicking "Garage" leaves the game in 55; only "Doppel-Garage" moves on to the
		// confirmation in 56.
		KlickMaus("Garage");
		Assert.Equal(55, mS_.menuState);
		KlickMaus("Doppel-Garage");
		Assert.Equal(56, mS_.menuState);
		KlickMaus("Ja");
		// Three seconds of frames let the scene load, and "scene004" becomes the level.
		UnityPlayer.Seconds(3);
		Assert.Equal("scene004", UnityPlayer.level);
		// The old office's mS_ is left behind with the old scene, so the new scene's values are
		// read through Main: the 100,000 cost is taken and half the desk's price is refunded.
		Assert.Equal(geld - 100000 + mS_.boS_.preisObjects[0] / 2, Main.money);
		Assert.Equal("Pixel GmbH", Main.companyName);
	}
}
