using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// drives the game as the host does, each test with its own data folder
public abstract class Spiel : IDisposable
{
	// no script may have thrown while the test played
	public void Dispose()
	{
		// A script error anywhere in the test fails it here, after its last step. UnityPlayer is
		// static and shared, so parallel runs are turned off for the whole assembly.
		Assert.Empty(UnityPlayer.errors);
	}

	protected static void Starte(string scene)
	{
		// Every test gets a new folder under the temp path ("N" gives 32 hex digits, no hyphens),
		// so none reads another test's saves.
		string data = Path.Combine(Path.GetTempPath(), "madgames-tests", Guid.NewGuid().ToString("N"));
		UnityPlayer.Start(scene, data, 1);
		// The scene gets 15 frames to come up before anything is looked for on it.
		UnityPlayer.Frames(15);
	}

	protected static void Klick(string text)
	{
		// Waits up to 30 frames for the button; if it still isn't there, the assert shows the
		// whole screen text.
		for (int i = 0; i < 30 && UnityPlayer.Find(text) == null; i++) UnityPlayer.Frames(1);
		Assert.True(UnityPlayer.ClickButton(text), "no button " + text + " in\n" + UnityPlayer.ScreenText());
		UnityPlayer.Frames(15);
	}

	// types into the n-th text field of the screen
	protected static void Eingabe(int n, string text)
	{
		// Fields are counted in drawing order among the visible ones. ElementAt throws if there
		// are fewer than n+1.
		GuiElement feld = UnityPlayer.elements.Where(e => e.visible && e.kind == "textfield").ElementAt(n);
		UnityPlayer.Mouse(feld.rect.x + 5, feld.rect.y + 5);
		UnityPlayer.Type(text);
	}

	/// <summary>
	/// Looked up on every use, so it follows a scene change; fails if no object is named "Main".
	/// </summary>
	protected static mainScript Main { get { return GameObject.Find("Main").GetComponent<mainScript>(); } }

	// a new game from the title menu, playing in its first office
	protected static mainScript NeuesSpiel(string schwierigkeit = "Normal")
	{
		Starte("sceneMain");
		Klick("Neues Spiel beginnen");
		Eingabe(0, "Anna");
		Eingabe(1, "Pixel GmbH");
		Klick(schwierigkeit);
		// The title page and the settings page both carry this text; this second click starts the
		// game.
		Klick("Neues Spiel beginnen");
		return Main;
	}

	// clicks the button that is on screen now (ClickButton lets the mouse rest on it first, as a player's mouse does)
	protected static void KlickMaus(string text)
	{
		Assert.True(UnityPlayer.ClickButton(text), "no button " + text + " in\n" + UnityPlayer.ScreenText());
		UnityPlayer.Frames(15);
	}

	// scrolls the open list (mouse wheel over the page's middle) until the button is on screen
	protected static void ScrolleZu(string tooltip)
	{
		UnityPlayer.Mouse(Screen.width * 0.5f, Screen.height * 0.5f);
		// One wheel direction for up to 30 steps, then the other, so the button is found above or
		// below. If it never shows, the following click fails, not this.
		for (int i = 0; i < 30 && UnityPlayer.Find(tooltip) == null; i++) UnityPlayer.Wheel(-1);
		for (int i = 0; i < 30 && UnityPlayer.Find(tooltip) == null; i++) UnityPlayer.Wheel(1);
	}

	// as the player builds: F1, the room type (its button, by its hint), drag on the floor from (x0,z0) to
	// (x1,z1) (the corners, the walls are on the border tiles), "Akzeptieren", then the door on a wall tile.
	// Assumes an office's floor tiles at x 1..width, z 1..depth (scene002: 8x6); a room can't touch another room or
	// the outer wall where its door is (the door's four neighbours must be free floor), e.g. BaueRaum(0, 1, 1, 4, 4, 2, 4).
	// Returns the new room's roomScript (null if none was built).
	protected static roomScript BaueRaum(int typ, int x0, int z0, int x1, int z1, int doorX, int doorZ)
	{
		mainScript mS_ = Main;
		// Rooms that exist before, so the new room is the one missing from this list.
		var vorher = GameObject.FindGameObjectsWithTag("Room").ToList();
		UnityPlayer.Key("F1");
		UnityPlayer.Frames(15);
		string hint = mS_.tS_.roomHints[typ];
		ScrolleZu(hint);
		KlickMaus(hint);
		UnityPlayer.Point(x0, z0);
		// A few frames after each move, so the game sees the mouse at the tile before the press.
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Point(x1, z1);
		UnityPlayer.Frames(3);
		UnityPlayer.Up();
		UnityPlayer.Frames(3);
		// text[9] is the accept button that ends the dragging; the door is placed after it.
		KlickMaus(mS_.tS_.text[9]);
		UnityPlayer.Point(doorX, doorZ);
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Up();
		UnityPlayer.Frames(15);
		// Only a room marked placed counts, so a room left unfinished gives null.
		GameObject neu = GameObject.FindGameObjectsWithTag("Room").FirstOrDefault(r => !vorher.Contains(r) && r.GetComponent<roomScript>().placed);
		// Unity's bool test of a GameObject is false for null and for a destroyed object.
		return neu ? neu.GetComponent<roomScript>() : null;
	}

	// as the player places: F2, the object (its button in the catalogue, by its name), the mouse onto (x,z) in a
	// room, wait until the ghost stands still, click; then closes the next ghost and the catalogue (escape, X).
	// typ is the object's objectScript.typ (= its index in the catalogue + 1). Same scene sizes as BaueRaum.
	// Returns the placed object (null if none was placed).
	protected static objectScript StelleObjekt(int typ, int x, int z)
	{
		mainScript mS_ = Main;
		var vorher = GameObject.FindGameObjectsWithTag("Object").ToList();
		UnityPlayer.Key("F2");
		UnityPlayer.Frames(15);
		string name = mS_.tS_.objects[typ - 1];
		ScrolleZu(name);
		KlickMaus(name);
		UnityPlayer.Point(x, z);
		// Ten frames for the ghost to follow the mouse to (x,z) and stand still before the click.
		UnityPlayer.Frames(10);
		UnityPlayer.Down();
		UnityPlayer.Up();
		UnityPlayer.Frames(3);
		// The ghost that follows after placing is new too; only an object with a roomID other than
		// 0 counts as placed.
		GameObject neu = GameObject.FindGameObjectsWithTag("Object").FirstOrDefault(o => !vorher.Contains(o) && o.GetComponent<objectScript>().roomID != 0);
		if (mS_.menuState == 2)
		{
			UnityPlayer.Key("escape");
			UnityPlayer.Frames(15);
			// Escape may leave the catalogue (menuState 2) open; then its own cancel button closes
			// it.
			if (mS_.menuState == 2) KlickMaus("Abbrechen");
		}
		return neu ? neu.GetComponent<objectScript>() : null;
	}

	// as the player hires: F3, "Personal einstellen", "Einstellen" on the first applicant; the worker hangs on
	// the mouse and is dropped by one click on a free floor tile of the room. Returns the new worker (null if none was hired).
	protected static characterScript StelleEin(roomScript raum)
	{
		mainScript mS_ = Main;
		UnityPlayer.Key("F3");
		UnityPlayer.Frames(15);
		KlickMaus(mS_.tS_.text[138]);
		KlickMaus(mS_.tS_.text[112]);
		// The hired worker is the one now hanging on the mouse.
		characterScript neu = GameObject.FindGameObjectsWithTag("Character").Select(c => c.GetComponent<characterScript>()).FirstOrDefault(c => c.grabbed);
		if (!neu) return null;
		var belegt = GameObject.FindGameObjectsWithTag("Object").Select(o => o.transform.position).ToList();
		// Walls, door and other children of the room block a tile as much as objects do; only
		// GROUND_<ID> tiles stay free.
		belegt.AddRange(raum.transform.Cast<Transform>().Where(t => t.name != "GROUND_" + raum.ID).Select(t => t.position));
		// First free floor tile: nothing within half a tile in x and z. First throws if the room
		// has none.
		Transform feld = raum.transform.Cast<Transform>().First(t => t.name == "GROUND_" + raum.ID && !belegt.Exists(p => Mathf.Abs(p.x - t.position.x) < 0.5f && Mathf.Abs(p.z - t.position.z) < 0.5f));
		UnityPlayer.Point(feld.position.x, feld.position.z);
		UnityPlayer.Frames(3);
		UnityPlayer.Down();
		UnityPlayer.Up();
		UnityPlayer.Frames(15);
		return neu;
	}

	// schiebt den n-ten Regler der Seite auf den Wert (Regler von 0 bis max)
	protected static void Regler(int n, int wert, int max)
	{
		GuiElement r = UnityPlayer.elements.Where(e => e.visible && e.kind == "slider").ElementAt(n);
		// Clicks the middle of the step for wert, e.g. wert 5, max 10: (5 + 0.5) / 10 = 55% of the
		// width.
		UnityPlayer.Click(r.rect.x + r.rect.width * (wert + 0.5f) / max, r.rect.y + r.rect.height / 2);
		UnityPlayer.Frames(2);
	}

	// öffnet das Menü des Raums (sein Symbol) und klickt die Option mit diesem Hinweis
	protected static void RaumOption(roomScript raum, string hint)
	{
		UnityPlayer.Frames(5);
		// The room menu may already be open; only then is the room's symbol clicked first.
		if (UnityPlayer.Find(hint) == null) KlickMaus(Main.tS_.roomHints[raum.typ]);
		Klick(hint);
	}

	// der Assistent vom Raummenü bis "Entwicklung starten": Thema, Genre, Plattform, Prioritäten
	protected static gameScript EntwickleSpiel(roomScript raum)
	{
		mainScript mS_ = Main;
		RaumOption(raum, mS_.tS_.hints[5]);
		Assert.Equal(3, mS_.menuState);
		Klick(mS_.tS_.text[5]);
		Klick(mS_.tS_.themen[1]);
		Klick(mS_.tS_.text[6]);
		Klick(mS_.tS_.genres[0]);
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[10]);
		Klick("PC");
		Klick(mS_.tS_.text[21]);
		Klick(mS_.tS_.text[21]);
		// The four priority sliders, each at 5 of 10.
		for (int i = 0; i < 4; i++) Regler(i, 5, 10);
		Klick(mS_.tS_.text[21]);
		Assert.Equal(34, mS_.menuState);
		Klick(mS_.tS_.text[32]);
		Assert.Equal(0, mS_.menuState);
		return raum.game.GetComponent<gameScript>();
	}

	// ein neues Spiel mit beschleunigtem Start: das erste Büro ist scene001 (14x10)
	protected static mainScript NeuesSpielBeschleunigt(string schwierigkeit = "Normal")
	{
		Starte("sceneMain");
		Klick("Neues Spiel beginnen");
		Eingabe(0, "Anna");
		Eingabe(1, "Pixel GmbH");
		Klick(schwierigkeit);
		Klick("Beschleunigter Start");
		Klick("Neues Spiel beginnen");
		Assert.Equal("scene001", UnityPlayer.level);
		UnityPlayer.Frames(5);
		// An unlock (28) can open right after the start; it is closed so the office is free.
		if (Main.menuState == 28) Klick(Main.tS_.text[39]);
		return Main;
	}

	// ein selbst vertriebenes Spiel auf dem Markt, aus dem Game-Prefab, wie der Release es hinterlässt
	protected static gameScript SpielAufDemMarkt(mainScript mS_, int id, string name)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[0]);
		gameScript gS_ = go.GetComponent<gameScript>();
		gS_.ID = id;
		go.name = "GAME_" + id;
		gS_.gameName = name;
		gS_.playerGame = true;
		// Finished, released and reviewed, so it counts as on the market from the start.
		gS_.fertig = gS_.veroeffentlicht = gS_.review = true;
		gS_.jahr = mS_.jahr;
		gS_.monat = mS_.monat;
		gS_.woche = mS_.woche;
		gS_.thema = gS_.maingenre = 0;
		gS_.platform[0] = 17;
		gS_.wertungGesamt = 60;
		return gS_;
	}
}
