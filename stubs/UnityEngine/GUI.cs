// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; the texts of labels and
// buttons and the scroll position are recorded for the host, and a button is pressed when the host
// clicks its text. Areas and groups are counted, so that the engine reports Begin and End calls
// that do not pair up.
namespace UnityEngine
{
	public class Font : Object { }

	public class RectOffset
	{
		public int top, bottom;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset margin = new RectOffset();
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Engine.texts.Add(text); }
	}

	public static class GUILayout
	{
		public static void Label(string text, GUIStyle style) { Engine.texts.Add(text); }

		public static bool Button(string text, GUIStyle style)
		{
			Engine.texts.Add("[" + text + "]");
			if (Engine.click != text) return false;
			Engine.click = null;
			return true;
		}

		internal static int open;
		public static void BeginArea(Rect area) { open++; }
		public static void EndArea() { open--; }
		public static void BeginVertical() { open++; }
		public static void EndVertical() { open--; }

		public static Vector2 BeginScrollView(Vector2 position, params GUILayoutOption[] options)
		{
			Engine.scroll = position;
			open++;
			return position;
		}

		public static void EndScrollView() { open--; }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}
}
