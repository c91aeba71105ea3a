// Stand-in for Unity's UI library (UnityEngine.UI), written from the game's calls: an Image holds the sprite it
// shows and a Text its string; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}
