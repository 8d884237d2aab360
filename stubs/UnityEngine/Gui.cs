// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. It draws nothing; it records
// each frame's elements with their screen rectangles and answers clicks, wheel and typed text
// delivered inside them, as IMGUI does. Unity itself can't be had here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Records each frame's IMGUI calls as GuiElement entries with screen rectangles and clip areas
	/// instead of drawing them. Groups and scroll views push an offset and a clip that later
	/// rectangles are shifted and cut by. A click or typed text goes to the first enabled, visible
	/// element recorded under the mouse. Scene.Frame calls BeginFrame before the OnGUI calls and
	/// EndFrame after them, which publishes the list in elements.
	/// </summary>
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	// a blank placeholder with a name
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = ""; }
		public Texture2D(string name) { this.name = name; }
		public static Texture2D whiteTexture { get; } = new Texture2D("white");
	}

	public class Font : Object { }

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(),
			focused = new GUIStyleState(), onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState();
		public TextAnchor alignment;
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public bool wordWrap, richText;
		public RectOffset border = new RectOffset(), padding = new RectOffset(), margin = new RectOffset();
		public GUIStyle() { }
		/// <summary>
		/// Copies only alignment, font size, font style, font, wordWrap and richText, while Unity's
		/// copy constructor also copies the style states, border, padding and margin.
		/// </summary>
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			alignment = other.alignment; fontSize = other.fontSize; fontStyle = other.fontStyle; font = other.font;
			wordWrap = other.wordWrap; richText = other.richText;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle(), label = new GUIStyle(), button = new GUIStyle(), toggle = new GUIStyle(),
			textField = new GUIStyle(), textArea = new GUIStyle(), window = new GUIStyle(),
			horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle(),
			verticalScrollbar = new GUIStyle(), horizontalScrollbar = new GUIStyle();
		public Font font;
		public GUISkin() { name = "skin"; }
	}

	public class GUIContent
	{
		public string text = "", tooltip = "";
		public Texture image;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; this.tooltip = tooltip; }
		public static GUIContent none { get { return new GUIContent(); } }
	}

	// one drawn element of a frame, in screen pixels
	public class GuiElement
	{
		public string kind, text, tooltip, texture;
		public Rect rect, clip;
		public bool visible, value;
		// the middle of the part that can be seen (and clicked)
		public Vector2 center
		{
			get
			{
				Rect v = GUI.Intersect(rect, clip);
				return new Vector2(v.x + v.width / 2, v.y + v.height / 2);
			}
		}
		public override string ToString()
		{
			string s = kind;
			if (!string.IsNullOrEmpty(text)) s += " \"" + text.Replace("\n", " ") + "\"";
			if (!string.IsNullOrEmpty(tooltip)) s += " [" + tooltip.Replace("\n", " ") + "]";
			if (!string.IsNullOrEmpty(texture)) s += " <" + texture + ">";
			if (kind == "toggle") s += value ? " (on)" : " (off)";
			return s + " @" + (int)rect.x + "," + (int)rect.y + " " + (int)rect.width + "x" + (int)rect.height;
		}
	}

	public static class GUI
	{
		static GUISkin defaultSkin = new GUISkin();
		static GUISkin skin_;
		public static GUISkin skin { get { return skin_ ?? defaultSkin; } set { skin_ = value; } }
		public static Color color = Color.white, contentColor = Color.white, backgroundColor = Color.white;
		public static bool enabled = true, changed;
		public static int depth;
		public static string tooltip = "";

		// what the frame recorded, and the input delivered to it
		public static List<GuiElement> elements = new List<GuiElement>();
		static List<GuiElement> current = new List<GuiElement>();
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		static readonly Stack<Rect> clips = new Stack<Rect>();
		static Vector2 offset;
		static Rect clip;
		internal static bool click;        // the left button went up this frame
		internal static string typed;      // text typed into the field under the mouse
		static bool clickUsed, typedUsed;

		static Vector2 Mouse { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

		internal static void BeginFrame()
		{
			current = new List<GuiElement>();
			offsets.Clear(); clips.Clear();
			offset = Vector2.zero;
			clip = new Rect(0, 0, Screen.width, Screen.height);
			tooltip = "";
			clickUsed = false; typedUsed = false;
			click = Input.GetMouseButtonUp(0);
			skin_ = null;
			color = contentColor = backgroundColor = Color.white;
			enabled = true;
		}
		internal static void EndFrame()
		{
			elements = current;
			typed = null;
		}

		static Rect Screenrect(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
		static bool Overlaps(Rect a, Rect b) { return a.x < b.xMax && a.xMax > b.x && a.y < b.yMax && a.yMax > b.y; }

		static GuiElement Record(string kind, Rect r, string text, string tip, Texture tex)
		{
			Rect s = Screenrect(r);
			GuiElement e = new GuiElement { kind = kind, rect = s, text = text ?? "", tooltip = tip ?? "", texture = tex != null ? tex.name : null, visible = Overlaps(s, clip), clip = clip };
			current.Add(e);
			if (e.visible && s.Contains(Mouse) && clip.Contains(Mouse) && !string.IsNullOrEmpty(tip)) tooltip = tip;
			return e;
		}

		static bool Hit(GuiElement e) { return e.visible && enabled && e.rect.Contains(Mouse) && clip.Contains(Mouse); }

		static bool Clicked(GuiElement e)
		{
			if (!click || clickUsed || !Hit(e)) return false;
			clickUsed = true;
			return true;
		}

		public static void Label(Rect r, string text) { Record("label", r, text, null, null); }
		/// <summary>
		/// The style is ignored in every overload here, while Unity draws and measures with it.
		/// </summary>
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, text); }
		public static void Label(Rect r, GUIContent c) { Record("label", r, c.text, c.tooltip, c.image); }
		public static void Label(Rect r, GUIContent c, GUIStyle style) { Label(r, c); }
		public static void Label(Rect r, Texture t) { Record("label", r, null, null, t); }
		public static void Box(Rect r, string text) { Record("box", r, text, null, null); }
		public static void Box(Rect r, string text, GUIStyle style) { Box(r, text); }
		public static void Box(Rect r, GUIContent c) { Record("box", r, c.text, c.tooltip, c.image); }
		public static void Box(Rect r, GUIContent c, GUIStyle style) { Box(r, c); }
		public static void Box(Rect r, Texture t) { Record("box", r, null, null, t); }
		public static void DrawTexture(Rect r, Texture t) { Record("texture", r, null, null, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alpha) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alpha, float aspect) { DrawTexture(r, t); }

		/// <summary>
		/// A click counts when the left button goes up over the element, even if the press did not
		/// start on it, which Unity's hot-control handling requires.
		/// </summary>
		public static bool Button(Rect r, string text) { return Clicked(Record("button", r, text, null, null)); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, text); }
		public static bool Button(Rect r, GUIContent c) { return Clicked(Record("button", r, c.text, c.tooltip, c.image)); }
		public static bool Button(Rect r, GUIContent c, GUIStyle style) { return Button(r, c); }
		public static bool Button(Rect r, Texture t) { return Clicked(Record("button", r, null, null, t)); }
		public static bool Button(Rect r, Texture t, GUIStyle style) { return Button(r, t); }

		public static bool Toggle(Rect r, bool value, string text) { return Toggle(r, value, new GUIContent(text)); }
		public static bool Toggle(Rect r, bool value, string text, GUIStyle style) { return Toggle(r, value, new GUIContent(text)); }
		public static bool Toggle(Rect r, bool value, GUIContent c, GUIStyle style) { return Toggle(r, value, c); }
		public static bool Toggle(Rect r, bool value, Texture t) { return Toggle(r, value, new GUIContent(t)); }
		public static bool Toggle(Rect r, bool value, GUIContent c)
		{
			GuiElement e = Record("toggle", r, c.text, c.tooltip, c.image);
			if (Clicked(e)) { value = !value; changed = true; }
			e.value = value;
			return value;
		}

		public static string TextField(Rect r, string text) { return TextField(r, text, int.MaxValue); }
		public static string TextField(Rect r, string text, GUIStyle style) { return TextField(r, text); }
		public static string TextField(Rect r, string text, int maxLength, GUIStyle style) { return TextField(r, text, maxLength); }
		/// <summary>
		/// Typed text replaces the field's whole content and needs no keyboard focus, unlike Unity,
		/// which edits the focused field key by key with a caret.
		/// </summary>
		public static string TextField(Rect r, string text, int maxLength)
		{
			GuiElement e = Record("textfield", r, text, null, null);
			if (typed != null && !typedUsed && Hit(e))
			{
				typedUsed = true;
				text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
				e.text = text;
				changed = true;
			}
			return text;
		}

		public static float HorizontalSlider(Rect r, float value, float min, float max)
		{
			GuiElement e = Record("slider", r, value.ToString("0.##"), null, null);
			if (Input.GetMouseButton(0) && Hit(e) && r.width > 0)
			{
				value = min + (Mouse.x - e.rect.x) / Math.Max(1, e.rect.width - 1) * (max - min);	// first pixel min, last max
				value = Mathf.Clamp(value, Math.Min(min, max), Math.Max(min, max));
				e.text = value.ToString("0.##");
			}
			return value;
		}
		public static float HorizontalSlider(Rect r, float value, float min, float max, GUIStyle slider, GUIStyle thumb) { return HorizontalSlider(r, value, min, max); }

		public static void BeginGroup(Rect r)
		{
			offsets.Push(offset); clips.Push(clip);
			Rect s = Screenrect(r);
			offset = new Vector2(s.x, s.y);
			clip = Intersect(clip, s);
		}
		public static void BeginGroup(Rect r, string text) { Box(r, text); BeginGroup(r); }
		public static void BeginGroup(Rect r, GUIStyle style) { BeginGroup(r); }
		public static void BeginGroup(Rect r, GUIContent c, GUIStyle style) { BeginGroup(r); }
		public static void EndGroup()
		{
			if (offsets.Count == 0) return;
			offset = offsets.Pop(); clip = clips.Pop();
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view) { return BeginScrollView(position, scroll, view, false, false); }
		/// <summary>
		/// No scrollbars are recorded or can be dragged, and alwaysH and alwaysV are ignored,
		/// whereas Unity draws scrollbars when the view is larger than the position; only the wheel
		/// moves it, and only vertically.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view, bool alwaysH, bool alwaysV)
		{
			Rect s = Screenrect(position);
			float maxY = Math.Max(0, view.height - position.height), maxX = Math.Max(0, view.width - position.width);
			if (Input.wheelNow != 0 && s.Contains(Mouse) && clip.Contains(Mouse))
			{
				scroll.y -= Input.wheelNow * 200f;
				Input.wheelNow = 0;
			}
			scroll.y = Mathf.Clamp(scroll.y, 0, maxY);
			scroll.x = Mathf.Clamp(scroll.x, 0, maxX);
			offsets.Push(offset); clips.Push(clip);
			offset = new Vector2(s.x - scroll.x - view.x, s.y - scroll.y - view.y);
			clip = Intersect(clip, s);
			return scroll;
		}
		public static void EndScrollView() { EndGroup(); }
		public static void EndScrollView(bool handleScrollWheel) { EndGroup(); }

		internal static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0, Math.Min(a.xMax, b.xMax) - x), Math.Max(0, Math.Min(a.yMax, b.yMax) - y));
		}
	}
}
