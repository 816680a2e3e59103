// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, GUIStyleState, RectOffset, GUISkin, TextAnchor).
// Nothing is drawn: each control drawn in a frame's OnGUI pass is recorded with its screen rect (GuiFrame),
// and the host's click goes to the first control drawn under it.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Controls are recorded by GuiFrame with their clipped screen rects instead of being drawn. A
	/// click from the host goes to the first control drawn under it. No style, color or skin value
	/// changes a control's rect.
	/// </summary>
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState(), hover = new GUIStyleState();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public RectOffset padding = new RectOffset();
		public bool wordWrap;
		public float fixedWidth, fixedHeight;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			normal = Copy(other.normal); active = Copy(other.active); hover = Copy(other.hover);
			font = other.font; fontSize = other.fontSize; alignment = other.alignment; wordWrap = other.wordWrap;
			padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
			fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight;
		}
		static GUIStyleState Copy(GUIStyleState s) { return new GUIStyleState { background = s.background, textColor = s.textColor }; }
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle button = new GUIStyle(), label = new GUIStyle(), horizontalSlider = new GUIStyle(),
			horizontalSliderThumb = new GUIStyle(), verticalScrollbar = new GUIStyle();
	}

	public class GUI
	{
		static GUISkin currentSkin;
		/// <summary>
		/// With no skin set, this stub returns a new skin of blank styles, unlike Unity, which
		/// returns its built-in default skin.
		/// </summary>
		public static GUISkin skin { get { return currentSkin ?? (currentSkin = new GUISkin()); } set { currentSkin = value; } }
		/// <summary>
		/// Both colors are stored but not read in this stub, unlike Unity, which tints what the GUI
		/// draws with them.
		/// </summary>
		public static Color color = Color.white, backgroundColor = Color.white;
		/// <summary>
		/// This stub does not read this value, while Unity uses it to order the OnGUI passes of
		/// different scripts.
		/// </summary>
		public static int depth;

		/// <summary>
		/// This stub ignores the style, whereas Unity draws the text with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { GuiFrame.Draw("label", position, text, null); }
		public static void Label(Rect position, Texture image) { GuiFrame.Draw("label", position, null, image); }
		public static void Label(Rect position, Texture image, GUIStyle style) { GuiFrame.Draw("label", position, null, image); }
		public static void DrawTexture(Rect position, Texture image) { GuiFrame.Draw("texture", position, null, image); }

		public static bool Button(Rect position, string text) { return GuiFrame.Control("button", position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			// a button without text shows its style's background
			if (string.IsNullOrEmpty(text) && style.normal.background != null)
				return GuiFrame.Control("button", position, null, style.normal.background);
			return GuiFrame.Control("button", position, text, null);
		}
		public static bool Button(Rect position, Texture image) { return GuiFrame.Control("button", position, null, image); }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			return GuiFrame.Slider(position, value, leftValue, rightValue);
		}

		public static void BeginGroup(Rect position) { GuiFrame.Push(position, Vector2.zero); }
		public static void EndGroup() { GuiFrame.Pop(); }

		/// <summary>
		/// This stub draws no scrollbars, lets none be dragged and ignores both alwaysShow flags,
		/// unlike Unity, which draws the scrollbars.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			// the content can scroll no further than its excess over the visible rect
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0f, Mathf.Max(0f, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - position.height));
			GuiFrame.Push(position, new Vector2(-scrollPosition.x - viewRect.x, -scrollPosition.y - viewRect.y));
			return scrollPosition;
		}
		public static void EndScrollView() { GuiFrame.Pop(); }
	}

	internal static class GuiFrame
	{
		class Drawn { public string Key, Name; public Rect Visible; }
		struct Clip { public Vector2 Origin; public Rect Visible; }

		static List<string> lines = new List<string>();
		static List<Drawn> drawn = new List<Drawn>(), lastDrawn = new List<Drawn>();
		static Stack<Clip> clips = new Stack<Clip>();
		static Vector2? click;

		internal static List<string> Lines { get { return lines; } }

		internal static void Begin(Vector2? pendingClick)
		{
			lastDrawn = drawn;
			drawn = new List<Drawn>();
			lines = new List<string>();
			clips.Clear();
			click = pendingClick;
		}

		// the visible rect of a control with that text (or texture name) in this pass so far, else in the pass before
		internal static bool TryFind(string text, out Rect screenRect)
		{
			foreach (List<Drawn> list in new[] { drawn, lastDrawn })
				foreach (Drawn d in list)
					if (d.Key == text || (d.Name != null && d.Name == text))
					{
						screenRect = d.Visible;
						return true;
					}
			screenRect = new Rect();
			return false;
		}

		static Clip Current
		{
			get { return clips.Count > 0 ? clips.Peek() : new Clip { Origin = Vector2.zero, Visible = new Rect(-1e9f, -1e9f, 2e9f, 2e9f) }; }
		}

		internal static void Push(Rect position, Vector2 contentOffset)
		{
			Clip parent = Current;
			Rect screen = new Rect(parent.Origin.x + position.x, parent.Origin.y + position.y, position.width, position.height);
			clips.Push(new Clip { Origin = new Vector2(screen.x + contentOffset.x, screen.y + contentOffset.y), Visible = Intersect(parent.Visible, screen) });
		}

		internal static void Pop() { if (clips.Count > 0) clips.Pop(); }

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Mathf.Max(a.x, b.x), y = Mathf.Max(a.y, b.y);
			return new Rect(x, y, Mathf.Max(0f, Mathf.Min(a.xMax, b.xMax) - x), Mathf.Max(0f, Mathf.Min(a.yMax, b.yMax) - y));
		}

		// records the control; returns its screen rect and whether any of it is visible
		internal static bool Draw(string kind, Rect position, string text, Texture image, out Rect screen, string value = null)
		{
			Clip c = Current;
			screen = new Rect(c.Origin.x + position.x, c.Origin.y + position.y, position.width, position.height);
			Rect seen = Intersect(c.Visible, screen);
			if (seen.width <= 0f || seen.height <= 0f)
				return false;
			string key = text != null ? text : "[" + (image != null ? image.name : "none") + "]";
			string shown = value ?? (text != null ? "'" + text.Replace("\n", "\\n") + "'" : key);
			drawn.Add(new Drawn { Key = key, Name = image != null ? image.name : null, Visible = seen });
			lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} ({2},{3},{4},{5})", kind, shown,
				Mathf.RoundToInt(screen.x), Mathf.RoundToInt(screen.y), Mathf.RoundToInt(screen.width), Mathf.RoundToInt(screen.height)));
			return true;
		}

		internal static void Draw(string kind, Rect position, string text, Texture image)
		{
			Rect screen;
			Draw(kind, position, text, image, out screen);
		}

		// true when the pending click lies on the visible part of this control and no earlier control took it
		static bool Take(Rect screen, out Vector2 at)
		{
			at = click ?? Vector2.zero;
			if (click == null || !screen.Contains(at) || !Current.Visible.Contains(at))
				return false;
			click = null;
			return true;
		}

		internal static bool Control(string kind, Rect position, string text, Texture image)
		{
			Rect screen;
			Vector2 at;
			return Draw(kind, position, text, image, out screen) && Take(screen, out at);
		}

		// a click on the slider sets the value from the click's place across it
		internal static float Slider(Rect position, float value, float left, float right)
		{
			Clip c = Current;
			Rect screen = new Rect(c.Origin.x + position.x, c.Origin.y + position.y, position.width, position.height);
			Vector2 at;
			if (Take(screen, out at))
				value = left + (right - left) * Mathf.Clamp01((at.x - screen.x) / screen.width);
			Draw("slider", position, null, null, out screen, value.ToString("0.##", CultureInfo.InvariantCulture));
			return value;
		}
	}
}
