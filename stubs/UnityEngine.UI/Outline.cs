// Stand-in for Unity's UnityEngine.UI.Outline: keeps its effect colour; nothing is drawn.
namespace UnityEngine.UI
{
    public class Outline : Behaviour
    {
        public Color effectColor { get; set; } = new Color( 0f, 0f, 0f, 0.5f );
    }
}
