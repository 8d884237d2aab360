// Stand-in for the Unity engine (UnityEngine): the one entry that the host and the tests drive it by,
// as the Unity player would: start a scene, run frames, feed mouse, keys and text, read the GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
	public static class UnityPlayer
	{
		// starts the scene of that name in a fresh world; the data folder keeps saves and PlayerPrefs;
		// a seed makes Random repeat itself
		public static void Start(string scene, string dataFolder = null, int? seed = null)
		{
			Random.InitState(seed ?? Environment.TickCount);
			if (dataFolder != null) Application.persistentDataPath = dataFolder;
			if (Application.sceneLoader == null)
			{
				Assembly game = Assembly.Load("Game");
				RuntimeHelpers.RunModuleConstructor(game.ManifestModule.ModuleHandle);
			}
			Scene.Clear();
			Time.Reset();
			Input.Reset();
			GUI.elements = new List<GuiElement>();
			Debug.errors.Clear();
			Application.quitRequested = false;
			Application.levelRequested = null;
			Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
			Application.loadedLevelName = scene;
			Application.sceneLoader(scene);
		}

		public static string level { get { return Application.loadedLevelName; } }
		public static List<GuiElement> elements { get { return GUI.elements; } }

		public static void Frames(int n) { for (int i = 0; i < n; i++) Scene.Frame(); }
		public static void Seconds(float s) { Frames((int)Math.Ceiling(s / Time.step)); }

		// screen pixels from the top left, as the GUI counts
		public static void Mouse(float x, float y) { Input.mousePosition = new Vector3(x, Screen.height - y, 0); }
		public static void Down(int button = 0) { Input.SetButton(button, true); Frames(1); }
		public static void Up(int button = 0) { Input.SetButton(button, false); Frames(1); }
		public static void Click(float x, float y) { Mouse(x, y); Down(); Up(); }
		public static void RightClick(float x, float y) { Mouse(x, y); Down(1); Up(1); }
		public static void Wheel(float delta) { Input.wheel = delta; Frames(1); }
		public static void Key(string name) { Key(name, 1); }
		public static void Key(string name, int frames) { Input.SetKey(name, true); Frames(frames); Input.SetKey(name, false); Frames(1); }
		public static void Type(string text) { GUI.typed = text; Frames(1); }

		// the mouse onto the world point (x, 0, z), through the scene's camera
		public static bool Point(float x, float z)
		{
			GameObject cam = GameObject.Find("Camera") ?? GameObject.Find("Main Camera");
			if (!cam || !cam.camera) return false;
			Vector3 s = cam.camera.WorldToScreenPoint(new Vector3(x, 0, z));
			Input.mousePosition = new Vector3(s.x, s.y, 0);
			return true;
		}

		public static GuiElement Find(string textOrTooltip, string kind = "button")
		{
			int n;
			List<GuiElement> l = Clickable(kind);
			if (int.TryParse(textOrTooltip, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n >= 0 && n < elements.Count ? elements[n] : null;
			foreach (bool exact in new[] { true, false })
			{
				foreach (GuiElement e in l) if (Matches(e.text, textOrTooltip, exact) || Matches(e.tooltip, textOrTooltip, exact)) return e;
				// the text is often a label drawn over a button that has only a tooltip
				foreach (GuiElement t in elements)
					if (t.visible && t.kind == "label" && Matches(t.text, textOrTooltip, exact))
					{
						GuiElement b = Under(t, l);
						if (b != null) return b;
					}
			}
			return null;
		}

		static bool Matches(string s, string text, bool exact)
		{
			if (string.IsNullOrEmpty(s)) return false;
			return exact ? s == text : s.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		static GuiElement Under(GuiElement label, List<GuiElement> l)
		{
			Vector2 c = new Vector2(label.rect.x + label.rect.width / 2, label.rect.y + label.rect.height / 2);
			for (int i = l.Count - 1; i >= 0; i--) if (l[i].rect.Contains(c)) return l[i];
			return null;
		}

		static List<GuiElement> Clickable(string kind)
		{
			List<GuiElement> l = new List<GuiElement>();
			foreach (GuiElement e in elements) if (e.visible && (kind == null || e.kind == kind || (kind == "button" && e.kind == "toggle"))) l.Add(e);
			return l;
		}

		// clicks the button (or toggle) whose text or tooltip holds the text, or element number n; the mouse
		// rests on it a few frames first, so that the game sees it hover, as a player's mouse does
		public static bool ClickButton(string textOrTooltip)
		{
			GuiElement e = Find(textOrTooltip);
			if (e == null) return false;
			Mouse(e.center.x, e.center.y);
			Frames(3);
			Click(e.center.x, e.center.y);
			return true;
		}

		public static bool HasText(string text)
		{
			foreach (GuiElement e in elements) if (e.visible && ((e.text ?? "").Contains(text) || (e.tooltip ?? "").Contains(text))) return true;
			return false;
		}

		// the last frame's elements as text, numbered; repeated outline labels shown once
		public static string ScreenText()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("scene ").Append(level).Append('\n');
			string last = null;
			for (int i = 0; i < elements.Count; i++)
			{
				GuiElement e = elements[i];
				if (!e.visible) continue;
				if (e.kind == "label" && e.text == last) continue;
				last = e.kind == "label" ? e.text : null;
				if (e.kind == "texture" && !e.rect.Contains(new Vector2(e.rect.x, e.rect.y))) continue;
				sb.Append(i).Append(": ").Append(e);
				if (e.kind == "button" && string.IsNullOrEmpty(e.text))
					foreach (GuiElement t in elements)
						if (t.visible && t.kind == "label" && !string.IsNullOrEmpty(t.text) && Under(t, new List<GuiElement> { e }) != null) { sb.Append(" \"").Append(t.text.Replace("\n", " ")).Append('"'); break; }
				sb.Append('\n');
			}
			return sb.ToString();
		}

		// the active scene objects whose name holds the text (all for ""): position, turn, and the text,
		// light and sound they carry
		public static string ObjectsText(string name)
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject g in Scene.Objects())
			{
				if (!g.activeInHierarchy || g.name.IndexOf(name, StringComparison.OrdinalIgnoreCase) < 0) continue;
				sb.Append(g.name).Append(" @").Append(g.transform.position).Append(" turned ").Append(g.transform.eulerAngles);
				TextMesh t = g.GetComponent<TextMesh>();
				if (t) sb.Append(" text \"").Append(t.text).Append('"');
				if (g.light) sb.Append(" light ").Append(g.light.color);
				if (g.audio) sb.Append(g.audio.isPlaying ? " playing " + g.audio.clip?.name : " silent");
				sb.Append('\n');
			}
			return sb.ToString();
		}

		// the scene's templates: kept out of the scene, for Instantiate only (Unity's prefabs)
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static List<string> errors { get { return Debug.errors; } }
	}
}
