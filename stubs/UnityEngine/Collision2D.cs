// Stand-in for Unity's UnityEngine.Collision2D: what OnCollisionEnter2D receives, naming the object that hit.
namespace UnityEngine
{
    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D( GameObject other )
        {
            gameObject = other;
        }
    }
}
