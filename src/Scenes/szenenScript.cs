using System;
using System.Runtime.CompilerServices;
using UnityEngine;

// The scenes' setup: what Unity's scene files held (objects, components, inspector values), built by
// name when a level is loaded. The game registers it with the engine when it is loaded.
public static partial class szenenScript
{
	public const string ersteSzene = "sceneSplash";

	[ModuleInitializer]
	internal static void Register()
	{
		Application.sceneLoader = Load;
	}

	public static void Load(string name)
	{
		switch (name)
		{
			case ersteSzene: SplashSzene(); break;
			case "sceneDemo": DemoSzene(); break;
			case "sceneMain": MainSzene(); break;
			case "scene001":
			case "scene002":
			case "scene003":
			case "scene004":
			case "scene005":
			case "scene006":
			case "scene007":
			case "scene008":
			case "scene009": BueroSzene(Array.IndexOf(inspektorDaten.bueros, name)); break;
			case "scenePathTest": PfadTestSzene(); break;
			default: throw new ArgumentException("scene " + name + " has no setup yet");
		}
	}

	static void SplashSzene()
	{
		splashScript s = new GameObject("Splash").AddComponent<splashScript>();
		s.bmpSplash = new Texture2D[] { new Texture2D("splash") };
		s.guiSkinModular = new GUISkin();
	}

	static void DemoSzene()
	{
		demoScript s = new GameObject("Demo").AddComponent<demoScript>();
		s.bmpBackground = new Texture2D("demoBackground");
		s.guiSkin = new GUISkin();
	}
}
