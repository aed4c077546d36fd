// Stand-in for Unity's UnityEngine.UI.Image: keeps its fill amount, held in 0..1; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1f;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp( value, 0f, 1f ); }
        }
    }
}
