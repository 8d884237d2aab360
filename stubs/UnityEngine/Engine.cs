// Stand-in for the Unity engine (UnityEngine): time, input fed from outside, screen, application
// (level loading through the game's scene loader), PlayerPrefs in a file, Debug. Unity itself can't
// be had here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public const float step = 0.02f;
		/// <summary>
		/// Each frame lasts a fixed 0.02 seconds and timeScale is never applied, whereas Unity's
		/// deltaTime follows real frame time scaled by timeScale.
		/// </summary>
		public static float deltaTime { get { return step; } }
		public static float fixedDeltaTime { get { return step; } }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		internal static void Advance() { time += step; frameCount++; }
		internal static void Reset() { time = 0; frameCount = 0; }
	}

	public enum KeyCode
	{
		None, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, Escape, Return, Space,
		UpArrow, DownArrow, LeftArrow, RightArrow
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		static readonly bool[] buttons = new bool[3], buttonsBefore = new bool[3];
		static readonly bool[] buttonsDown = new bool[3], buttonsUp = new bool[3];
		static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		internal static float wheel, wheelNow;
		public static Vector3 mousePosition { get; internal set; }

		// Unity's key names: "a", "1", "f1", "escape", "up"
		internal static string Name(KeyCode k)
		{
			string s = k.ToString();
			if (s.StartsWith("Alpha")) return s.Substring(5);
			if (s.EndsWith("Arrow")) return s.Substring(0, s.Length - 5).ToLowerInvariant();
			return s.ToLowerInvariant();
		}
		internal static string Normalize(string name)
		{
			if (name.Length > 1 && !char.IsDigit(name[0]) && Enum.TryParse(name, true, out KeyCode k)) return Name(k);
			return name.ToLowerInvariant();
		}
		internal static void SetKey(string name, bool pressed)
		{
			if (pressed) held.Add(Normalize(name)); else held.Remove(Normalize(name));
		}
		internal static void SetButton(int b, bool pressed) { buttons[b] = pressed; }

		internal static void BeginFrame()
		{
			down.Clear(); up.Clear();
			foreach (string k in held) if (!before.Contains(k)) down.Add(k);
			foreach (string k in before) if (!held.Contains(k)) up.Add(k);
			for (int i = 0; i < 3; i++)
			{
				buttonsDown[i] = buttons[i] && !buttonsBefore[i];
				buttonsUp[i] = !buttons[i] && buttonsBefore[i];
			}
			wheelNow = wheel;
			wheel = 0;
		}
		internal static void EndFrame()
		{
			before.Clear(); before.UnionWith(held);
			Array.Copy(buttons, buttonsBefore, 3);
		}
		internal static void Reset()
		{
			held.Clear(); before.Clear(); down.Clear(); up.Clear();
			for (int i = 0; i < 3; i++) buttons[i] = buttonsBefore[i] = buttonsDown[i] = buttonsUp[i] = false;
			wheel = wheelNow = 0;
		}

		/// <summary>
		/// A key name Unity does not know gives false here, whereas Unity throws an
		/// ArgumentException.
		/// </summary>
		public static bool GetKey(string name) { return held.Contains(Normalize(name)); }
		public static bool GetKey(KeyCode k) { return held.Contains(Name(k)); }
		public static bool GetKeyDown(string name) { return down.Contains(Normalize(name)); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(Name(k)); }
		public static bool GetKeyUp(string name) { return up.Contains(Normalize(name)); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(Name(k)); }
		public static bool GetMouseButton(int b) { return buttons[b]; }
		public static bool GetMouseButtonDown(int b) { return buttonsDown[b]; }
		public static bool GetMouseButtonUp(int b) { return buttonsUp[b]; }
		public static bool anyKey { get { return held.Count > 0 || buttons[0] || buttons[1] || buttons[2]; } }
		public static bool anyKeyDown { get { return down.Count > 0 || buttonsDown[0] || buttonsDown[1] || buttonsDown[2]; } }
		public static float GetAxis(string axis)
		{
			if (axis == "Mouse ScrollWheel") return wheelNow;
			// Only the scroll wheel is fed, so "Horizontal", "Vertical" and every other axis read
			// 0, whereas Unity's default axes follow the keys and an undefined axis throws.
			return 0f;
		}
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;
		public static bool fullScreen;
		public static bool showCursor = true;
		public static Resolution[] resolutions
		{
			get
			{
				return new Resolution[] {
					new Resolution { width = 1024, height = 768, refreshRate = 60 },
					new Resolution { width = 1280, height = 720, refreshRate = 60 },
					new Resolution { width = 1280, height = 1024, refreshRate = 60 },
					new Resolution { width = 1920, height = 1080, refreshRate = 60 } };
			}
		}
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class Application
	{
		// the game's scene setup: builds the scene of the given name
		public static Action<string> sceneLoader;
		public static string loadedLevelName { get; internal set; } = "";
		public static string levelRequested { get; internal set; }
		static string data;
		public static string persistentDataPath
		{
			get
			{
				if (data == null)
				{
					data = Environment.GetEnvironmentVariable("GAME_DATA");
					if (string.IsNullOrEmpty(data)) data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".madgames-data");
				}
				Directory.CreateDirectory(data);
				return data;
			}
			set { data = value; PlayerPrefs.Reload(); }
		}
		/// <summary>
		/// Points at the same folder as persistentDataPath, whereas Unity's dataPath is the game's
		/// own data folder.
		/// </summary>
		public static string dataPath { get { return persistentDataPath; } }
		public static void LoadLevel(string name) { Scene.levelToLoad = name; levelRequested = name; }
		public static void Quit() { quitRequested = true; }
		public static bool quitRequested;
		public static bool isPlaying { get { return true; } }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		internal static void Reload() { values = null; }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (System.IO.File.Exists(File))
					foreach (string line in System.IO.File.ReadAllLines(File))
					{
						int i = line.IndexOf('=');
						if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
					}
				return values;
			}
		}
		static void Write()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Values) lines.Add(p.Key + "=" + p.Value);
			System.IO.File.WriteAllLines(File, lines);
		}
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : def; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); Write(); }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f; }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); Write(); }
		public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { Values[key] = value; Write(); }
		public static void DeleteKey(string key) { Values.Remove(key); Write(); }
		public static void Save() { Write(); }
	}

	public static class Debug
	{
		public static readonly List<string> errors = new List<string>();
		public static bool quiet = true;
		/// <summary>
		/// Messages and warnings are shown only when quiet is false, whereas Unity always logs
		/// them.
		/// </summary>
		public static void Log(object message) { if (!quiet) Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { errors.Add("" + message); Console.Error.WriteLine("ERROR: " + message); }
		public static void LogException(Exception e) { LogError(e.ToString()); }
	}
}
