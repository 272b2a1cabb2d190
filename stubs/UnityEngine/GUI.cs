// A plain stand-in for the Unity engine, not Unity itself: immediate-mode GUI that records what
// each call drew in the frame and hands a queued click to the first Button or Toggle holding it.
namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin builtIn = new GUISkin();

		public static Color color = Color.white;

		// Null gives back the built-in skin, as in Unity.
		public static GUISkin skin
		{
			get { return current ?? builtIn; }
			set { current = value; }
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0f)
		{
			Engine.Draw("texture", position, image ? image.name : "(none)", color);
		}

		public static void Label(Rect position, string text)
		{
			Engine.Draw("label", position, text, color * skin.label.normal.textColor);
		}

		public static void Box(Rect position, string text)
		{
			Engine.Draw("box", position, text, color);
		}

		public static bool Button(Rect position, Texture image)
		{
			Engine.Draw("button", position, image ? image.name : "(none)", color);
			return Engine.Hit(position);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			return Toggle(position, value, text, null);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			if (Engine.Hit(position))
			{
				value = !value;
			}
			Engine.Draw("toggle", position, text, color, value);
			return value;
		}
	}

	public static class GUILayout
	{
		public static void Label(string text)
		{
			Engine.Draw("label", new Rect(), text, GUI.color * GUI.skin.label.normal.textColor);
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
		public bool wordWrap;
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}
}
