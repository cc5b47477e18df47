// Stand-in for the Unity engine: the screen and the immediate-mode GUI, which records what it draws.
namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Always 1280 by 720 here, where Unity reports the current screen size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;

		public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, image, null); }

		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, style); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Pressed("Button", position, text, style); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Pressed("Button", position, image, style); }

		/// <summary>True when this frame's click falls in the button; the first button that takes it uses it up.</summary>
		static bool Pressed(string kind, Rect position, object content, GUIStyle style)
		{
			Draw(kind, position, content, style);
			Vector3? click = EngineHost.click;
			if (EngineHost.clickUsed || click == null || !position.Contains(click.Value.x, click.Value.y)) return false;
			EngineHost.clickUsed = true;
			return true;
		}

		static void Draw(string kind, Rect position, object content, GUIStyle style)
		{
			string text = content == null ? "none" : content.ToString();
			// Records one text line per draw call instead of rendering anything.
			EngineHost.drawn.Add(kind + " " + position + " \"" + text + "\"" + (style == null ? "" : " " + style.name));
		}
	}
}
