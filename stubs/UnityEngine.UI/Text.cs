// Stand-in for Unity's UnityEngine.UI.Text: keeps its colour; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public Color color { get; set; } = new Color( 0f, 0f, 0f, 1f );
    }
}
