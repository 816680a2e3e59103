// Stand-in for Unity's GUI elements (GUIText, GUITexture): screen-space text and images on an object.
// Nothing is drawn; an active GUIText's text goes to the host's record of what the frame shows.
namespace UnityEngine
{
	public class GUIText : Behaviour, EngineHost.IShown
	{
		public string text;
		public Font font;
		public int fontSize;
		public TextAnchor anchor;

		Material mat;
		public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }

		string EngineHost.IShown.ShownText { get { return text; } }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}
}
