/*
 * Tests of staff: a hired worker is dropped into a room, fired from the room's staff list, picked
 * up and carried to another room, paid each month, and reaches its desk to work on the room's
 * game, while applicants depend on the office's quality. KlickeZeile clicks a staff row by its
 * name label, and Warte runs frames until a condition holds or a frame limit is reached. CHAR_1 is
 * present from the start, and the test that fires staff checks that it can't be fired.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PersonalTests : Spiel
{
	// clicks the row of the staff list that shows this name
	static void KlickeZeile(string name)
	{
		// Only a visible label whose text equals the name exactly counts; the failure message
		// holds the whole screen dump.
		GuiElement zeile = UnityPlayer.elements.FirstOrDefault(e => e.visible && e.kind == "label" && e.text == name);
		Assert.True(zeile != null, "no row " + name + " in\n" + UnityPlayer.ScreenText());
		// The click lands 5 pixels inside the row's top left, in the GUI's coordinates from the
		// top of the screen, which UnityPlayer.Mouse converts.
		UnityPlayer.Click(zeile.rect.x + 5, zeile.rect.y + 5);
		UnityPlayer.Frames(15);
	}

	static void Warte(Func<bool> bis, int frames)
	{
		// The loop stops as soon as bis() holds, or after the frame limit with no failure; the
		// caller's own assertion decides.
		for (int i = 0; i < frames && !bis(); i++) UnityPlayer.Frames(1);
	}

	[Fact]
	public void J19_HiredWorkerHangsOnTheMouseAndIsDroppedIntoARoom()
	{
		mainScript mS_ = NeuesSpiel();
		Assert.True(GameObject.Find("CHAR_1"));
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		characterScript cS_ = StelleEin(raum);
		Assert.NotNull(cS_);
		Assert.False(cS_.grabbed);
		Assert.Equal(0, mS_.menuState);
		Assert.Equal(raum.ID, cS_.roomID);
		// The worker's GameObject is named CHAR_ followed by its ID, which is how the firing tests
		// find it again.
		Assert.Same(cS_.gameObject, GameObject.Find("CHAR_" + cS_.ID));
	}

	[Fact]
	public void J20_WorkerIsFiredFromTheRoomsStaffListButThePlayerCantBeFired()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		characterScript cS_ = StelleEin(raum);
		string name = "CHAR_" + cS_.ID;

		KlickMaus(mS_.tS_.roomHints[0]);
		// hints[62] opens the room's staff list (state 76), which leaves out "Chef".
		KlickMaus(mS_.tS_.hints[62]);
		Assert.Equal(76, mS_.menuState);
		Assert.False(UnityPlayer.HasText("Chef"));
		KlickeZeile(cS_.characterName);
		Assert.Equal(77, mS_.menuState);
		// text[140] fires the worker: the GameObject goes, the list moves to state 39, and the
		// name is no longer shown.
		KlickMaus(mS_.tS_.text[140]);
		Assert.False(GameObject.Find(name));
		Assert.Equal(39, mS_.menuState);
		Assert.False(UnityPlayer.HasText(cS_.characterName));

		// "Chef"'s row opens state 40, which has no text[140] button, and CHAR_1 is still there.
		KlickeZeile("Chef");
		Assert.Equal(40, mS_.menuState);
		Assert.Null(UnityPlayer.Find(mS_.tS_.text[140]));
		Assert.True(GameObject.Find("CHAR_1"));
	}

	[Fact]
	public void AFiredWorkersDeskIsFreeForTheNextHire()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		objectScript tisch = StelleObjekt(1, 2, 2);
		characterScript alt = StelleEin(raum);
		// Up to 300 frames pass for the worker to take the desk before it is fired.
		Warte(() => tisch.workerID == alt.ID, 300);
		KlickMaus(mS_.tS_.roomHints[0]);
		KlickMaus(mS_.tS_.hints[62]);
		KlickeZeile(alt.characterName);
		KlickMaus(mS_.tS_.text[140]);
		// The desk is released at once; the new hire, given up to 1500 frames, must end up at the
		// same desk.
		Assert.Equal(-1, tisch.workerID);
		KlickMaus("Abbrechen");
		characterScript neu = StelleEin(raum);
		Warte(() => neu.isOnWork, 1500);
		Assert.Equal(neu.ID, tisch.workerID);
	}

	[Fact]
	public void J21_WorkerPickedUpIsDroppedIntoAnotherRoom()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript a = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		// Room b covers x 6 to 8, so the drop at (7, 2) lands inside it.
		roomScript b = BaueRaum(0, 6, 1, 8, 4, 7, 4);
		objectScript tisch = StelleObjekt(1, 2, 2);
		characterScript cS_ = StelleEin(a);
		Warte(() => tisch.workerID == cS_.ID, 300);
		UnityPlayer.Frames(20);

		// The worker is clicked where it stands in the world: the game goes to state 23, roomID
		// becomes 0 and the desk is freed while it is held.
		UnityPlayer.Point(cS_.transform.position.x, cS_.transform.position.z);
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Up();
		Assert.Equal(23, mS_.menuState);
		Assert.True(cS_.grabbed);
		Assert.Equal(0, cS_.roomID);
		Assert.Equal(-1, tisch.workerID);
		Assert.True(UnityPlayer.HasText(cS_.characterName));
		UnityPlayer.Point(7, 2);
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Up();
		Assert.Equal(0, mS_.menuState);
		Assert.False(cS_.grabbed);
		Assert.Equal(b.ID, cS_.roomID);
	}

	[Fact]
	public void ApplicantsAreThoseTheOfficesQualityDrawsAndOnlyTheWantedObjectLetsOneBeHired()
	{
		mainScript mS_ = NeuesSpiel();
		// The room is larger, 8 by 5, so that five desks fit in a row at x 2 to 6.
		Assert.NotNull(BaueRaum(0, 1, 1, 8, 5, 2, 5));
		UnityPlayer.Key("F3");
		UnityPlayer.Frames(15);
		KlickMaus(mS_.tS_.text[138]);
		// The applicant pages read "1 / 9"; text[21] turns to the page that shows "Tom Fischer".
		Assert.True(UnityPlayer.HasText("1 / 9"));
		KlickMaus(mS_.tS_.text[21]);
		Assert.True(UnityPlayer.HasText("Tom Fischer"));
		Assert.NotNull(UnityPlayer.Find(mS_.tS_.objects[0]));
		// Before the desks are placed, objects[0] can be found but text[112] can't; after them
		// both can.
		Assert.Null(UnityPlayer.Find(mS_.tS_.text[112]));
		KlickMaus("Abbrechen");
		KlickMaus("Abbrechen");

		Assert.Equal(0, mS_.menuState);
		for (int x = 2; x <= 6; x++) Assert.True(StelleObjekt(1, x, 2));
		// Five desks raise roomQualitaet to 5, and the applicant count grows from 9 to 17.
		Assert.Equal(5, mS_.roomQualitaet);
		UnityPlayer.Key("F3");
		UnityPlayer.Frames(15);
		KlickMaus(mS_.tS_.text[138]);
		Assert.True(UnityPlayer.HasText("2 / 17"));	// the page is kept from the last visit
		Assert.True(UnityPlayer.HasText("Tom Fischer"));
		Assert.NotNull(UnityPlayer.Find(mS_.tS_.text[112]));
	}

	[Fact]
	public void J22_WorkerWalksToTheDeskWorksOnTheRoomsGameAndIsPaidMonthly()
	{
		mainScript mS_ = NeuesSpiel();
		roomScript raum = BaueRaum(0, 1, 1, 4, 4, 2, 4);
		objectScript tisch = StelleObjekt(1, 2, 2);
		characterScript cS_ = StelleEin(raum);
		pathfindScript pfS_ = cS_.GetComponent<pathfindScript>();
		// A path exists right after the hire, before the second room is built.
		Assert.NotNull(pfS_.path);
		// a room built while the worker walks: its path is recalculated while it is held out of sight
		Assert.NotNull(BaueRaum(6, 6, 1, 8, 4, 7, 4));
		gameScript spiel = EntwickleSpiel(raum);
		Warte(() => cS_.isOnWork, 1500);
		Assert.True(cS_.isOnWork);
		Assert.Equal(tisch.ID, cS_.arbeitsplatzID);
		Assert.Equal(cS_.ID, tisch.workerID);
		Assert.True(pfS_.path.vectorPath.Length >= 2);
		// The worker must stand within 0.3 of the desk's child "Waypoint".
		Assert.True(Vector3.Distance(cS_.transform.position, tisch.transform.Find("Waypoint").position) < 0.3f);

		// DevPoint objects appear first and then the game's points grow; either wait may take up
		// to 1500 frames.
		Warte(() => GameObject.FindGameObjectsWithTag("DevPoint").Length > 0, 1500);
		Warte(() => spiel.pointsGameplay + spiel.pointsGrafik + spiel.pointsSound + spiel.pointsTechnik > 0, 1500);
		Assert.True(spiel.pointsGameplay + spiel.pointsGrafik + spiel.pointsSound + spiel.pointsTechnik > 0);

		long geld = mS_.money;
		// Week 4 and a dateTimer of 1.99 put the clock just before the turn; once woche is back at
		// 1, the salary has been taken once and flying money is shown.
		mS_.woche = 4;
		mS_.dateTimer = 1.99f;
		Warte(() => mS_.woche == 1, 100);
		Assert.Equal(geld - cS_.gehalt, mS_.money);
		Assert.True(GameObject.FindGameObjectsWithTag("FlyingMoney").Length > 0);
	}
}
