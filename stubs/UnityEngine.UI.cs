// Stand-in for the UnityEngine.UI components that src/ uses; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public FontStyle fontStyle;
    }
}
