using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// drives the game as the host does, each test with its own data folder
public abstract class Spiel
{
	protected static void Starte(string scene)
	{
		string data = Path.Combine(Path.GetTempPath(), "madgames-tests", Guid.NewGuid().ToString("N"));
		UnityPlayer.Start(scene, data);
		UnityPlayer.Frames(15);
	}

	protected static void Klick(string text)
	{
		for (int i = 0; i < 30 && UnityPlayer.Find(text) == null; i++) UnityPlayer.Frames(1);
		Assert.True(UnityPlayer.ClickButton(text), "no button " + text + " in\n" + UnityPlayer.ScreenText());
		UnityPlayer.Frames(15);
	}

	// types into the n-th text field of the screen
	protected static void Eingabe(int n, string text)
	{
		GuiElement feld = UnityPlayer.elements.Where(e => e.visible && e.kind == "textfield").ElementAt(n);
		UnityPlayer.Mouse(feld.rect.x + 5, feld.rect.y + 5);
		UnityPlayer.Type(text);
	}

	protected static mainScript Main { get { return GameObject.Find("Main").GetComponent<mainScript>(); } }

	// a new game from the title menu, playing in its first office
	protected static mainScript NeuesSpiel(string schwierigkeit = "Normal")
	{
		Starte("sceneMain");
		Klick("Neues Spiel beginnen");
		Eingabe(0, "Anna");
		Eingabe(1, "Pixel GmbH");
		Klick(schwierigkeit);
		Klick("Neues Spiel beginnen");
		return Main;
	}
}
