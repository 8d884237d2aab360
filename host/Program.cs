// The start: plays the Unity player's part and no more. It starts the first scene (or the scene
// named on the command line), runs frames and reads commands from standard input.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Returns 1 only when starting the scene or running its first frame throws; otherwise it
	/// returns 0 when input ends, on "quit", or once the game requests quitting. After every
	/// command, the script errors collected meanwhile are printed and cleared, and a scene change
	/// is reported.
	/// </summary>
	static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "sceneSplash";
		try
		{
			UnityPlayer.Start(scene);
			// One frame runs before the first command, so "screen" already has a last frame to
			// show.
			UnityPlayer.Frames(1);
		}
		catch (Exception e) { Console.WriteLine("error: " + e.Message); return 1; }
		Console.WriteLine("scene " + UnityPlayer.level + " (type 'help' for the commands)");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and lines starting with "#" are skipped, so a piped command file can
			// hold remarks.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			// At most two parts are kept, so the argument keeps its inner spaces: "click New Game"
			// gives p[0] "click" and arg "New Game".
			string[] p = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = p.Length > 1 ? p[1] : "";
			// Stored so a scene change caused by this command can be reported after it.
			string before = UnityPlayer.level;
			try
			{
				switch (p[0])
				{
					case "quit": return 0;
					case "help": Console.WriteLine(Help); break;
					case "screen": Console.Write(UnityPlayer.ScreenText()); break;
					case "objects": Console.Write(UnityPlayer.ObjectsText(arg)); break;
					// A missing or unreadable count runs one frame; with default 1, "seconds"
					// without a number runs one second.
					case "frames": UnityPlayer.Frames(Int(arg, 1)); break;
					case "seconds": UnityPlayer.Seconds(Float(arg, 0, 1)); break;
					case "click":
						// as a player waits for a page to open, and for the game to answer the click
						for (int i = 0; i < 30 && UnityPlayer.Find(arg) == null; i++) UnityPlayer.Frames(1);
						if (!UnityPlayer.ClickButton(arg)) Console.WriteLine("no button " + arg);
						else UnityPlayer.Frames(15);
						break;
					case "type": UnityPlayer.Type(arg); break;
					case "key":
						{
							string[] k = arg.Split(' ');
							// "key escape 5" holds escape for 5 frames; a missing or unreadable
							// count gives 1.
							UnityPlayer.Key(k[0], k.Length > 1 ? Int(k[1], 1) : 1);
							break;
						}
					// A missing Y counts as "0", and unreadable coordinates become 0; one frame
					// runs after the move.
					case "mouse": { string[] m = arg.Split(' '); UnityPlayer.Mouse(Float(m[0], 0, 0), Float(m.Length > 1 ? m[1] : "0", 0, 0)); UnityPlayer.Frames(1); break; }
					case "point": { string[] m = arg.Split(' '); if (!UnityPlayer.Point(Float(m[0], 0, 0), Float(m.Length > 1 ? m[1] : "0", 0, 0))) Console.WriteLine("no camera"); UnityPlayer.Frames(1); break; }
					// Only "right" selects button 1; anything else, empty included, is the left
					// button 0.
					case "down": UnityPlayer.Down(arg == "right" ? 1 : 0); break;
					case "up": UnityPlayer.Up(arg == "right" ? 1 : 0); break;
					// Input.mousePosition counts y from the bottom, while the commands count it
					// from the top, so y is flipped. With a height of 600 and a mouse y of 100,
					// the click goes to y = 500.
					case "rightclick": UnityPlayer.RightClick(Input.mousePosition.x, Screen.height - Input.mousePosition.y); break;
					case "wheel": UnityPlayer.Wheel(Float(arg, 0, 1)); break;
					case "scene": Console.WriteLine("scene " + UnityPlayer.level); break;
					default: Console.WriteLine("unknown command: " + p[0]); break;
				}
			}
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			// Only the first line of each error is printed, which drops any stack trace.
			foreach (string err in UnityPlayer.errors) Console.WriteLine("script error: " + err.Split('\n')[0]);
			UnityPlayer.errors.Clear();
			if (UnityPlayer.level != before) Console.WriteLine("scene " + UnityPlayer.level);
			if (Application.quitRequested) return 0;
		}
		return 0;
	}

	static int Int(string s, int def) { return int.TryParse(s, out int i) ? i : def; }
	/// <summary>
	/// Parses in invariant culture, so "1.5" reads the same under any locale setting.
	/// </summary>
	static float Float(string s, int _, float def) { return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : def; }

	const string Help = @"screen              the last frame's GUI elements, numbered
objects [TEXT]      the scene's active objects whose name holds TEXT (all without): position,
                    turn, and their text, light and whether their sound plays
click N|TEXT        click element N, or the button whose text or tooltip holds TEXT (or that a
                    label with TEXT is drawn on); waits for it to appear, rests the mouse on it
                    3 frames, clicks, then 15 frames
type TEXT           type TEXT into the text field under the mouse
key NAME [FRAMES]   press a key (F1, 1, a, escape, up ...) for one frame or FRAMES
mouse X Y           move the mouse to screen pixel X, Y (from the top left)
point X Z           move the mouse onto the world point (X, 0, Z)
down / up [right]   press / release the left (or right) mouse button where the mouse is
rightclick          click the right mouse button where the mouse is
wheel D             turn the mouse wheel by D
frames N            run N frames (50 frames a second)
seconds S           run S seconds
scene               the current scene's name
quit";
}
