using System;
using System.IO;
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
	}

	protected static void Klick(string text)
	{
		Assert.True(UnityPlayer.ClickButton(text), "no button " + text + " in\n" + UnityPlayer.ScreenText());
	}
}
